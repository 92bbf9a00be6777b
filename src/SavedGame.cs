using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A game in play, as the pause saves it with ES2.
/// </summary>
public class SavedGame
{
	public class Tile
	{
		public int Type;
		public VectorTable Position;
		public Alive Alive;
	}

	public int LevelIndex;
	public int Score;
	public int HeatPoint;
	public int LeftTime;
	public int TotalTime;
	public List<Tile> Tiles = new List<Tile>();

	public SavedGame()
	{
	}

	public SavedGame(PikachuGameViewModel game)
	{
		LevelIndex = game.LevelIndex;
		Score = game.Score;
		HeatPoint = game.HeatPoint;
		LeftTime = game.LeftTime;
		TotalTime = game.TotalTime;
		Tiles = game.Table.Animals.Select(a => new Tile { Type = a.Type, Position = a.Position, Alive = a.Alive }).ToList();
	}

	/// <summary>
	/// Puts the game back paused, so the player resumes it; the table is restored by its own command.
	/// </summary>
	public void Restore(PikachuGameViewModel game)
	{
		game.LevelIndex = LevelIndex;
		game.Score = Score;
		game.HeatPoint = HeatPoint;
		game.LeftTime = LeftTime;
		game.TotalTime = TotalTime;
		game.GameState = GameState.Playing;
		game.IsPaused = true;
		game.CurrentPopup = PopupState.Paused;
	}
}
