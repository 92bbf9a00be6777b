// Stand-in for Easy Save 2 (ES2): a small working replacement that keeps each saved value as JSON in the data folder.
using System.IO;
using System.Text.Json;
using UnityEngine;

public static class ES2
{
	private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

	/// <summary>
	/// "name?tag=..." is the file name in the data folder.
	/// </summary>
	private static string FileOf(string path)
	{
		return Path.Combine(Application.persistentDataPath, path.Split('?')[0]);
	}

	public static void Save<T>(T value, string path)
	{
		File.WriteAllText(FileOf(path), JsonSerializer.Serialize(value, Options));
	}

	public static T Load<T>(string path)
	{
		return JsonSerializer.Deserialize<T>(File.ReadAllText(FileOf(path)), Options);
	}

	public static bool Exists(string path)
	{
		return File.Exists(FileOf(path));
	}

	public static void Delete(string path)
	{
		File.Delete(FileOf(path));
	}
}
