/*
 * Handles the main menu's play and exit actions; play hides this menu, shows splashPanel and loads
 * the Runda_1 scene.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {

    public GameObject splashPanel;

    void onPlay()
    {
        showSplash();
        Application.LoadLevel("Runda_1");
    }

    void onExit()
    {
        Application.Quit();
    }


    void showSplash()
    {
        NGUITools.SetActive(gameObject, false);
        NGUITools.SetActive(splashPanel, true);
    }

}
