/*
 * Runs one level at a time from the levels array. Start finds the tagged player component, reads
 * the saved highest unlocked level and sets the level up. Each frame it advances levelTime, hides
 * the goal label after goalsDisplayTime, checks victory while frameCounter is 0, and treats
 * negative fuel as a loss. Both outcomes open victoryMenu and stop time. startNextLevel and
 * replayLevel rebuild the level through prepareLevel.
 */
using UnityEngine;

public class LevelController : MonoBehaviour {

    public LevelDefinition[] levels;
    public int level;
    public float levelTime;
    public float goalsDisplayTime = 10;
    public UILabel label;
    public GameObject victoryMenu;
    public GameObject pauseMenu;


    public int maxLevel;

    private WaterDropController plane;
	// Use this for initialization
	void Start () {
        
        // This lookup must run before prepareLevel, which writes the level's tank and fuel values
        // into plane.
        plane = (WaterDropController)GameObject.FindGameObjectWithTag("Player").GetComponent("WaterDropController");
        restoreData();
        prepareLevel();
	}


    int frameCounter;
	// Update is called once per frame
	void Update () {
        levelTime += Time.deltaTime;
        if (label.enabled && levelTime > goalsDisplayTime)
        {
            hideGoals();
        }
        if (frameCounter > 30)
        {
            frameCounter = 0;
        }
        if (frameCounter == 0 && isVictory())
        {
            onVictory();
        }
        if (plane.fuel < 0)
        {
            onLose();
        }
	}
  

    public void prepareLevel()
    {
        //water clean
        GameObject[] waters = GameObject.FindGameObjectsWithTag("water");
        foreach (GameObject water in waters)
        {
            Destroy(water);
        }
        //show goals
        showGoals();

        //prepare plane state for new level

        if (levels[level].startWaterLevel >= 0)
        {
            // A negative entry in the level definition means keep the plane's current value;
            // LevelDefinition defaults each of these four to -1.
            plane.tankLevel = levels[level].startWaterLevel;
        }
        if (levels[level].maxWaterLevel >= 0)
        {
            plane.tankSize = levels[level].maxWaterLevel;
        }
        if (levels[level].startFuelLevel >= 0)
        {
            plane.fuel = levels[level].startFuelLevel;
        }
        if (levels[level].maxFuelLevel >= 0)
        {
            plane.maxFuel = levels[level].maxFuelLevel;
        }


        //fires respawning
        foreach (GameObject fire in levels[level].fires)
        {
            // Re-enabling emission relights every fire listed for the level; isVictory reads this
            // same flag to decide whether a fire is still burning.
            fire.transform.FindChild("Particle System").gameObject.GetComponent<ParticleSystem>().enableEmission = true;
        }


        //Plane respanawn
        respawnPlane();
        levelTime = 0;
    }



    /// <summary>
    /// Victory needs the tank at or above getWater and no listed fire emitting; with getWater at
    /// its -1 default any tank level passes.
    /// </summary>
    public bool isVictory()
    {
        //check if has enough water
        if (plane.tankLevel < levels[level].getWater)
        {
            return false;
        }
        //check if all fires are extingushed
        foreach (GameObject fire in levels[level].fires)
        {
            if (fire.transform.FindChild("Particle System").gameObject.GetComponent<ParticleSystem>().enableEmission)
            {
                return false;
            }
        }
        return true;
    }
    void onVictory()
    {
        if (levels.Length > level - 1)
        {
            int newLevel = level + 1;
            // Example: with 5 levels, winning level 4 gives newLevel 5, which the Min clamps back
            // to 4, the last index.
            maxLevel = Mathf.Max(maxLevel, newLevel);
            maxLevel = Mathf.Min(maxLevel, (levels.Length - 1));
            saveData();
        }
        showVictoryMenu();
    }

    void respawnPlane()
    {
        GameObject plane = GameObject.Find("Plane");
        BoundariesController back = plane.GetComponent<BoundariesController>();
        back.respawnPlane();
    }

    public void saveData()
    {
        PlayerPrefs.SetInt("max_lvl", maxLevel);
    }

    public void restoreData()
    {
        maxLevel = PlayerPrefs.GetInt("max_lvl", maxLevel);
    }

    public void showVictoryMenu()
    {
        // Returns early while the menu is already active, so repeated calls from Update do not
        // reset time or request more ads.
        if (victoryMenu.active) return;
        NGUITools.SetActive(victoryMenu, true);
        Time.timeScale = 0;
        // Levels 3, 8, 13 and so on get an interstitial; all others get a banner.
        if (level % 5 == 3)
        {
            AppLovin.ShowInterstitial();
        }
        else
        {
            AppLovin.ShowAd();
        }

    }

    public void startNextLevel()
    {
        if (level < maxLevel)
        {
            level++;
        }
        prepareLevel();
        AppLovin.HideAd();
    }

    public void replayLevel()
    {
        prepareLevel();
        AppLovin.HideAd();
    }


    void showGoals()
    {
        label.enabled = true;
        label.text = levels[level].goals;
    }
    void hideGoals()
    {
        label.text = string.Empty;
        label.enabled = false;
    }

    void onLose()
    {
        showVictoryMenu();
    }


}
