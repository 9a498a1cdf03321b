/*
 * Shared setup for the game tests. Load resets global time, input, quit state and preferences,
 * then registers the scenes and loads one. Run steps the loop in fixed 0.02 s frames, and Keys and
 * Touch set input for the following frames. Find and its helpers search the loaded objects, so
 * Load must come first.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads the host's scenes and plays them through the stand-in's player loop.</summary>
public abstract class Play
{
	/// <summary>
	/// Keeps everything written to the console after Load, so tests can search it for logged
	/// messages.
	/// </summary>
	protected StringWriter output = new StringWriter();

	protected void Load(string scene, RuntimePlatform platform = RuntimePlatform.WindowsPlayer, bool keepPrefs = false)
	{
		Console.SetOut(output);
		// A new temp file for each load stops saved progress carrying into the next test, unless
		// keepPrefs reuses the file.
		if (!keepPrefs) PlayerPrefs.path = Path.GetTempFileName();
		Application.platform = platform;
		Time.timeScale = 1;
		Player.quitting = false;
		Input.keys.Clear();
		Input.touches = new Touch[0];
		Input.acceleration = Vector3.zero;
		Scenes.Register();
		Player.Load(scene);
	}

	/// <summary>Plays past the intro and resumes from the pause menu it opens.</summary>
	protected void Fly(RuntimePlatform platform = RuntimePlatform.WindowsPlayer)
	{
		Load("Runda_1", platform);
		// 152 frames of 0.02 s is about three seconds of game time.
		Run(152);
		Find("PausePanel").SendMessage("onResume");
	}

	protected static void Run(int frames)
	{
		for (int i = 0; i < frames; i++) Player.Frame(0.02f);
	}

	protected static void Keys(params KeyCode[] keys)
	{
		Input.keys.Clear();
		Input.keys.UnionWith(keys);
	}

	protected static void Touch(float dx, float dy, params float[] xy)
	{
		// Reads xy in pairs, so 100, 400, 700, 400 makes touches at (100,400) and (700,400). An
		// odd last value is dropped, and every touch gets the same delta.
		Input.touches = Enumerable.Range(0, xy.Length / 2).Select(i => new Touch { position = new Vector2(xy[2 * i], xy[2 * i + 1]), deltaPosition = new Vector2(dx, dy) }).ToArray();
		Run(1);
	}

	/// <summary>
	/// First throws when no loaded object has this name.
	/// </summary>
	protected static GameObject Find(string name) { return Player.objects.First(o => o.name == name); }

	protected static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }

	protected static GameObject Plane { get { return Find("Plane"); } }

	protected static WaterDropController Tank { get { return Get<WaterDropController>("Plane"); } }

	protected static LevelController Levels { get { return Get<LevelController>("GameController"); } }

	protected static ParticleSystem Flames(string fire) { return Find(fire).transform.FindChild("Particle System").GetComponent<ParticleSystem>(); }

	protected static bool Burning(string fire) { return Flames(fire).enableEmission; }
}
