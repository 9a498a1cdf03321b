/*
 * xUnit facts that play the host's scenes through the Play base class's helpers, then check what
 * the scripts leave on objects, in Time, in PlayerPrefs and in the printed output. Input reaches
 * the scripts through the static Input class, either set directly or through the helpers. A level
 * load only takes effect at the end of a frame, so tests run a frame before checking a new scene.
 * Engine state lives in static fields shared by all tests, and every test begins with Load or Fly.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>One test for each thing a player does, through the scenes the host builds.</summary>
public class Jobs : Play
{
	[Fact]
	public void PlayShowsSplashAndLoadsTheRound()
	{
		Load("Menu Sceme");
		Find("MainMenu").SendMessage("onPlay");
		Assert.True(Find("Splash").active);
		Assert.False(Find("MainMenu").active);
		// Application.LoadLevel only records pendingLevel, and Player.Frame loads it when the
		// frame ends, so the scene is checked after one run.
		Run(1);
		Assert.Equal("Runda_1", Player.scene);
	}

	[Fact]
	public void ExitQuits()
	{
		Load("Menu Sceme");
		Find("MainMenu").SendMessage("onExit");
		Assert.True(Player.quitting);
	}

	[Fact]
	public void IntroHandsOverToThePlaneCameraAndPauses()
	{
		Load("Runda_1");
		// The scene's introTime of 3 falls between the two checks: the intro camera still shows
		// after 140 frames and has handed over by 152.
		Run(140);
		Assert.True(Find("Intro Camera").active);
		Assert.False(Find("Main Camera").active);
		Assert.False(Find("PausePanel").active);
		Run(12);
		Assert.True(Find("Main Camera").active);
		Assert.False(Find("Intro Camera").active);
		Assert.True(Find("PausePanel").active);
		// With timeScale 0, Player.Frame sets Time.deltaTime to 0, so frames still run but nothing
		// that scales by it moves.
		Assert.Equal(0, Time.timeScale);
		Assert.False(Get<CameraSwitcher>("CameraSwitcher").enabled);
	}

	[Fact]
	public void PauseMenuResumesOpensSettingsAndQuits()
	{
		Fly();
		Keys(KeyCode.Escape);
		Run(1);
		Assert.True(Find("PausePanel").active);
		Assert.Equal(0, Time.timeScale);
		Find("PausePanel").SendMessage("onResume");
		Assert.False(Find("PausePanel").active);
		Assert.Equal(1, Time.timeScale);
		// GetKeyDown holds only on the first frame a key is in Input.keys, because EndFrame copies
		// keys to keysBefore. Releasing for one frame makes the next Escape a new press.
		Keys();
		Run(1);
		Keys(KeyCode.Escape);
		Run(1);
		Find("PausePanel").SendMessage("onSettings");
		Assert.False(Find("PausePanel").active);
		Assert.True(Find("SettingsPanel").active);
		Assert.Equal(Get<KeyboardInput>("Inputs").instructions, Get<UILabel>("Instructions").text);
		// Time is frozen behind the settings: the pause menu does not open again.
		Keys();
		Run(1);
		Keys(KeyCode.Escape);
		Run(1);
		Assert.False(Find("PausePanel").active);
		Find("PausePanel").SendMessage("onQuit");
		Assert.Equal(1, Time.timeScale);
		Run(1);
		Assert.Equal("Menu Sceme", Player.scene);
	}

	[Fact]
	public void SettingsSwitchToTheChosenInput()
	{
		Fly();
		Keys(KeyCode.Escape);
		Run(1);
		Find("PausePanel").SendMessage("onSettings");
		Find("SettingsPanel").SendMessage("onSwipeClicked");
		InputSwipe swipe = Get<InputSwipe>("Inputs");
		Assert.Equal(swipe.instructions, Get<UILabel>("Instructions").text);
		Find("SettingsPanel").SendMessage("onOkClicked");
		Assert.Same(swipe, Get<InputSwitcher>("Inputs").activeInput);
		Assert.False(Find("SettingsPanel").active);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void KeyboardFliesPitchesRollsAndTurns()
	{
		Fly();
		float z = Plane.transform.position.z;
		Run(50);
		Assert.InRange(Plane.transform.position.z - z, 9.9f, 10.1f);
		Keys(KeyCode.UpArrow);
		Run(25);
		// UpArrow must pitch the nose down: forward.y drops below 0, which eulerAngles.x, the asin
		// of -forward.y, reads as a positive angle.
		Assert.True(Plane.transform.forward.y < -0.05f);
		float pitch = Plane.transform.rotation.eulerAngles.x;
		Keys();
		Run(100);
		// The pitch eases back toward level but must not pass it, because a nose-up angle would
		// read near 360 and fail the range.
		Assert.InRange(Plane.transform.rotation.eulerAngles.x, 0, pitch - 0.1f);
		Keys(KeyCode.RightArrow);
		Run(10);
		// Degrees wraps angles into 0 to 360, so 270 to 350 means a roll of -90 to -10 degrees;
		// for example, -30 reads as 330.
		Assert.InRange(Plane.transform.rotation.eulerAngles.z, 270, 350);
		Keys();
		Run(25);
		// forward.x above 0 means the rolled plane now heads right of z.
		Assert.True(Plane.transform.forward.x > 0.05f);
		Run(250);
		float roll = Plane.transform.rotation.eulerAngles.z;
		// A level roll may read just above 0 or just below 360 because of that wrap.
		Assert.True(roll < 1 || roll > 359);
	}

	[Fact]
	public void TouchGridSteersAndDropsOnAndroidOnly()
	{
		Load("Runda_1", RuntimePlatform.Android);
		TouchInput grid = Get<TouchInput>("Inputs");
		Touch(0, 0, 100, 100);
		Assert.Equal(-1, grid.steering.x);
		Touch(0, 0, 100, 100, 700, 100);
		Assert.Equal(1, grid.steering.y);
		Touch(0, 0, 300, 100);
		Assert.True(grid.dropWater);
		Load("Runda_1");
		Run(1);
		Assert.False(Get<TouchInput>("Inputs").enabled);
	}

	[Fact]
	public void SwipeSteersAndTwoFingersDrop()
	{
		Load("Runda_1", RuntimePlatform.Android);
		InputSwipe swipe = Get<InputSwipe>("Inputs");
		Touch(5, 0, 400, 240);
		Assert.Equal(1, swipe.steering.x);
		Touch(0, 5, 400, 240);
		Assert.Equal(-1, swipe.steering.y);
		Touch(0, 0, 100, 100, 200, 200);
		Assert.True(swipe.dropWater);
		Touch(0, 0);
		Assert.Equal(Vector2.zero, swipe.steering);
		Assert.False(swipe.dropWater);
	}

	[Fact]
	public void TiltSteersOutsideTheDeadZones()
	{
		Load("Runda_1", RuntimePlatform.Android);
		GyroInput tilt = Get<GyroInput>("Inputs");
		Input.acceleration = new Vector3(0, -0.5f, 0.3f);
		Run(1);
		// The assertion fixes the mapping: steering.x is -acceleration.y and steering.y is
		// -acceleration.z.
		Assert.Equal(new Vector2(0.5f, -0.3f), tilt.steering);
		Input.acceleration = new Vector3(0, -0.05f, 0.05f);
		Touch(0, 0, 10, 10);
		Assert.Equal(Vector2.zero, tilt.steering);
		Assert.True(tilt.dropWater);
	}

	[Fact]
	public void SpaceDropsWaterThatLastsItsLongevity()
	{
		Fly();
		// At z 700 the plane is past both fires, whose boxes end at z 615, and outside the lake's
		// z 300 to 500, so the tank only drains.
		Plane.transform.position = new Vector3(1000, 4, 700);
		Tank.tankLevel = 50;
		Keys(KeyCode.Space);
		Run(50);
		Assert.InRange(Tank.tankLevel, 48.95f, 49.05f);
		GameObject[] drops = GameObject.FindGameObjectsWithTag("water");
		Assert.Equal(10, drops.Length);
		Assert.All(drops, d => Assert.True(d.transform.position.z < Plane.transform.position.z - 1.9f));
		Keys();
		Run(140);
		// The drops' longevity of 3 from the scene falls between these two checks.
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("water"));
		Run(15);
		Assert.Empty(GameObject.FindGameObjectsWithTag("water"));
		Tank.tankLevel = 0.01f;
		Keys(KeyCode.Space);
		Run(2);
		Assert.False(Tank.particle.enableEmission);
		Assert.Equal(0, Tank.tankLevel);
		Keys();
		Run(50);
		Assert.Equal(0, Tank.tankLevel);
		// (1000, 350) lies in the lake rectangle painted on alphamap layer 2, where the tank
		// refills.
		Plane.transform.position = new Vector3(1000, 4, 350);
		Run(50);
		Assert.InRange(Tank.tankLevel, 1.95f, 2.05f);
	}

	[Fact]
	public void FuelBurnsAndGaugesShowIt()
	{
		Fly();
		// Terrain height is 0 everywhere, so the height gauge reads the plane's y of 30.
		Plane.transform.position = new Vector3(500, 30, 700);
		Tank.tankLevel = 50;
		float fuel = Tank.fuel;
		Run(50);
		Assert.InRange(fuel - Tank.fuel, 0.99f, 1.01f);
		Assert.InRange(Get<IndicatorController>("HeightGauge").actualValue, 29.99f, 30.01f);
		Assert.Equal(50, Get<IndicatorController>("WaterGauge").actualValue);
		Assert.Equal((int)(Tank.fuel / 3), Get<IndicatorController>("FuelGauge").actualValue);
		Assert.Contains("Texture HeightGauge scale (30.00, 10.00, 16.00, 200.00)", GUI.drawn);
		Assert.Contains("Texture HeightGauge indicator (10.00, 176.00, 16.00, 8.00)", GUI.drawn);
		Assert.Contains("Texture FuelGauge scale (760.00, 10.00, 16.00, 200.00)", GUI.drawn);
	}

	[Fact]
	public void WaterPutsTheFireOut()
	{
		Fly();
		// At z 590 the plane is inside fire 1's z span of 585 to 615. Fire 2's box spans x 1025 to
		// 1055, clear of the plane's x of 1000.
		Plane.transform.position = new Vector3(1000, 4, 590);
		Tank.tankLevel = 10;
		Keys(KeyCode.Space);
		Run(50);
		Assert.False(Burning("Fire 1"));
		Assert.True(Burning("Fire 2"));
	}

	[Fact]
	public void LeavingTheAreaOrHittingTheMountainRespawns()
	{
		Fly();
		Vector3 respawn = Find("Respawn").transform.position;
		Plane.transform.position = new Vector3(2100, 4, 500);
		Run(1);
		Assert.True((Plane.transform.position - respawn).sqrMagnitude < 1);
		// This point is inside the mountain's box (x 950 to 1050, y 0 to 40, z 990 to 1010), which
		// the plane's trigger overlaps.
		Plane.transform.position = new Vector3(1000, 20, 995);
		Run(1);
		Assert.True((Plane.transform.position - respawn).sqrMagnitude < 1);
	}

	[Fact]
	public void LevelShowsGoalsAndEndsInVictoryOrLoss()
	{
		Load("Runda_1");
		Run(1);
		UILabel goals = Get<UILabel>("Goals");
		Assert.Equal("Put out the fire", goals.text);
		Assert.Equal(0, Tank.tankLevel);
		Assert.Equal(100, Tank.tankSize);
		Run(151);
		Find("PausePanel").SendMessage("onResume");
		Run(340);
		Assert.True(goals.enabled);
		Run(20);
		Assert.False(goals.enabled);
		Assert.Equal("", goals.text);
		Flames("Fire 1").enableEmission = false;
		Run(1);
		// max_lvl is kept in the PlayerPrefs file, so the reload below still sees the level
		// reached.
		Assert.Equal(1, PlayerPrefs.GetInt("max_lvl", 0));
		Assert.True(Find("VictoryPanel").active);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("banner ad shown", output.ToString());
		Load("Runda_1", RuntimePlatform.WindowsPlayer, true);
		Run(1);
		Assert.Equal(1, Levels.maxLevel);
		Tank.fuel = -1;
		Run(1);
		Assert.True(Find("VictoryPanel").active);
	}

	[Fact]
	public void VictoryPanelPreparesTheNextOrTheSameLevel()
	{
		Fly();
		Tank.tankLevel = 10;
		Keys(KeyCode.Space);
		Run(10);
		Keys();
		Flames("Fire 1").enableEmission = false;
		Run(1);
		Find("VictoryPanel").SendMessage("onNextLevel");
		Assert.Equal(1, Levels.level);
		Assert.True(Burning("Fire 1") && Burning("Fire 2"));
		Assert.Equal(Find("Respawn").transform.position, Plane.transform.position);
		Assert.Equal(60, Tank.fuel);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Find("VictoryPanel").active);
		Assert.Contains("ad hidden", output.ToString());
		Run(1);
		Assert.Empty(GameObject.FindGameObjectsWithTag("water"));
		Flames("Fire 1").enableEmission = false;
		Find("VictoryPanel").SendMessage("onReplay");
		Assert.Equal(1, Levels.level);
		Assert.True(Burning("Fire 1"));
	}

	[Fact]
	public void CameraSwingsWithRollAndPitch()
	{
		Fly();
		Plane.transform.rotation = Quaternion.Euler(20, 0, 30);
		Run(1);
		Vector3 angles = Plane.transform.rotation.eulerAngles;
		Vector3 camera = Find("Main Camera").transform.localPosition;
		// With Euler(20, 0, 30), angles.z is about 30, and sin 30 * 0.1 = 0.05 clears the 0.04
		// floor.
		Assert.Equal(Math.Sin(angles.z * Math.PI / 180) * 0.1, camera.x, 4);
		Assert.Equal(2 + Math.Sin(angles.x * Math.PI / 180) * 0.1, camera.y, 4);
		Assert.True(camera.x > 0.04f);
	}

	[Fact]
	public void RotorTurnsAtItsSpeed()
	{
		Fly();
		float before = Find("Rotor").transform.localRotation.eulerAngles.y;
		Run(5);
		float after = Find("Rotor").transform.localRotation.eulerAngles.y;
		// angleSpeed 360 gives 36 degrees over five frames; adding 360 before the modulo keeps a
		// wrap past 360 from making the difference negative.
		Assert.Equal(36, (after - before + 360) % 360, 2);
	}

	[Fact]
	public void AdsStartOffAndTurnOn()
	{
		Load("Runda_1");
		Run(1);
		// The Android stub prints every Java call, so the method names show up in output.
		Assert.Contains("setAdsOff", output.ToString());
		Find("Ads").SendMessage("turnAdsOn");
		Assert.Contains("setAdsOn", output.ToString());
	}

	[Fact]
	public void MapCameraFitsItsCorners()
	{
		Load("Runda_1");
		Run(1);
		Camera map = Get<Camera>("Map Camera");
		// These are the corner points traced in Scenes: 0.2 to 0.8 across and 0.25 to 0.75 up.
		Assert.Equal(0.2, map.rect.x, 4);
		Assert.Equal(0.25, map.rect.y, 4);
		Assert.Equal(0.6, map.rect.width, 4);
		Assert.Equal(0.5, map.rect.height, 4);
		Assert.Equal(0.5, map.orthographicSize, 4);
	}

	[Fact]
	public void TouchDebugShowsTheTouch()
	{
		Load("Runda_1", RuntimePlatform.Android);
		Touch(0, 0, 12, 34);
		Assert.Equal("X: 12Y: 34screen size 800x480", Get<GUIText>("Touch Debug").text);
	}
}
