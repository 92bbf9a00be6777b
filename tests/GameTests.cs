/*
 * Plays the game through its main scene and view model commands. Each Start reads PlayerPrefs and
 * the save from the test's temporary folder, so a later Start in the same test sees what an
 * earlier one wrote.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
	/// <summary>
	/// Stands in for the host's frame loop: the frame time must be set before Update reads it.
	/// </summary>
	private static void Tick(MainSceneManager scene, float seconds)
	{
		Time.deltaTime = seconds;
		scene.Update();
	}

	[Fact]
	public void NewGameFromAPickedLevel()
	{
		var game = Start();
		game.NewGameFrom.Execute(1);
		Assert.Equal(70, game.Table.Animals.Count);
		Assert.Equal(9, game.Table.Animals.Max(a => a.Position.X));
		// Level index 1 is expected to give 330 seconds both left and in total, no score and 3
		// heat points.
		Assert.Equal(new[] { 330, 330, 0, 3 }, new[] { game.LeftTime, game.TotalTime, game.Score, game.HeatPoint });
		Assert.Equal(GameState.Playing, game.GameState);
		Assert.Equal(PopupState.None, game.CurrentPopup);
		game.NewGameFrom.Execute(7);
		Assert.Equal(144, game.Table.Animals.Count);
		Assert.Equal(420, game.LeftTime);
	}

	[Fact]
	public void ClearingALevelGivesTheBonusAndTheNextLevel()
	{
		var game = Start();
		game.NewGame.Execute(null);
		// Only two type-0 tiles with a removed cell between them, so one match clears the level.
		Lay(game, "0 . 0");
		Tile(game, 0, 0).Check.Execute(null);
		Tile(game, 2, 0).Check.Execute(null);
		Assert.Equal(PopupState.LevelUp, game.CurrentPopup);
		Assert.Equal(3000, game.LevelBonus.Score);
		// 3010 is the 3000 bonus plus the 10 that one matched pair scores.
		Assert.Equal(3010, game.Score);
		Assert.Equal(4, game.HeatPoint);
		Assert.Equal(1, game.BestLevelIndex);
		Assert.Equal(1, PlayerPrefs.GetInt(PreferenceIds.BEST_LEVEL_INDEX, 0));
		Assert.Equal(1, game.MyPlayService.BestLevel);
		game.NextLevel.Execute(null);
		Assert.Equal(1, game.LevelIndex);
		Assert.Equal(70, game.Table.Animals.Count);
		Assert.Equal(PopupState.None, game.CurrentPopup);
		// A level below the best one leaves it.
		game.BestLevelIndex = 5;
		game.PassedLevel.Execute(null);
		Assert.Equal(5, game.BestLevelIndex);
	}

	[Fact]
	public void TheClockRunsOutToGameOver()
	{
		var scene = new MainSceneManager();
		scene.Setup();
		scene.OnLoaded();
		var game = scene.PikachuGame;
		game.NewGameFrom.Execute(2);
		// After 1.2 seconds of ticks the clock should read 359, and neither pausing nor an open
		// popup may lower it.
		Tick(scene, 0.6f);
		Tick(scene, 0.6f);
		Assert.Equal(359, game.LeftTime);
		game.IsPaused = true;
		Tick(scene, 5);
		game.IsPaused = false;
		game.CurrentPopup = PopupState.Help;
		Tick(scene, 5);
		Assert.Equal(359, game.LeftTime);
		game.CurrentPopup = PopupState.None;
		game.Score = 50;
		game.LeftTime = 2;
		// A 3-second tick with 2 seconds left ends the game, empties the board and makes 50 the
		// best score everywhere it is kept.
		Tick(scene, 3);
		Assert.Equal(new[] { 50, 2, 0 }, new[] { game.FinalScore, game.FinalLevel, game.LeftTime });
		Assert.Equal(GameState.Menu, game.GameState);
		Assert.Equal(PopupState.GameOver, game.CurrentPopup);
		Assert.Empty(game.Table.Animals);
		Assert.Equal(new[] { 50, 50, 50 }, new[] { game.BestScore, PlayerPrefs.GetInt(PreferenceIds.BEST_SCORE, 0), game.MyPlayService.BestScore });
		game.NewGame.Execute(null);
		game.Score = 20;
		// A lower final score leaves the best of 50 untouched.
		game.GameOver.Execute(null);
		Assert.Equal(20, game.FinalScore);
		Assert.Equal(new[] { 50, 50, 50 }, new[] { game.BestScore, PlayerPrefs.GetInt(PreferenceIds.BEST_SCORE, 0), game.MyPlayService.BestScore });
	}

	[Fact]
	public void HelpersCostHeatPoints()
	{
		var game = Start();
		game.NewGame.Execute(null);
		Lay(game, "0 1 2 1 0");
		game.CurrentPopup = PopupState.ConfirmSuggest;
		game.UseSuggest.Execute(null);
		Assert.Equal(PopupState.None, game.CurrentPopup);
		// Each helper is expected to cost one heat point: 3 becomes 2, then 1, then 0.
		Assert.Equal(2, game.HeatPoint);
		// The 7 points are the type-0 pair's way round the top: (0,0), up to row -1, across x 1 to
		// 4, and down to (4,0).
		Assert.Equal(7, game.Table.MatchedWay.Points.Count);
		Tile(game, 2, 0).Check.Execute(null);
		game.UseShuffle.Execute(null);
		Assert.Equal(1, game.HeatPoint);
		Assert.False(Tile(game, 2, 0).IsChecked);
		game.UseMoreTime.Execute(null);
		Assert.Equal(330, game.LeftTime);
		Assert.Equal(0, game.HeatPoint);
		game.CurrentPopup = PopupState.ConfirmMoreTime;
		// With no heat points left, the clock and heat stay as they were and only the confirm
		// popup closes.
		game.UseMoreTime.Execute(null);
		Assert.Equal(PopupState.None, game.CurrentPopup);
		Assert.Equal(330, game.LeftTime);
		Assert.Equal(0, game.HeatPoint);
	}

	[Fact]
	public void PausedGameIsSavedAndRestoredAtTheNextStart()
	{
		var save = Path.Combine(Folder, "pikachu.savegame");
		var game = Start();
		game.NewGameFrom.Execute(1);
		Lay(game, "0 . 1", "2 1 .");
		game.Score = 30;
		game.LeftTime = 250;
		game.Paused.Execute(null);
		Assert.True(File.Exists(save));
		Assert.False(game.Table.IsVisible);
		game.Resume.Execute(null);
		Assert.False(File.Exists(save));
		Assert.True(game.Table.IsVisible);
		Assert.Equal(PopupState.None, game.CurrentPopup);
		game.Paused.Execute(null);

		var restored = Start();
		Assert.False(File.Exists(save));
		// The next Start is expected to consume the save and resume the paused game with its
		// level, score, clock, heat and board.
		Assert.Equal(new[] { 1, 30, 250, 330, 3 }, new[] { restored.LevelIndex, restored.Score, restored.LeftTime, restored.TotalTime, restored.HeatPoint });
		Assert.Equal(GameState.Playing, restored.GameState);
		Assert.True(restored.IsPaused);
		Assert.Equal(PopupState.Paused, restored.CurrentPopup);
		Assert.Equal(game.Table.Animals.Select(a => (a.Position, a.Type, a.Alive)), restored.Table.Animals.Select(a => (a.Position, a.Type, a.Alive)));
	}

	[Fact]
	public void PopupsQuitAndSound()
	{
		var game = Start();
		game.NewGame.Execute(null);
		game.OpenPopup.Execute(PopupState.ConfirmQuit);
		Assert.Equal(PopupState.ConfirmQuit, game.CurrentPopup);
		game.Paused.Execute(null);
		game.Quit.Execute(null);
		Assert.Equal(GameState.Menu, game.GameState);
		Assert.False(game.IsPaused);
		Assert.Equal(PopupState.Welcome, game.CurrentPopup);
		Assert.Empty(game.Table.Animals);
		Assert.False(File.Exists(Path.Combine(Folder, "pikachu.savegame")));
		game.ToggleSound.Execute(null);
		Assert.False(game.SoundOn);
		// Sound off is stored, so a fresh Start reads it back.
		Assert.False(Start().SoundOn);
	}
}
