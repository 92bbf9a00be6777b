using UnityEngine;

public class Level
{
	private static readonly Level[] Levels =
	{
		new Level { Rows = 6, Columns = 8, Types = 6, Time = 300 },
		new Level { Rows = 7, Columns = 10, Types = 10, Time = 330 },
		new Level { Rows = 8, Columns = 12, Types = 14, Time = 360 },
		new Level { Rows = 9, Columns = 16, Types = 20, Time = 420 }
	};

	public int Rows;
	public int Columns;
	public int Types;
	/// <summary>
	/// Seconds to clear the level.
	/// </summary>
	public int Time;

	/// <summary>
	/// An index past the end takes the last level.
	/// </summary>
	public static Level ForIndex(int index)
	{
		return Levels[System.Math.Min(index, Levels.Length - 1)];
	}
}
