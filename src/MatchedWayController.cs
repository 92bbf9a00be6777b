using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MatchedWayController : MatchedWayControllerBase
{
	public override void InitializeMatchedWay(MatchedWayViewModel matchedWay)
	{
	}

	/// <summary>
	/// The shortest way of at most three straight segments from one tile to the other, through cells
	/// whose tile is not Alive or through the ring around the table; null when the types differ or no
	/// such way exists.
	/// </summary>
	public virtual MatchedWayViewModel FindWay(PikachuTableViewModel table, AnimalViewModel from, AnimalViewModel to)
	{
		if (from == to || from.Type != to.Type) return null;
		var blocked = new HashSet<VectorTable>(table.Animals.Where(a => a.Alive == Alive.Alive && a != from && a != to).Select(a => a.Position));
		int columns = table.Animals.Max(a => a.Position.X) + 1, rows = table.Animals.Max(a => a.Position.Y) + 1;
		VectorTable start = from.Position, end = to.Position;
		var ways = new List<List<VectorTable>>();
		// The first segment leaves along the row, then turns at column x, or along the column and turns at row y.
		for (int x = -1; x <= columns; x++)
			ways.Add(Walk(blocked, start, new VectorTable(x, start.Y), new VectorTable(x, end.Y), end));
		for (int y = -1; y <= rows; y++)
			ways.Add(Walk(blocked, start, new VectorTable(start.X, y), new VectorTable(end.X, y), end));
		var best = ways.Where(w => w != null).OrderBy(w => w.Count).FirstOrDefault();
		if (best == null) return null;
		var way = CreateMatchedWay();
		foreach (var point in best) way.Points.Add(point);
		return way;
	}

	private static List<VectorTable> Walk(HashSet<VectorTable> blocked, params VectorTable[] corners)
	{
		var way = new List<VectorTable> { corners[0] };
		for (int i = 1; i < corners.Length; i++)
		{
			var cell = corners[i - 1];
			while (!cell.Equals(corners[i]))
			{
				cell = new VectorTable(cell.X + System.Math.Sign(corners[i].X - cell.X), cell.Y + System.Math.Sign(corners[i].Y - cell.Y));
				if (blocked.Contains(cell)) return null;
				way.Add(cell);
			}
		}
		return way;
	}
}
