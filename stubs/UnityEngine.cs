// Stand-in for the Unity engine: a plain replacement of the engine members that the game and its host call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	/// <summary>
	/// A parent in the scene: the views made under it are its children.
	/// </summary>
	public class Transform
	{
		public readonly List<MonoBehaviour> Children = new List<MonoBehaviour>();
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspectorAttribute : Attribute
	{
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		/// <summary>
		/// Seconds since the last frame, set by the host before each Update.
		/// </summary>
		public static float deltaTime;
	}

	public static class Application
	{
		/// <summary>
		/// The data folder of PlayerPrefs and of the save; tests point it at a temporary folder.
		/// </summary>
		public static string persistentDataPath = ".";
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, int> _values;
		private static string _file;

		private static Dictionary<string, int> Values
		{
			get
			{
				var file = Path.Combine(Application.persistentDataPath, "playerprefs.json");
				if (_file != file)
				{
					_file = file;
					_values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(file)) : new Dictionary<string, int>();
				}
				return _values;
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Values.TryGetValue(key, out var value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			var values = Values;
			File.WriteAllText(_file, JsonSerializer.Serialize(values));
		}
	}

	public static class Social
	{
		public static ISocialPlatform Active { get; set; }

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Active.ReportScore(score, board, callback);
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
	}
}
