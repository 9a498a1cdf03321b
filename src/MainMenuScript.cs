/*
 * Lays out an immediate-mode GUI menu with two centred buttons that start the Runda_1 scene or
 * quit. Start scales menu and button sizes from the screen size, and defineMenu places each button
 * through the three layout helpers. showMenu gates drawing of both the menu and the full-screen
 * instructions texture.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {

	public GUISkin menuSkin;

	//Configurable parameters
    int menuWidth;
    int menuHeight;
    int buttonHeight = 40;
    int buttonGap = 10;
    int buttonWidth = 200;
    int upperMargin;
    public Texture instructionsTexture;


    int buttonsCount = 2;


    public float menuWidthFactor = 0.8f;
    public float menuHeightFactor = 0.8f;
    public float buttonWidthFactor = 0.6f;
    public float buttonHeightFactor = 0.2f;
    public float cameraRotationSpeed  = 5; 


    bool showMenu = true;


	// Use this for initialization
	void Start () {
        
        // Sizes are taken from the screen once, so later resolution changes are not picked up;
        // these overwrite the 40 and 200 pixel defaults.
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
       
    }

    void defineMenu()
    {
        if (!showMenu) {
            return;
        }
        GUI.BeginGroup(new Rect(Screen.width / 2 - menuWidth / 2, (Screen.height - menuHeight) / 2, menuWidth, menuHeight));
        GUI.Box(new Rect(0, 0, menuWidth, menuHeight),string.Empty);
        
        if (GUI.Button(new Rect(getButtonStartWidth(), getButtonStartHeight(0), buttonWidth, buttonHeight), "Start game"))
        {
            // showMenu is cleared first because showInstructions draws only when it is false.
            showMenu = false;//hide me
            showInstructions();
            Application.LoadLevel("Runda_1");
        }

        if (GUI.Button(new Rect(getButtonStartWidth(), getButtonStartHeight(1), buttonWidth, buttonHeight), "Quit"))
        {
            Application.Quit();
        }
        
        GUI.EndGroup();
    }
    //Returns height in pixels for button of specific index in menu group
    int getButtonStartHeight(int buttonIndex)
    {
        // Example: buttonGap 10, buttonHeight 40 and a first start of 100 give 110 for index 0 and
        // 160 for index 1.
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
        // The stack height is buttonsCount heights plus the gaps between them; for two 40-pixel
        // buttons with gap 10 that is 90, centred vertically and then shifted by upperMargin.
        int containerHeight = (buttonHeight + buttonGap) * buttonsCount - buttonGap;
        return (menuHeight - containerHeight) / 2 + upperMargin;
    }


    void showInstructions()
    {
        if (showMenu)
        {
            return;
        }
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), instructionsTexture);
    }

    void quitGame()
    {
        Application.Quit();
    }


    void startGame()
    {
        Application.LoadLevel("Runda_1");
    }



}
