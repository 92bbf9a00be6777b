using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PikachuTableController : PikachuTableControllerBase
{
	private static readonly System.Random Random = new System.Random();

	public override void InitializePikachuTable(PikachuTableViewModel pikachuTable)
	{
	}

	/// <summary>
	/// Rows x Columns tiles whose types come in pairs, pair i of type i mod Types, in random order.
	/// </summary>
	public override void Generate(PikachuTableViewModel pikachuTable, Level level)
	{
		base.Generate(pikachuTable, level);
		var types = Enumerable.Range(0, level.Rows * level.Columns).Select(i => i / 2 % level.Types).OrderBy(t => Random.Next()).ToList();
		Deal(pikachuTable, Enumerable.Range(0, types.Count).Select(i => new SavedGame.Tile { Type = types[i], Position = new VectorTable(i % level.Columns, i / level.Columns) }));
	}

	/// <summary>
	/// Deals the types of the tiles still alive again over the same cells.
	/// </summary>
	public override void Shuffle(PikachuTableViewModel pikachuTable)
	{
		base.Shuffle(pikachuTable);
		var alive = pikachuTable.Animals.Where(a => a.Alive == Alive.Alive).ToList();
		var types = alive.Select(a => a.Type).OrderBy(t => Random.Next()).ToList();
		for (int i = 0; i < alive.Count; i++)
		{
			alive[i].Type = types[i];
			alive[i].IsChecked = false;
		}
	}

	public override void Clean(PikachuTableViewModel pikachuTable)
	{
		base.Clean(pikachuTable);
		pikachuTable.Animals.Clear();
		pikachuTable.MatchedWay = null;
	}

	public override void ActiveAllItems(PikachuTableViewModel pikachuTable, bool arg)
	{
		base.ActiveAllItems(pikachuTable, arg);
		foreach (var animal in pikachuTable.Animals.Where(a => a.Alive == Alive.Alive))
		{
			animal.Active = arg;
		}
	}

	/// <summary>
	/// Shows the way of the first pair that matches; with none, MatchedWay stays as it is.
	/// </summary>
	public override void Suggest(PikachuTableViewModel pikachuTable)
	{
		base.Suggest(pikachuTable);
		var animals = pikachuTable.Animals.Where(a => a.Alive == Alive.Alive).ToList();
		var way = animals.SelectMany(a => animals.Select(b => MatchedWayController.FindWay(pikachuTable, a, b))).FirstOrDefault(w => w != null);
		if (way != null) pikachuTable.MatchedWay = way;
	}

	public override void SetVisible(PikachuTableViewModel pikachuTable, bool arg)
	{
		base.SetVisible(pikachuTable, arg);
		pikachuTable.IsVisible = arg;
	}

	public override void Restore(PikachuTableViewModel pikachuTable, SavedGame arg)
	{
		base.Restore(pikachuTable, arg);
		Deal(pikachuTable, arg.Tiles);
	}

	private void Deal(PikachuTableViewModel pikachuTable, IEnumerable<SavedGame.Tile> tiles)
	{
		Clean(pikachuTable);
		foreach (var tile in tiles)
		{
			var animal = AnimalController.CreateAnimal();
			animal.Type = tile.Type;
			animal.Position = tile.Position;
			animal.Alive = tile.Alive;
			animal.Active = tile.Alive == Alive.Alive;
			pikachuTable.Animals.Add(animal);
		}
		pikachuTable.IsVisible = true;
	}
}
