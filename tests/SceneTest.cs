using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-ins hold static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a temporary data folder and starts its scenes as the game joins them.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected readonly string Folder = Directory.CreateTempSubdirectory().FullName;

	protected SceneTest()
	{
		Application.persistentDataPath = Folder;
	}

	public void Dispose()
	{
		Directory.Delete(Folder, true);
	}

	protected static PikachuGameViewModel Start()
	{
		var scene = new MainSceneManager();
		scene.Setup();
		scene.OnLoaded();
		return scene.PikachuGame;
	}

	/// <summary>
	/// Lays a known board through the table's Restore: rows of types, "." for a removed tile.
	/// </summary>
	protected static void Lay(PikachuGameViewModel game, params string[] rows)
	{
		var saved = new SavedGame();
		for (int y = 0; y < rows.Length; y++)
		{
			var cells = rows[y].Split(' ');
			for (int x = 0; x < cells.Length; x++)
			{
				saved.Tiles.Add(new SavedGame.Tile { Position = new VectorTable(x, y), Type = cells[x] == "." ? 0 : int.Parse(cells[x]), Alive = cells[x] == "." ? Alive.Dead : Alive.Alive });
			}
		}
		game.Table.Restore.Execute(saved);
	}

	protected static AnimalViewModel Tile(PikachuGameViewModel game, int x, int y)
	{
		return game.Table.Animals.Single(a => a.Position.X == x && a.Position.Y == y);
	}
}
