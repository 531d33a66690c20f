using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the example does and plays it through the example's commands.</summary>
public static class Play
{
	public static StringWriter Output;

	public static void Start(params string[] commands)
	{
		Console.SetOut(Output = new StringWriter());
		// A fresh Play Games service for each test: the platform is made once per run.
		typeof(PlayGamesPlatform).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Player.Start();
		Do(commands);
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands) Player.Execute(command);
	}

	public static string Sprite(string name) => Player.Find(name).GetComponent<SpriteRenderer>().sprite?.name;
	public static string Text(string name) => Player.Find(name).GetComponent<Text>().text;
	public static bool Shown(string name) => Engine.Objects.Any(o => o.name == name && o.activeInHierarchy
		&& (o.GetComponent<Renderer>()?.enabled ?? o.GetComponent<Text>().enabled));
	public static Vector3 Position(string name) => Player.Find(name).transform.position;
	public static bool AtHome(string cube) => Position(cube).y < 0;
	public static bool Printed(string text) => Output.ToString().Contains(text);

	/// <summary>The secret's digits, read from the game state that the scripts read.</summary>
	public static int[] Secret()
	{
		GameObject game = Player.Find("mainGame");
		main_game_play four = game.GetComponent<main_game_play>();
		if (four != null) return Enumerable.Range(1, 4).Select(four.getTargetNumberDigits).ToArray();
		p3_main_game_play three = game.GetComponent<p3_main_game_play>();
		return Enumerable.Range(1, 3).Select(three.getTargetNumberDigits).ToArray();
	}

	public static int Turn()
	{
		GameObject game = Player.Find("mainGame");
		return game.GetComponent<main_game_play>()?.getTurnNumber() ?? game.GetComponent<p3_main_game_play>().getTurnNumber();
	}

	/// <summary>Clears the board, drags the digits into the slots in order and submits.</summary>
	public static void Guess(IEnumerable<int> digits)
	{
		Do("click clear");
		int slot = 1;
		foreach (int d in digits) Do("drag cube" + d + " slot" + slot++);
		Do("click submit");
	}

	public static void Win() { Guess(Secret()); }

	/// <summary>Twelve guesses of different digits, no 0 first, that are not the secret.</summary>
	public static List<int[]> WrongGuesses()
	{
		int[] secret = Secret();
		IEnumerable<int[]> guesses = new[] { new int[0] };
		for (int i = 0; i < secret.Length; i++)
			guesses = guesses.SelectMany(g => Enumerable.Range(0, 10).Where(d => !g.Contains(d) && (g.Length > 0 || d > 0)).Select(d => g.Append(d).ToArray()));
		return guesses.Where(g => !g.SequenceEqual(secret)).Take(12).ToList();
	}

	/// <summary>Twelve wrong guesses: the game is lost.</summary>
	public static void Lose()
	{
		foreach (int[] guess in WrongGuesses()) Guess(guess);
	}
}
