// The start: does the Unity engine's part for the game. It builds the scenes, then reads commands,
// one a line, and turns them into the pointer, keys and frames that the engine would send.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	/// <summary>Registers the scenes and opens the main menu, as the game starts.</summary>
	public static void Start()
	{
		Engine.Reset();
		Scenes.Register();
		Engine.Load("main_menu");
		Engine.Frame(0f);
	}

	/// <summary>An active object of the loaded scene by name.</summary>
	public static GameObject Find(string name) =>
		Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? throw new ArgumentException("no object named " + name);

	public static void Click(string name)
	{
		Engine.Press(Find(name));
		Engine.Frame(0.02f);
		Engine.Release();
	}

	public static void Drag(string name, string target) { DragTo(name, Find(target).transform.position); }

	/// <summary>Presses on the object and moves the pointer to the point over 0.2 s, then releases.</summary>
	public static void DragTo(string name, Vector3 end)
	{
		GameObject from = Find(name);
		Vector3 start = from.transform.position;
		Engine.Press(from);
		for (int step = 1; step <= 4; step++)
		{
			Engine.MovePointer(start + new Vector3((end.x - start.x) * step / 4, (end.y - start.y) * step / 4, 0));
			Engine.Frame(0.05f);
		}
		Engine.Release();
	}

	public static void Wait(float seconds)
	{
		for (float left = seconds; left > 0.0001f; left -= 0.1f) Engine.Frame(Math.Min(0.1f, left));
	}

	public static void Key(KeyCode key) { Engine.Frame(0.02f, key); }

	/// <summary>What a UI button does: calls a public method of the script on the object.</summary>
	public static void Call(string name, string method)
	{
		MonoBehaviour script = Find(name).GetComponent<MonoBehaviour>();
		MethodInfo m = script?.GetType().GetMethod(method, Type.EmptyTypes) ?? throw new ArgumentException("no method " + method + " on " + name);
		m.Invoke(script, null);
	}

	public static void Execute(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0])
		{
			case "load": Application.LoadLevel(w[1]); break;
			case "click": Click(w[1]); break;
			case "drag": Drag(w[1], w[2]); break;
			case "wait": Wait(float.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture)); break;
			case "key": Key(Enum.Parse<KeyCode>(w[1])); break;
			case "call": Call(w[1], w[2]); break;
			case "show": break;
			default: throw new ArgumentException("unknown command " + w[0]);
		}
		// Carries out a scene load and starts what the command made active.
		Engine.Frame(0f);
	}

	/// <summary>Each active object with an enabled renderer or Text: its place, sprite and text.</summary>
	public static string Screen()
	{
		return "== " + Engine.Scene + "\n" + string.Concat(Engine.Objects.Where(o => o.activeInHierarchy).Select(o =>
		{
			SpriteRenderer r = o.GetComponent<SpriteRenderer>();
			Text t = o.GetComponent<Text>();
			bool shown = (r != null && r.enabled) || (t != null && t.enabled);
			return !shown ? "" : o.name + " " + o.transform.position
				+ (r != null && r.enabled && r.sprite != null ? " " + r.sprite.name : "")
				+ (t != null && t.enabled ? " \"" + t.text + "\"" : "") + "\n";
		}));
	}
}

public static class Program
{
	public static void Main()
	{
		Player.Start();
		Console.Write(Player.Screen());
		string line;
		while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
		{
			try { Player.Execute(line); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
			if (!Engine.HasQuit) Console.Write(Player.Screen());
		}
	}
}
