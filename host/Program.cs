// The Unity player's part: loads the menu scene, plays frames and turns typed commands into input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// One played frame lasts 0.02 s before Time.timeScale, so "run 50" plays one second of game
	/// time.
	/// </summary>
	const float FrameLength = 0.02f;
	/// <summary>
	/// fingers holds the points of the last touch command; fingersBefore holds those the previous
	/// frame used, so Frame can give each finger a deltaPosition.
	/// </summary>
	static Vector2[] fingers = new Vector2[0], fingersBefore = new Vector2[0];

	public static void Main(string[] args)
	{
		// An optional first argument picks the platform by enum name, such as Android; an unknown
		// name throws here, outside the loop's catch, and ends the program.
		if (args.Length > 0) Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
		Scenes.Register();
		Player.Load("Menu Sceme");
		string line;
		while (!Player.quitting && (line = Console.ReadLine()) != null)
		{
			try
			{
				Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e)
			{
				// Scripts are reached through reflection, which wraps what they throw, so the
				// inner exception carries the useful message.
				Console.WriteLine((e.InnerException ?? e).Message);
			}
		}
	}

	static float[] Numbers(string[] words) { return words.Skip(1).Select(float.Parse).ToArray(); }

	/// <summary>
	/// Joins words[from] up to words[end - 1] with single spaces, so names may hold spaces: for
	/// "send Fire 1 Start", Rest(words, 1, 3) gives "Fire 1".
	/// </summary>
	static string Rest(string[] words, int from, int end) { return string.Join(" ", words.Skip(from).Take(end - from)); }

	static GameObject Named(string name)
	{
		GameObject go = Player.objects.FirstOrDefault(o => o.name == name);
		if (go == null) throw new ArgumentException("No object named " + name);
		return go;
	}

	static void Command(string[] words)
	{
		if (words.Length == 0) return;
		float[] n;
		switch (words[0])
		{
			case "run":
				// A missing or non-numeric count throws and Main prints it; the loop stops early
				// once a frame sets quitting.
				for (int i = int.Parse(words[1]); i > 0 && !Player.quitting; i--) Frame();
				break;
			case "keys":
				Input.keys.Clear();
				// Replaces the held keys, so "keys" alone releases all. Select is lazy, so an
				// unknown name throws after the names before it are already added.
				Input.keys.UnionWith(words.Skip(1).Select(Enum.Parse<KeyCode>));
				break;
			case "touch":
				n = Numbers(words);
				// Numbers pair up as x, y: "touch 100 100 700 100" gives two fingers, and an odd
				// last number is dropped. They reach Input.touches only at the next frame.
				fingers = Enumerable.Range(0, n.Length / 2).Select(i => new Vector2(n[2 * i], n[2 * i + 1])).ToArray();
				break;
			case "tilt":
				n = Numbers(words);
				Input.acceleration = new Vector3(n[0], n[1], n[2]);
				break;
			case "click":
				n = Numbers(words);
				GUI.click = new Vector2(n[0], n[1]);
				break;
			case "send":
				Named(Rest(words, 1, words.Length - 1)).SendMessage(words[words.Length - 1]);
				break;
			case "show":
				if (words.Length > 1) Show(Named(Rest(words, 1, words.Length)));
				else
				{
					Console.WriteLine("Scene " + Player.scene + ", time scale " + Time.timeScale);
					Console.WriteLine("Active: " + string.Join(", ", Player.objects.Where(o => o.active).Select(o => o.name)));
					foreach (string drawn in GUI.drawn) Console.WriteLine("GUI " + drawn);
				}
				break;
			default:
				Console.WriteLine("Unknown command: " + words[0]);
				break;
		}
	}

	static void Frame()
	{
		// Each finger is compared with the finger at the same index last frame: (100, 100) then
		// (105, 100) gives (5, 0). A new finger gets zero, and so does a finger that stays put
		// until the next touch command.
		Input.touches = fingers.Select((p, i) => new Touch
		{
			position = p,
			deltaPosition = i < fingersBefore.Length ? new Vector2(p.x - fingersBefore[i].x, p.y - fingersBefore[i].y) : Vector2.zero
		}).ToArray();
		fingersBefore = fingers;
		Player.Frame(FrameLength);
	}

	static string Describe(object value)
	{
		if (value is UnityEngine.Object) return ((UnityEngine.Object)value).name;
		if (value is Array) return "[" + string.Join(", ", ((Array)value).Cast<object>().Select(Describe)) + "]";
		return value == null ? "none" : value.ToString();
	}

	static void Show(GameObject go)
	{
		Console.WriteLine(go.name + (go.active ? " (active)" : " (inactive)") + " at " + go.transform.position + ", rotation " + go.transform.rotation.eulerAngles);
		foreach (Component c in go.GetComponents<Component>())
		{
			IEnumerable<string> fields = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + " = " + Describe(f.GetValue(c)));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", fields));
		}
	}
}
