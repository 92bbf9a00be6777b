// The start: a console host that does the engine's part. It builds the scene, makes the views, passes
// the player's lines to them as buttons, clicks and time, and prints the game after each line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

var scene = new MainSceneManager();
scene.Setup();
scene.Initialize();
scene.OnLoading();
var loading = scene.Load((message, progress) => { });
while (loading.MoveNext()) { }
scene.OnLoaded();
var game = scene.PikachuGame;

var tiles = new Transform();
var views = typeof(MainSceneManager).Assembly.GetTypes()
	.Where(t => typeof(ViewBase).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(AnimalViewViewBase))
	.Select(t => (ViewBase)Activator.CreateInstance(t)).ToList();
foreach (var view in views)
{
	if (view is PikachuTableViewBase) view.ViewModelObject = game.Table;
	if (view is MyPlayServiceViewBase) view.ViewModelObject = game.MyPlayService;
	if (view is TableViewViewBase table) table._AnimalsContainer = tiles;
	view.Awake();
}

Print();
string line;
while ((line = Console.ReadLine()) != null)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	Run(words);
	// The end of a removed tile has played: its view destroys it.
	foreach (var tile in TileViews().Where(v => v.Animal.Alive == Alive.Dying).ToList()) tile.ExecuteDestroy();
	Print();
}
scene.Unload();

IEnumerable<AnimalViewViewBase> TileViews() => tiles.Children.Cast<AnimalViewViewBase>();

void Run(string[] words)
{
	int x, y, seconds;
	if (words[0] == "click" && words.Length == 3 && int.TryParse(words[1], out x) && int.TryParse(words[2], out y))
	{
		var tile = TileViews().FirstOrDefault(v => v.Animal.Position.X == x && v.Animal.Position.Y == y);
		if (tile != null && game.Table.IsVisible && tile.Animal.Active) tile.ExecuteCheck();
		else Console.WriteLine($"No tile to click at {x} {y}.");
		return;
	}
	if (words[0] == "wait" && words.Length == 2 && int.TryParse(words[1], out seconds))
	{
		for (int i = 0; i < seconds; i++)
		{
			Time.deltaTime = 1;
			scene.Update();
		}
		return;
	}
	var found = views.Select(v => new { View = v, Method = v.GetType().GetMethods().FirstOrDefault(m => m.Name == words[0] && m.GetParameters().Length == words.Length - 1) })
		.FirstOrDefault(f => f.Method != null);
	if (found == null)
	{
		Console.WriteLine($"No button {string.Join(" ", words)}.");
		return;
	}
	// The argument is read as the parameter's type: int, bool or enum.
	var args = new object[words.Length - 1];
	if (args.Length == 1)
	{
		var type = found.Method.GetParameters()[0].ParameterType;
		try
		{
			args[0] = type.IsEnum ? Enum.Parse(type, words[1]) : Convert.ChangeType(words[1], type);
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException)
		{
			Console.WriteLine($"{words[1]} is not a {type.Name}.");
			return;
		}
	}
	try
	{
		found.Method.Invoke(found.View, args);
	}
	catch (System.Reflection.TargetInvocationException e)
	{
		// As the engine does with a failing button, the error is told and the game goes on.
		Console.WriteLine($"{words[0]} failed: {e.InnerException.Message}");
	}
}

void Print()
{
	Console.WriteLine($"Level {game.LevelIndex}  Score {game.Score}  Heat {game.HeatPoint}  Time {game.LeftTime}/{game.TotalTime}  {game.GameState}  Popup {game.CurrentPopup}  Paused {game.IsPaused}  Sound {game.SoundOn}  Best {game.BestScore} (level {game.BestLevelIndex})  Service {game.MyPlayService.State}");
	var animals = game.Table.Animals;
	if (animals.Count == 0) return;
	for (int y = 0; y <= animals.Max(a => a.Position.Y); y++)
	{
		Console.WriteLine(string.Concat(animals.Where(a => a.Position.Y == y).OrderBy(a => a.Position.X)
			.Select(a => (a.Alive == Alive.Dead ? "." : a.Type.ToString()).PadLeft(3) + (a.IsChecked ? "*" : " "))));
	}
	if (game.Table.MatchedWay != null)
		Console.WriteLine("Way: " + string.Join(" ", game.Table.MatchedWay.Points.Select(p => $"({p.X},{p.Y})")));
}
