using UnityEngine;

/// <summary>
/// A cell of the table: X is the column, Y the row.
/// </summary>
public struct VectorTable
{
	public int X;
	public int Y;

	public VectorTable(int x, int y)
	{
		X = x;
		Y = y;
	}
}
