/*
 * Checks the scene's start-up state and the hooks of generated view bases; the nested classes
 * record each hook call so the tests can compare the calls with the model's values.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneAndViewTests : SceneTest
{
	private class Hud : HudGameViewBase
	{
		public readonly List<int> Scores = new List<int>();
		public override void ScoreChanged(int value) { Scores.Add(value); }
	}

	private class GameOverView : GameOverViewViewBase
	{
		public readonly List<int> FinalScores = new List<int>();
		public override void FinalScoreChanged(int value) { FinalScores.Add(value); }
	}

	private class Table : TableViewViewBase
	{
		public readonly List<ViewBase> Added = new List<ViewBase>(), Removed = new List<ViewBase>();
		public override void AnimalsAdded(ViewBase item) { Added.Add(item); }
		public override void AnimalsRemoved(ViewBase item) { Removed.Add(item); }
	}

	[Fact]
	public void SceneStartsWithWelcomeThenWithStoredPreferences()
	{
		var game = Start();
		Assert.Equal(PopupState.Welcome, game.CurrentPopup);
		Assert.True(game.SoundOn);
		Assert.Equal(0, game.BestScore);
		Assert.Equal(AuthenticateState.NotAuthenticated, game.MyPlayService.State);
		Assert.Same(GooglePlayGames.PlayGamesPlatform.Instance, Social.Active);

		// Stored preferences, including the service's own best-score key, are expected to be read
		// by the next Start.
		PlayerPrefs.SetInt(PreferenceIds.IS_SOUND_ON, 0);
		PlayerPrefs.SetInt(PreferenceIds.BEST_SCORE, 120);
		PlayerPrefs.SetInt(PreferenceIds.BEST_LEVEL_INDEX, 2);
		PlayerPrefs.SetInt("SERVICE_BEST_SCORE", 120);
		PlayerPrefs.Save();
		game = Start();
		Assert.False(game.SoundOn);
		Assert.Equal(120, game.BestScore);
		Assert.Equal(2, game.BestLevelIndex);
		Assert.Equal(120, game.MyPlayService.BestScore);
	}

	[Fact]
	public void ViewHooksFollowTheirBindings()
	{
		var game = Start();
		var hud = new Hud();
		// _BindScore false is expected to keep the score hook from ever firing.
		var unbound = new Hud { _BindScore = false };
		var gameOver = new GameOverView();
		foreach (var view in new ViewBase[] { hud, unbound, gameOver }) view.Awake();
		Assert.Same(game, hud.PikachuGame);
		game.Score = 40;
		game.FinalScore = 40;
		// The bound hud hears the current 0 at bind time and then 40; the game-over view is
		// expected to hear only the change.
		Assert.Equal(new[] { 0, 40 }, hud.Scores);
		Assert.Empty(unbound.Scores);
		Assert.Equal(new[] { 40 }, gameOver.FinalScores);
	}

	[Fact]
	public void TableViewMakesOneTileViewPerTile()
	{
		var game = Start();
		var table = new Table { PikachuTable = game.Table };
		table.Awake();
		Lay(game, "0 1", "1 0");
		// A 2 by 2 board gives four tile views, made in the order of the table's animals.
		Assert.Equal(4, table.Added.Count);
		Assert.All(table.Added, v => Assert.IsType<AnimalViewViewBase>(v));
		Assert.Equal(game.Table.Animals, table.Added.Select(v => ((AnimalViewViewBase)v).Animal));
		game.Table.Clean.Execute(null);
		// Clean is expected to remove every tile view that was added, in the same order.
		Assert.Equal(table.Added, table.Removed);
	}
}
