/*
 * Draws an immediate-mode end-of-level menu with Next Level and Replay buttons that call into the
 * LevelController found on the GameController object. showVictoryMenu requests an ad, freezes time
 * and raises showMenu, which OnGUI checks each frame; hideVictoryMenu reverses this. Next Level is
 * greyed out when the level index is past the array or the player has no fuel left.
 */
using UnityEngine;

public class VictoryMenu : MonoBehaviour {

    public GUISkin menuSkin;

	//Configurable parameters
    int menuWidth;
    int menuHeight;
    int buttonHeight = 40;
    int buttonGap = 10;
    int buttonWidth = 200;
    int upperMargin;
    public bool showMenu;
    
    private LevelController lc;

    int buttonsCount = 2;


    public float menuWidthFactor = 0.8f;
    public float menuHeightFactor = 0.8f;
    public float buttonWidthFactor = 0.6f;
    public float buttonHeightFactor = 0.2f;
    public float cameraRotationSpeed  = 1; 

	// Use this for initialization
	void Start () {
        // Found once in Start; every later method here reads level and levels through this
        // reference.
        lc = GameObject.Find("GameController").GetComponent<LevelController>();
        menuWidth = (int)(Screen.width*menuWidthFactor);
        menuHeight = (int)(Screen.height * menuHeightFactor);
        buttonWidth = (int)(Screen.width * buttonWidthFactor);
        buttonHeight = (int)(Screen.height * buttonHeightFactor);
        
	}
	
	// Update is called once per frame
    void Update()
    {
    }

    void OnGUI(){
        
        GUI.skin = menuSkin;
        
        if (showMenu)
        {
            defineMenu();
        }

       
    }

    void defineMenu()
    {
        
        // Centres the menu group; the button rectangles below are relative to its corner.
        GUI.BeginGroup(new Rect(Screen.width / 2 - menuWidth / 2, (Screen.height - menuHeight) / 2, menuWidth, menuHeight));
        GUI.Box(new Rect(0, 0, menuWidth, menuHeight),string.Empty);
        // GUI.enabled applies to controls drawn after it, so it is reset to true before Replay to
        // keep that button usable after a loss.
        GUI.enabled = isVictory(); 
        if (GUI.Button(new Rect(getButtonStartWidth(), getButtonStartHeight(0), buttonWidth, buttonHeight), "Next Level"))
        {
            lc.startNextLevel();
            hideVictoryMenu();
        }
        GUI.enabled = true;
        if (GUI.Button(new Rect(getButtonStartWidth(), getButtonStartHeight(1), buttonWidth, buttonHeight), "Replay"))
        {
            lc.replayLevel();
            hideVictoryMenu();
        }
        
        GUI.EndGroup();
    }
    //Returns height in pixels for button of specific index in menu group
    int getButtonStartHeight(int buttonIndex)
    {
        return buttonGap + (buttonIndex) * (buttonGap + buttonHeight) + getFirstButtonStart();
        
    }
    //Returns width in pixels for the left side of button(buttons are locates in the center)
    int getButtonStartWidth()
    {
        return (menuWidth - buttonWidth) / 2;
    }
    //Returns height of first button in pixels
    int getFirstButtonStart()
    {
        int containerHeight = (buttonHeight + buttonGap) * buttonsCount - buttonGap;
        return (menuHeight - containerHeight) / 2 + upperMargin;
    }


    public void showVictoryMenu()
    {
        // Returns early when already shown so repeated calls do not request another ad.
        if (showMenu)
        {
            return;
        }
        //interstitial on every fifth level starting with level 3, banner otherwise
        if (lc.level % 5 == 3)
        {
            AppLovin.ShowInterstitial();
        }
        else
        {
            AppLovin.ShowAd();
        }
        // A timeScale of 0 pauses time-scaled gameplay while the menu is up; hideVictoryMenu
        // restores it to 1.
        Time.timeScale = 0;
        showMenu = true;
    }

    public void hideVictoryMenu()
    {
        AppLovin.HideAd();
        new WaitForSeconds(3);
        showMenu = false;
        Time.timeScale = 1;
        
    }


    bool isVictory()
    {
        if (lc.level >= lc.levels.Length)
        {
            return false;
        }   
        WaterDropController plane = (WaterDropController)GameObject.FindGameObjectWithTag("Player").GetComponent("WaterDropController");
        // Zero fuel counts as failure here, whereas LevelController treats only negative fuel as a
        // loss.
        if (plane.fuel <= 0)
        {
            return false;
        }
        return true;
    }

}
