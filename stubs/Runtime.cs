// Stand-in for Unity's runtime services: time, input (set by the host), screen, application and
// player prefs (kept in a file).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { Space, Escape, UpArrow, DownArrow, RightArrow, LeftArrow }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static HashSet<KeyCode> keysBefore = new HashSet<KeyCode>();
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !keysBefore.Contains(key); }
		public static Touch GetTouch(int index) { return touches[index]; }
		internal static void EndFrame() { keysBefore = new HashSet<KeyCode>(keys); }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 800 by 480 screen, where Unity reports the real display.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
		public static int sleepTimeout;
	}

	public enum RuntimePlatform { WindowsPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;

		public static void LoadLevel(string name)
		{
			Console.WriteLine("Loading level " + name);
			Player.pendingLevel = name;
		}

		public static void Quit()
		{
			Console.WriteLine("Quitting");
			Player.quitting = true;
		}
	}

	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";

		static Dictionary<string, int> Read()
		{
			if (!File.Exists(path)) return new Dictionary<string, int>();
			return File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Read().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}
