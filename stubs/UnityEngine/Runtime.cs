// Stand-in for the Unity engine: input, time, random numbers, saved preferences, the application
// and the console.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public enum KeyCode { Escape, Menu }
	public enum TouchPhase { Began }
	public enum SystemLanguage { English, Turkish }

	public struct Touch
	{
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool buttonDown;
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>True in the frame of a press.</summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;
		/// <summary>True while the key is held.</summary>
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static int touchCount => 0;
		public static Touch[] touches => new Touch[0];
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();
		/// <summary>A whole number from min up to, not including, max.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		/// <summary>The stand-in plays the editor's part.</summary>
		public static bool isEditor => true;
		public static SystemLanguage systemLanguage =>
			CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "tr" ? SystemLanguage.Turkish : SystemLanguage.English;

		/// <summary>Carried out once the current message returns; an unknown scene is an error.</summary>
		public static void LoadLevel(string name)
		{
			if (!Engine.builders.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' is not registered");
			Engine.pendingScene = name;
		}

		public static void Quit() { Engine.HasQuit = true; Console.WriteLine("Application.Quit"); }
		public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
