/*
 * Connects a game's view model to Google Play Games leaderboards, and keeps best score, best level
 * and sign-in state in PlayerPrefs. Initialize activates the platform and restores the saved
 * values, and it must run before the other methods because they use the activated Social platform.
 * Each report first saves its value locally as unsynced. It sends the value only when the state is
 * Authenticated, and marks it synced once the leaderboard accepts it. Every authentication
 * callback passes any still-unsynced value back to the view model's report commands, so results
 * earned while signed out can be sent after a later sign-in.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class MyPlayServiceController : MyPlayServiceControllerBase
{
	#region static variables
	/// <summary>
	/// PlayerPrefs key holding the AuthenticateState as an int; only UpdateState writes it, so the
	/// saved value is never Executing.
	/// </summary>
	private const string KEY_AUTHENTICATE_STATE = "AUTHENTICATE_STATE";
	
	private const string KEY_IS_SYNC_BEST_SCORE = "SERVICE_IS_SYNC_BEST_SCORE";
	
	private const string KEY_IS_SYNC_BEST_LEVEL = "SERVICE_IS_SYNC_BEST_LEVEL";

	private const string KEY_BEST_SCORE = "SERVICE_BEST_SCORE";
	
	private const string KEY_BEST_LEVEL = "SERVICE_BEST_LEVEL";

	public const string LB_BEST_SCORE_ID = "YOUR_BEST_SCORE_LEADERBOARD_ID";
	
	public const string LB_BEST_LEVEL_ID = "YOUR_BEST_LEVEL_LEADERBOARD_ID";
	#endregion

	#region public methods
	public override void InitializeMyPlayService (MyPlayServiceViewModel myPlayService)
	{
	}
	
	public override void Initialize (MyPlayServiceViewModel myPlayService)
	{
		base.Initialize (myPlayService);
		
		PlayGamesPlatform.InitializeInstance (new PlayGamesClientConfiguration.Builder ().Build ());

		PlayGamesPlatform.DebugLogEnabled = true;
		// Activate makes Play Games the active Social platform, which the Social.localUser and
		// Social.ReportScore calls below rely on.
		PlayGamesPlatform.Activate ();

		myPlayService.State = (AuthenticateState)PlayerPrefs.GetInt (KEY_AUTHENTICATE_STATE, (int)AuthenticateState.NotAuthenticated);
		
		// Sync flags are stored as 1 or 0, and a missing key reads as 0, so a fresh install treats
		// its zero best values as unsynced.
		myPlayService.IsSyncScore = PlayerPrefs.GetInt (KEY_IS_SYNC_BEST_SCORE, 0) == 1;
		myPlayService.BestScore = PlayerPrefs.GetInt (KEY_BEST_SCORE, 0);
		
		myPlayService.IsSyncLevel = PlayerPrefs.GetInt (KEY_IS_SYNC_BEST_LEVEL, 0) == 1;
		myPlayService.BestLevel = PlayerPrefs.GetInt (KEY_BEST_LEVEL, 0);
	}
	
	public override void SignIn (MyPlayServiceViewModel myPlayService)
	{
		base.SignIn (myPlayService);
		Authenticate (myPlayService, null);
	}
	
	private void UpdateState (MyPlayServiceViewModel myPlayService, bool success)
	{
		myPlayService.State = success ? AuthenticateState.Authenticated : AuthenticateState.NotAuthenticated;
		PlayerPrefs.SetInt (KEY_AUTHENTICATE_STATE, (int)myPlayService.State);
		PlayerPrefs.Save ();
	}

	private void Authenticate (MyPlayServiceViewModel myPlayService, System.Action action)
	{
		// The Executing state stops a second sign-in from starting while one is pending; in that
		// case the action runs at once, without waiting for the result.
		if (myPlayService.State != AuthenticateState.Executing) {
			myPlayService.State = AuthenticateState.Executing;
			Social.localUser.Authenticate ((bool success) => {
				// The unsynced values are passed on whether sign-in succeeded or failed; only the
				// caller's action is limited to success.
				UpdateState (myPlayService, success);
				
				if (!myPlayService.IsSyncScore) {
					ExecuteCommand (myPlayService.ReportScore, myPlayService.BestScore);
				}
				
				if (!myPlayService.IsSyncLevel) {
					ExecuteCommand (myPlayService.ReportLevel, myPlayService.BestLevel);
				}
			
				if (success && action != null) {
					action ();
				}
			
			});
		} else if (action != null) {
			action ();
		}
	}
	
	public override void SignOut (MyPlayServiceViewModel myPlayService)
	{
		base.SignOut (myPlayService);
		PlayGamesPlatform.Instance.SignOut ();
		UpdateState (myPlayService, false);
	}

	public override void OpenLeaderBoard (MyPlayServiceViewModel myPlayService)
	{
		base.OpenLeaderBoard (myPlayService);

		Authenticate (myPlayService, () => {
			PlayGamesPlatform.Instance.ShowLeaderboardUI ();
		});
	}
	
	public override void ReportScore (MyPlayServiceViewModel myPlayService, int score)
	{
		base.ReportScore (myPlayService, score);
		
		// Example: reporting 120 while signed out saves 120 with sync flag 0, and the next
		// authentication callback passes 120 to the ReportScore command again.
		UpdateLocalScore (myPlayService, score, false);
		
		if (myPlayService.State == AuthenticateState.Authenticated) {
			// report score
			Social.ReportScore (score, LB_BEST_SCORE_ID, (bool success) => {
				if (success) {
					UpdateLocalScore (myPlayService, score, true);
				}
			});
		}
	}

	public override void ReportLevel (MyPlayServiceViewModel myPlayService, int level)
	{
		base.ReportLevel (myPlayService, level);

		UpdateLocalLevel (myPlayService, level, false);
		
		if (myPlayService.State == AuthenticateState.Authenticated) {
			// report level
			Social.ReportScore (level, LB_BEST_LEVEL_ID, (bool success) => {
				if (success) {
					UpdateLocalLevel (myPlayService, level, true);
				}
			});
		}
	}

	/// <summary>
	/// Replaces the stored best with the given value without comparing the two, and saves at once
	/// so the sync flag survives a restart.
	/// </summary>
	private void UpdateLocalScore (MyPlayServiceViewModel myPlayService, int score, bool isSync)
	{
		myPlayService.BestScore = score;
		myPlayService.IsSyncScore = isSync;

		PlayerPrefs.SetInt (KEY_BEST_SCORE, score);
		PlayerPrefs.SetInt (KEY_IS_SYNC_BEST_SCORE, isSync ? 1 : 0);
		PlayerPrefs.Save ();
	}
	
	private void UpdateLocalLevel (MyPlayServiceViewModel myPlayService, int level, bool isSync)
	{
		myPlayService.BestLevel = level;
		myPlayService.IsSyncLevel = isSync;

		PlayerPrefs.SetInt (KEY_BEST_LEVEL, level);
		PlayerPrefs.SetInt (KEY_IS_SYNC_BEST_LEVEL, isSync ? 1 : 0);
		PlayerPrefs.Save ();
	}

	#endregion
}
