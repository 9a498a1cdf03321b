// The two scenes the scripts load by name, built in code from the real classes with their
// inspector values, as the Unity editor would have saved them.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// Player.Load finds scenes by these exact names; registering a name again replaces its
		// builder.
		Player.Register("Menu Sceme", BuildMenu);
		Player.Register("Runda_1", BuildRound);
	}

	/// <summary>
	/// The constructor adds the object to Player.objects at once, so everything a builder makes
	/// belongs to the scene being loaded. The parent is set first, so x, y, z are local to it.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static void BuildMenu()
	{
		MainMenuController menu = Make("MainMenu").AddComponent<MainMenuController>();
		menu.splashPanel = Make("Splash");
		menu.splashPanel.active = false;
	}

	static T AddInput<T>(GameObject go, string instructions) where T : InputAbstract, new()
	{
		T input = go.AddComponent<T>();
		input.instructions = instructions;
		return input;
	}

	/// <summary>
	/// size is the box's full extent; the overlap test halves it around the object's position.
	/// </summary>
	static Collider Box(GameObject go, float x, float y, float z, bool isTrigger)
	{
		Collider box = go.AddComponent<Collider>();
		box.size = new Vector3(x, y, z);
		box.isTrigger = isTrigger;
		return box;
	}

	static IndicatorController Gauge(string name, float x, float maxValue)
	{
		IndicatorController gauge = Make(name).AddComponent<IndicatorController>();
		gauge.scaleTexture = new Texture(name + " scale", 16, 200);
		gauge.indicatorTexture = new Texture(name + " indicator", 16, 8);
		gauge.size = new Vector2(16, 200);
		gauge.upperCorner = new Vector2(x, 10);
		gauge.maxValue = maxValue;
		return gauge;
	}

	static GameObject Fire(string name, float x)
	{
		// Tagged fire, with a trigger box, so a solid water drop overlapping it raises
		// OnTriggerEnter on both objects; the flames are a child particle system.
		GameObject fire = Make(name, x, 0, 600, null, "fire");
		fire.AddComponent<fireController>();
		Box(fire, 30, 4, 30, true);
		Make("Particle System", 0, 0, 0, fire).AddComponent<ParticleSystem>();
		return fire;
	}

	static LevelDefinition Level(string name, string goals, float startFuel, float getWater, params GameObject[] fires)
	{
		LevelDefinition level = Make(name).AddComponent<LevelDefinition>();
		level.goals = goals;
		level.startFuelLevel = startFuel;
		level.getWater = getWater;
		level.fires = fires;
		return level;
	}

	static void BuildRound()
	{
		// heights keeps its single zero sample, so SampleHeight indexes [0, 0] for any point and
		// gives 0: height above ground equals y.
		TerrainData data = new TerrainData();
		data.size = new Vector3(2000, 100, 2000);
		data.alphamap = new float[512, 512, 3];
		// Each alphamap cell gets weight 1 on one layer: layer 2 inside the world rectangle x 900
		// to 1100, z 300 to 500, and layer 0 elsewhere. A cell is 2000 / 512 = 3.906 units wide,
		// so cell (x 256, z 100) lies at world (1000, 390.6), in the lake.
		for (int z = 0; z < 512; z++)
			for (int x = 0; x < 512; x++)
			{
				float wx = x * 2000f / 512, wz = z * 2000f / 512;
				bool lake = wx >= 900 && wx <= 1100 && wz >= 300 && wz <= 500;
				data.alphamap[z, x, lake ? 2 : 0] = 1;
			}
		Make("Terrain").AddComponent<Terrain>().terrainData = data;
		// The respawn point matches the plane's starting position.
		Make("Respawn", 1000, 4, 250, null, "Respawn");

		GameObject inputs = Make("Inputs");
		InputSwitcher switcher = inputs.AddComponent<InputSwitcher>();
		KeyboardInput keyboard = AddInput<KeyboardInput>(inputs, "Arrows steer, Space drops water");
		TouchInput touch = AddInput<TouchInput>(inputs, "Touch the screen's corners to steer, the middle to drop water");
		InputSwipe swipe = AddInput<InputSwipe>(inputs, "Swipe to steer, two fingers drop water");
		GyroInput gyro = AddInput<GyroInput>(inputs, "Tilt to steer, touch to drop water");
		// The switcher gets the three touch-based inputs as a list, and the settings panel uses
		// the same three; the keyboard goes only in windowsInput.
		switcher.availableInputs = new InputAbstract[] { touch, swipe, gyro };
		switcher.windowsInput = keyboard;

		GameObject plane = Make("Plane", 1000, 4, 250, null, "Player");
		plane.AddComponent<BoundariesController>();
		plane.AddComponent<PlaneMoveController>().inputController = switcher;
		WaterDropController water = plane.AddComponent<WaterDropController>();
		// Local (0, 2, -8) is turned by the plane's rotation, so the camera stays 2 above and 8
		// behind in the plane's own axes.
		GameObject mainCamera = Make("Main Camera", 0, 2, -8, plane);
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<CameraController>();
		GameObject collision = Make("Collision", 0, 0, 0, plane);
		collision.AddComponent<OnColision>();
		// A trigger on a child, so the plane's overlaps reach OnColision on that child through
		// OnTriggerEnter.
		Box(collision, 2, 2, 2, true);
		water.particle = Make("Water", 0, 0, 0, plane).AddComponent<ParticleSystem>();
		water.particle.enableEmission = false;
		Make("Rotor", 0, 0, 0, plane).AddComponent<RotorAnimator>().angleSpeed = 360;
		water.input = switcher;

		GameObject drop = Make("WaterDrop", 0, 0, 0, null, "water");
		drop.AddComponent<LifeLimiter>().longevity = 3;
		Box(drop, 0.5f, 0.5f, 0.5f, false);
		drop.AddComponent<Rigidbody>();
		// A prefab is not in the scene: kept inactive, so nothing updates or finds it.
		drop.active = false;
		water.waterDropPrefab = drop;

		GameObject fire1 = Fire("Fire 1", 1000), fire2 = Fire("Fire 2", 1040);
		// The mountain's solid box spans x 950 to 1050, y 0 to 40 and z 990 to 1010; the plane's
		// trigger box still raises OnTriggerEnter against it.
		Box(Make("Mountain", 1000, 20, 1000), 100, 40, 20, false);
		// Fires are passed in params order. Level 2 sets only what Level takes, so its start
		// water, maximum water and maximum fuel keep LevelDefinition's own values.
		LevelDefinition level1 = Level("Level 1", "Put out the fire", 300, -1, fire1);
		level1.startWaterLevel = 0;
		level1.maxWaterLevel = 100;
		level1.maxFuelLevel = 300;
		LevelDefinition level2 = Level("Level 2", "Put out both fires and keep 20 water", 60, 20, fire1, fire2);

		LevelController levels = Make("GameController").AddComponent<LevelController>();
		levels.levels = new LevelDefinition[] { level1, level2 };
		levels.label = Make("Goals").AddComponent<UILabel>();
		levels.victoryMenu = Make("VictoryPanel");
		levels.victoryMenu.AddComponent<VictoryPanelController>().lc = levels;
		// An inactive panel gets no Start or Update from Player.Frame until it is shown.
		levels.victoryMenu.active = false;
		levels.pauseMenu = Make("PausePanel");
		PauseMenuController pause = levels.pauseMenu.AddComponent<PauseMenuController>();
		levels.pauseMenu.active = false;
		GameObject settingsPanel = Make("SettingsPanel");
		SettingsMenuController settings = settingsPanel.AddComponent<SettingsMenuController>();
		settings.inputTouch = touch;
		settings.inputSwipe = swipe;
		settings.inputGyro = gyro;
		// A child of the settings panel, so it counts as inactive whenever the panel is.
		settings.instructionsLabel = Make("Instructions", 0, 0, 0, settingsPanel).AddComponent<UILabel>();
		settings.switcher = switcher;
		settingsPanel.active = false;
		pause.settingsMenu = settings;
		Make("BackButton").AddComponent<BackButton>().pauseMenu = pause;

		Camera intro = Make("Intro Camera").AddComponent<Camera>();
		CameraSwitcher cameras = Make("CameraSwitcher").AddComponent<CameraSwitcher>();
		cameras.additionalCameras = new Camera[] { intro };
		cameras.mainCamera = mainCamera.GetComponent<Camera>();
		cameras.pauseController = pause;
		cameras.introTime = 3;

		water.heightGauge = Gauge("HeightGauge", 10, 200);
		water.waterGauge = Gauge("WaterGauge", 40, 100);
		water.fuelGauge = Gauge("FuelGauge", 60, 100);
		water.fuelGauge.attachToRight = true;
		Make("Ads").AddComponent<AdsController>();

		Camera ui = Make("UI Camera").AddComponent<Camera>();
		ui.orthographicSize = 1;
		// The map corners lie at world (-1, 0.5) and (1, -0.5), seen by a UI camera at the origin
		// with orthographicSize 1. On the 800 by 480 screen, x -1 maps to 400 - 1 / (2 * 800 /
		// 480) * 800 = 160 and y 0.5 maps to 240 + 0.5 / 2 * 480 = 360. The other corner gives
		// (640, 120), that is 0.2 to 0.8 across and 0.25 to 0.75 up.
		UIViewport map = Make("Map Camera").AddComponent<UIViewport>();
		map.gameObject.AddComponent<Camera>();
		map.sourceCamera = ui;
		map.topLeft = Make("Map TopLeft", -1, 0.5f, 0).transform;
		map.bottomRight = Make("Map BottomRight", 1, -0.5f, 0).transform;

		GameObject debug = Make("Touch Debug");
		debug.AddComponent<TouchInputTest>().gui = debug.AddComponent<GUIText>();
	}
}
