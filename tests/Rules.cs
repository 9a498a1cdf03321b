/*
 * Checks level progress, ads, input and the tank. Clearing the fires with water left should raise
 * and save the best level, and a later victory should log an interstitial ad. Opposite keys and
 * touch regions map to fixed steering values, and the tank level should stay put when high or
 * full.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules the game rests on, grouped.</summary>
public class Rules : Play
{
	[Fact]
	public void LevelProgressAndAds()
	{
		Load("Runda_1");
		Run(1);
		Find("VictoryPanel").SendMessage("onNextLevel");
		Assert.Equal(0, Levels.level);
		Levels.level = 1;
		Tank.tankLevel = 30;
		// With both fires out and water left, the next frame should count the level as won.
		foreach (string fire in new[] { "Fire 1", "Fire 2" })
			Flames(fire).enableEmission = false;
		Run(1);
		Assert.Equal(1, Levels.maxLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("max_lvl", 0));
		Assert.DoesNotContain("interstitial", output.ToString());
		Find("VictoryPanel").active = false;
		Levels.level = 3;
		Levels.showVictoryMenu();
		Assert.Contains("interstitial ad shown", output.ToString());
	}

	[Fact]
	public void InputPrecedenceAndTouchCells()
	{
		Load("Runda_1");
		Keys(KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.RightArrow, KeyCode.LeftArrow);
		Run(1);
		// With all four arrows held, down and left win, giving -1 on both axes.
		Assert.Equal(new Vector2(-1, -1), Get<KeyboardInput>("Inputs").steering);
		Load("Runda_1", RuntimePlatform.Android);
		TouchInput grid = Get<TouchInput>("Inputs");
		// A left and a right touch at the same height cancel sideways and give -1 vertically.
		Touch(0, 0, 100, 400, 700, 400);
		Assert.Equal(new Vector2(0, -1), grid.steering);
		Touch(0, 0, 700, 400);
		Assert.Equal(1, grid.steering.x);
		Touch(0, 0, 700, 100);
		Assert.Equal(1, grid.steering.x);
		Touch(0, 0, 100, 400);
		Assert.Equal(-1, grid.steering.x);
		// Three touches along one row give no steering and no water drop.
		Touch(0, 0, 100, 100, 700, 100, 300, 100);
		Assert.Equal(Vector2.zero, grid.steering);
		Assert.False(grid.dropWater);
	}

	[Fact]
	public void TankRefillsOnlyLowAndNotFull()
	{
		Fly();
		Plane.transform.position = new Vector3(1000, 10, 350);
		Tank.tankLevel = 10;
		Run(50);
		Assert.Equal(10, Tank.tankLevel);
		Plane.transform.position = new Vector3(1000, 4, 350);
		Tank.tankLevel = 100;
		Run(50);
		Assert.Equal(100, Tank.tankLevel);
	}
}
