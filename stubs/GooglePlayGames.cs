// Stand-in for Google Play Games: a plain sign-in and leaderboard platform that runs on this machine.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration();
			}
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static PlayGamesPlatform Instance { get; private set; }

		public static bool DebugLogEnabled { get; set; }

		/// <summary>
		/// Set by a test's own call: the next sign-ins call back false.
		/// </summary>
		public bool FailSignIn { get; set; }

		private bool _signedIn;
		private readonly Dictionary<string, long> _bestScores = new Dictionary<string, long>();

		/// <summary>
		/// The configuration is ignored here, unlike the library, which applies it to the platform
		/// it makes.
		/// </summary>
		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			Instance = new PlayGamesPlatform();
		}

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback)
		{
			_signedIn = !FailSignIn;
			callback(_signedIn);
		}

		public void SignOut()
		{
			_signedIn = false;
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (_signedIn)
			{
				long best;
				_bestScores[board] = _bestScores.TryGetValue(board, out best) ? Math.Max(best, score) : score;
			}
			callback(_signedIn);
		}

		/// <summary>
		/// Prints each board's best score to the console, where the library opens its leaderboard
		/// screen.
		/// </summary>
		public void ShowLeaderboardUI()
		{
			foreach (var board in _bestScores)
			{
				Console.WriteLine("Leaderboard " + board.Key + ": " + board.Value);
			}
		}
	}
}
