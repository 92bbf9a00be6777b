/*
 * Runs once the scene has loaded: it keeps the screen awake, reads the sound setting, best score
 * and best level from player preferences, and starts the play service. It then restores a stored
 * game if one exists, or else shows the welcome popup. Update then counts down the time left each
 * frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class MainSceneManager : MainSceneManagerBase
{
	#region implemented abstract members of MainSceneManagerBase
	public override void OnLoading() {
		base.OnLoading ();
	}
	public override System.Collections.IEnumerator Load (UpdateProgressDelegate progress) {
		yield break;
	}
	public override void OnLoaded() {
		base.OnLoaded ();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// A missing key reads as 1, so sound starts on.
		PikachuGame.SoundOn = PlayerPrefs.GetInt (PreferenceIds.IS_SOUND_ON, 1) == 1;
		PikachuGame.BestScore = PlayerPrefs.GetInt (PreferenceIds.BEST_SCORE, 0);
		PikachuGame.BestLevelIndex = PlayerPrefs.GetInt (PreferenceIds.BEST_LEVEL_INDEX, 0); 
		PikachuGame.MyPlayService.Initialize.Execute (null);
		if (ES2.Exists (PikachuGameController.SAVE_GAME_KEY)) {
			SavedGame savedGame = ES2.Load<SavedGame> (PikachuGameController.SAVE_GAME_KEY);
			// The save is deleted right after it is read, so it is restored only once.
			ES2.Delete (PikachuGameController.SAVE_GAME_KEY);
			savedGame.Restore (PikachuGame);
			PikachuGame.Table.Restore.Execute (savedGame);
		} else PikachuGame.CurrentPopup = PopupState.Welcome;
	}
	/// <summary>
	/// Holds the leftover fraction of a second from earlier frames.
	/// </summary>
	private float _seconds;
	/// <summary>
	/// Called by the engine once a frame: while the game is played, each whole second takes one off
	/// the time left, and at 0 the game is over.
	/// </summary>
	public void Update() {
		if (PikachuGame.GameState != GameState.Playing || PikachuGame.IsPaused || PikachuGame.CurrentPopup != PopupState.None)
			return;
		_seconds += Time.deltaTime;
		// One long frame can take off several seconds: a deltaTime of 2.3 from 0 takes off 2 and
		// keeps 0.3.
		while (_seconds >= 1 && PikachuGame.GameState == GameState.Playing) {
			_seconds -= 1;
			PikachuGame.LeftTime -= 1;
			if (PikachuGame.LeftTime <= 0)
				PikachuGame.GameOver.Execute (null);
		}
	}
	public override void Unload() {
		base.Unload ();
	}
	public override void Setup() {
		base.Setup ();
	}
	#endregion
}
