using UnityEngine;

/// <summary>
/// IMGUI pause menu, shown while showMenu is true; BackButton pauses time, and both buttons restore
/// it.
/// </summary>
public class PauseMenu : MonoBehaviour {



	public GUISkin menuSkin;

	//Configurable parameters
    int menuWidth;
    int menuHeight;
    int buttonHeight = 40;
    int buttonGap = 10;
    int buttonWidth = 200;
    int upperMargin;
    public bool showMenu;


    int buttonsCount = 2;


    public float menuWidthFactor = 0.8f;
    public float menuHeightFactor = 0.8f;
    public float buttonWidthFactor = 0.6f;
    public float buttonHeightFactor = 0.2f;
    public float cameraRotationSpeed  = 1; 

	// Use this for initialization
	void Start () {
        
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

        // The skin is set every OnGUI call because GUI.skin only applies to the current draw.
        GUI.skin = menuSkin;

        if (showMenu)
        {
            defineMenu();
        }
    }

    void defineMenu()
    {
        GUI.BeginGroup(new Rect(Screen.width / 2 - menuWidth / 2, (Screen.height - menuHeight) / 2, menuWidth, menuHeight));
        GUI.Box(new Rect(0, 0, menuWidth, menuHeight),string.Empty);
        
        if (GUI.Button(new Rect(getButtonStartWidth(), getButtonStartHeight(0), buttonWidth, buttonHeight), "Resume"))
        {
            // Restores the time scale set to zero by BackButton.
            Time.timeScale = 1;
            showMenu = false;
        }

        if (GUI.Button(new Rect(getButtonStartWidth(), getButtonStartHeight(1), buttonWidth, buttonHeight), "Quit"))
        {
            // Time is resumed before loading, since timeScale carries over between scenes.
            Time.timeScale = 1;
            showMenu = false;
            Application.LoadLevel("Menu Sceme");
        }
        
        GUI.EndGroup();
    }
    //Returns height in pixels for button of specific index in menu group
    int getButtonStartHeight(int buttonIndex)
    {
        // Each button sits one gap plus one button height below the previous one, starting from
        // the centered block.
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
        // upperMargin is never assigned, so it stays 0.
        return (menuHeight - containerHeight) / 2 + upperMargin;
    }
}
