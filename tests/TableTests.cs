/*
 * Checks the table's dealing, matching, shuffling, hints and clean-up on boards laid through the
 * base class; a way may run one cell outside the board, as row -1 shows.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TableTests : SceneTest
{
	[Fact]
	public void GenerateDealsTheLevelInPairs()
	{
		var game = Start();
		game.Table.Generate.Execute(Level.ForIndex(0));
		var animals = game.Table.Animals;
		// Level 0 is expected to fill 8 by 6 cells, 48 tiles, with 6 types in even counts so every
		// tile can pair.
		Assert.Equal(48, animals.Count);
		Assert.Equal(48, animals.Select(a => a.Position).Distinct().Count());
		Assert.Equal(7, animals.Max(a => a.Position.X));
		Assert.Equal(5, animals.Max(a => a.Position.Y));
		Assert.Equal(6, animals.Select(a => a.Type).Distinct().Count());
		Assert.All(animals.GroupBy(a => a.Type), g => Assert.Equal(0, g.Count() % 2));
		Assert.All(animals, a => Assert.True(a.Active && a.Alive == Alive.Alive && !a.IsChecked));
		Assert.True(game.Table.IsVisible);
	}

	[Fact]
	public void TwoTurnsThroughTheRingMatch()
	{
		var game = Start();
		Lay(game, "0 1 0", "1 2 2");
		Tile(game, 0, 0).Check.Execute(null);
		Tile(game, 2, 0).Check.Execute(null);
		Assert.Equal(10, game.Score);
		// The 1 at (1,0) blocks the row, so the way goes up to row -1, across and back down: two
		// turns.
		Assert.Equal(new[] { new VectorTable(0, 0), new VectorTable(0, -1), new VectorTable(1, -1), new VectorTable(2, -1), new VectorTable(2, 0) }, game.Table.MatchedWay.Points);
		Assert.All(new[] { Tile(game, 0, 0), Tile(game, 2, 0) }, a => Assert.True(a.Alive == Alive.Dying && !a.IsChecked));
		Tile(game, 0, 0).Destroy.Execute(null);
		Assert.Equal(Alive.Dead, Tile(game, 0, 0).Alive);
		Assert.False(Tile(game, 0, 0).Active);
		// The removed tiles now leave a straight way.
		Tile(game, 1, 0).Check.Execute(null);
		Tile(game, 0, 1).Check.Execute(null);
		Assert.Equal(20, game.Score);
	}

	[Fact]
	public void ThreeTurnsAndOtherTypesAreRefused()
	{
		var game = Start();
		Lay(game, "1 1 1 1 1", "1 0 . 1 1", "1 1 . . 1", "1 1 1 0 1", "1 1 1 1 1");
		// From (1,1) the only way through the holes turns three times: right to (2,1), down, right
		// to (3,2), down to (3,3).
		Tile(game, 1, 1).Check.Execute(null);
		Tile(game, 3, 3).Check.Execute(null);
		Assert.False(Tile(game, 1, 1).IsChecked);
		// A refused pair drops the first pick and keeps the second selected.
		Assert.True(Tile(game, 3, 3).IsChecked);
		Tile(game, 4, 3).Check.Execute(null);
		Assert.False(Tile(game, 3, 3).IsChecked);
		// Another type clears the earlier pick; checking the same tile twice is expected to leave
		// it unchecked.
		Tile(game, 4, 3).Check.Execute(null);
		Assert.DoesNotContain(game.Table.Animals, a => a.IsChecked || a.Alive == Alive.Dying);
		Assert.Equal(0, game.Score);
		Assert.Null(game.Table.MatchedWay);
	}

	[Fact]
	public void ShuffleSuggestActiveAndClean()
	{
		var game = Start();
		Lay(game, "3 0 . 2", "0 1 2 .", "1 3 4 5");
		Tile(game, 0, 1).Check.Execute(null);
		game.Table.Shuffle.Execute(null);
		// Shuffling keeps the multiset of live types, leaves removed cells removed and clears any
		// pick.
		Assert.Equal(new[] { 0, 0, 1, 1, 2, 2, 3, 3, 4, 5 }, game.Table.Animals.Where(a => a.Alive == Alive.Alive).Select(a => a.Type).OrderBy(t => t));
		Assert.Equal(Alive.Dead, Tile(game, 2, 0).Alive);
		Assert.DoesNotContain(game.Table.Animals, a => a.IsChecked);

		Lay(game, "4 1 1 . 2");
		game.Table.Suggest.Execute(null);
		var way = game.Table.MatchedWay;
		Assert.Equal(new[] { new VectorTable(1, 0), new VectorTable(2, 0) }, way.Points);
		Tile(game, 1, 0).Destroy.Execute(null);
		Tile(game, 2, 0).Destroy.Execute(null);
		game.Table.Suggest.Execute(null);
		// With only a 4 and a 2 left no pair exists, and the last way is kept.
		Assert.Same(way, game.Table.MatchedWay);

		game.Table.ActiveAllItems.Execute(false);
		Assert.DoesNotContain(game.Table.Animals, a => a.Active);
		game.Table.ActiveAllItems.Execute(true);
		// Activating all is expected to reach only live tiles, here x 0 and 4.
		Assert.Equal(new[] { 0, 4 }, game.Table.Animals.Where(a => a.Active).Select(a => a.Position.X));
		game.Table.SetVisible.Execute(false);
		Assert.False(game.Table.IsVisible);
		game.Table.Clean.Execute(null);
		Assert.Empty(game.Table.Animals);
		Assert.Null(game.Table.MatchedWay);
	}
}
