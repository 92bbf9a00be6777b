/*
 * Drives the play service through its view's Execute methods; each Start rereads what the last one
 * stored.
 */
using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class ServiceTests : SceneTest
{
	private static MyPlayServiceViewViewBase ServiceView(PikachuGameViewModel game)
	{
		var view = new MyPlayServiceViewViewBase { MyPlayService = game.MyPlayService };
		view.Awake();
		return view;
	}

	[Fact]
	public void AnUnsyncedScoreIsKeptAndSentAtSignIn()
	{
		// A score reported while signed out is kept but left unsynced, and the sign-in of a later
		// scene is expected to send it.
		ServiceView(Start()).ExecuteReportScore(70);
		var service = Start().MyPlayService;
		Assert.Equal(70, service.BestScore);
		Assert.False(service.IsSyncScore);
		ServiceView(Start()).ExecuteSignIn();
		service = Start().MyPlayService;
		Assert.Equal(AuthenticateState.Authenticated, service.State);
		Assert.True(service.IsSyncScore);
	}

	[Fact]
	public void TheLeaderboardNeedsASignIn()
	{
		var view = ServiceView(Start());
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try
		{
			// A failing sign-in must stop the leaderboard from printing anything; once sign-in
			// succeeds, the stub prints each board.
			PlayGamesPlatform.Instance.FailSignIn = true;
			view.ExecuteOpenLeaderBoard();
			Assert.Equal(AuthenticateState.NotAuthenticated, view.MyPlayService.State);
			Assert.Equal("", output.ToString());
			PlayGamesPlatform.Instance.FailSignIn = false;
			view.ExecuteOpenLeaderBoard();
		}
		finally
		{
			// Console output is restored even when an assertion fails.
			Console.SetOut(console);
		}
		Assert.Contains(MyPlayServiceController.LB_BEST_SCORE_ID + ": 0", output.ToString());
	}

	[Fact]
	public void LevelsSyncWhileSignedIn()
	{
		var view = ServiceView(Start());
		view.ExecuteSignIn();
		view.ExecuteReportLevel(3);
		Assert.True(view.MyPlayService.IsSyncLevel);
		view.ExecuteSignOut();
		Assert.Equal(AuthenticateState.NotAuthenticated, view.MyPlayService.State);
		// Signed out, a level is stored under the service's own key but not synced.
		view.ExecuteReportLevel(4);
		Assert.False(view.MyPlayService.IsSyncLevel);
		Assert.Equal(4, PlayerPrefs.GetInt("SERVICE_BEST_LEVEL", 0));
	}
}
