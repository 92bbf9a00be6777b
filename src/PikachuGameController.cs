/*
 * Runs the game's rules on the game view model: a new game sets the counters and starts a level,
 * and StartLevel sets the clock and asks the table to generate. Passing a level pays a bonus and
 * opens the LevelUp popup, while game over and quit return to the menu and clean the table. Each
 * helper costs one heat point. Best score, best level and sound go to player preferences. A paused
 * game in play is saved under SAVE_GAME_KEY, and starting, quitting and resuming delete that save.
 */
using UnityEngine;

public class PikachuGameController : PikachuGameControllerBase
{
	/// <summary>
	/// ES2 uses only the part before the question mark as the file name.
	/// </summary>
	public const string SAVE_GAME_KEY = "pikachu.savegame?tag=saveall";

	public override void InitializePikachuGame(PikachuGameViewModel pikachuGame)
	{
		pikachuGame.Table = PikachuTableController.CreatePikachuTable();
		pikachuGame.MyPlayService = MyPlayServiceController.CreateMyPlayService();
	}

	public override void NewGame(PikachuGameViewModel pikachuGame)
	{
		base.NewGame(pikachuGame);
		NewGameFrom(pikachuGame, 0);
	}

	public override void NewGameFrom(PikachuGameViewModel pikachuGame, int arg)
	{
		base.NewGameFrom(pikachuGame, arg);
		pikachuGame.LevelIndex = arg;
		pikachuGame.Score = 0;
		// Each new game starts with three heat points, the helpers' budget.
		pikachuGame.HeatPoint = 3;
		pikachuGame.GameState = GameState.Playing;
		pikachuGame.IsPaused = false;
		// Removes a game saved by an earlier pause.
		ES2.Delete(SAVE_GAME_KEY);
		StartLevel(pikachuGame);
	}

	private void StartLevel(PikachuGameViewModel pikachuGame)
	{
		var level = Level.ForIndex(pikachuGame.LevelIndex);
		pikachuGame.CurrentPopup = PopupState.None;
		pikachuGame.TotalTime = level.Time;
		pikachuGame.LeftTime = level.Time;
		// The table command receives the Level object; for index 5, ForIndex gives the last level,
		// 9 rows by 16 columns in 420 seconds.
		ExecuteCommand(pikachuGame.Table.Generate, level);
	}

	public override void PassedLevel(PikachuGameViewModel pikachuGame)
	{
		base.PassedLevel(pikachuGame);
		// The bonus is ten points per second left: 120 seconds left give 1200 points, plus one
		// heat point.
		pikachuGame.LevelBonus = new LevelBonus { Score = pikachuGame.LeftTime * 10, HeatPoint = 1 };
		pikachuGame.Score += pikachuGame.LevelBonus.Score;
		pikachuGame.HeatPoint += pikachuGame.LevelBonus.HeatPoint;
		// BestLevelIndex counts levels passed, so passing index 0 makes it 1.
		if (pikachuGame.LevelIndex + 1 > pikachuGame.BestLevelIndex)
		{
			pikachuGame.BestLevelIndex = pikachuGame.LevelIndex + 1;
			SavePreference(PreferenceIds.BEST_LEVEL_INDEX, pikachuGame.BestLevelIndex);
			ExecuteCommand(pikachuGame.MyPlayService.ReportLevel, pikachuGame.BestLevelIndex);
		}
		pikachuGame.CurrentPopup = PopupState.LevelUp;
	}

	public override void NextLevel(PikachuGameViewModel pikachuGame)
	{
		base.NextLevel(pikachuGame);
		pikachuGame.LevelIndex += 1;
		StartLevel(pikachuGame);
	}

	public override void GameOver(PikachuGameViewModel pikachuGame)
	{
		base.GameOver(pikachuGame);
		pikachuGame.FinalScore = pikachuGame.Score;
		pikachuGame.FinalLevel = pikachuGame.LevelIndex;
		if (pikachuGame.Score > pikachuGame.BestScore)
		{
			pikachuGame.BestScore = pikachuGame.Score;
			SavePreference(PreferenceIds.BEST_SCORE, pikachuGame.BestScore);
			ExecuteCommand(pikachuGame.MyPlayService.ReportScore, pikachuGame.BestScore);
		}
		pikachuGame.GameState = GameState.Menu;
		pikachuGame.CurrentPopup = PopupState.GameOver;
		// The tiles are cleared after the final score is taken, so the table is empty at the menu.
		ExecuteCommand(pikachuGame.Table.Clean);
	}

	public override void Quit(PikachuGameViewModel pikachuGame)
	{
		base.Quit(pikachuGame);
		pikachuGame.GameState = GameState.Menu;
		pikachuGame.IsPaused = false;
		pikachuGame.CurrentPopup = PopupState.Welcome;
		ExecuteCommand(pikachuGame.Table.Clean);
		ES2.Delete(SAVE_GAME_KEY);
	}

	public override void OpenPopup(PikachuGameViewModel pikachuGame, PopupState arg)
	{
		base.OpenPopup(pikachuGame, arg);
		pikachuGame.CurrentPopup = arg;
	}

	public override void UseSuggest(PikachuGameViewModel pikachuGame)
	{
		base.UseSuggest(pikachuGame);
		// The popup closes even when no heat point is left, and then nothing else happens.
		if (UseHeatPoint(pikachuGame)) ExecuteCommand(pikachuGame.Table.Suggest);
	}

	public override void UseShuffle(PikachuGameViewModel pikachuGame)
	{
		base.UseShuffle(pikachuGame);
		if (UseHeatPoint(pikachuGame)) ExecuteCommand(pikachuGame.Table.Shuffle);
	}

	public override void UseMoreTime(PikachuGameViewModel pikachuGame)
	{
		base.UseMoreTime(pikachuGame);
		if (UseHeatPoint(pikachuGame)) pikachuGame.LeftTime += 30;
	}

	/// <summary>
	/// Closes the popup and pays one heat point for a helper; false when none is left.
	/// </summary>
	private bool UseHeatPoint(PikachuGameViewModel pikachuGame)
	{
		pikachuGame.CurrentPopup = PopupState.None;
		if (pikachuGame.HeatPoint <= 0) return false;
		pikachuGame.HeatPoint -= 1;
		return true;
	}

	public override void ToggleSound(PikachuGameViewModel pikachuGame)
	{
		base.ToggleSound(pikachuGame);
		pikachuGame.SoundOn = !pikachuGame.SoundOn;
		SavePreference(PreferenceIds.IS_SOUND_ON, pikachuGame.SoundOn ? 1 : 0);
	}

	public override void Paused(PikachuGameViewModel pikachuGame)
	{
		base.Paused(pikachuGame);
		pikachuGame.IsPaused = true;
		pikachuGame.CurrentPopup = PopupState.Paused;
		ExecuteCommand(pikachuGame.Table.SetVisible, false);
		// Only a game in play is saved; pausing from the menu still hides the table.
		if (pikachuGame.GameState == GameState.Playing)
		{
			ES2.Save(new SavedGame(pikachuGame), SAVE_GAME_KEY);
		}
	}

	public override void Resume(PikachuGameViewModel pikachuGame)
	{
		base.Resume(pikachuGame);
		pikachuGame.IsPaused = false;
		pikachuGame.CurrentPopup = PopupState.None;
		ExecuteCommand(pikachuGame.Table.SetVisible, true);
		// Resuming deletes the save, so only a game left paused keeps one.
		ES2.Delete(SAVE_GAME_KEY);
	}

	private void SavePreference(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.Save();
	}
}
