/*
 * Pauses the game by showing this menu and setting timeScale to 0; resume, quit and settings hide
 * it, and resume and quit restore timeScale to 1.
 */
using UnityEngine;

public class PauseMenuController : MonoBehaviour {

	public SettingsMenuController settingsMenu;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void onResume()
	{
		NGUITools.SetActive(this.gameObject,false);
		Time.timeScale = 1;
	}
	void onQuit()
	{
		Time.timeScale = 1;
		NGUITools.SetActive(this.gameObject,false);
		Application.LoadLevel("Menu Sceme");
	}
	public void showMenu()
	{
		// Already paused, so a second call is ignored.
		if (Time.timeScale == 0) 
		{
			return;
		}
		NGUITools.SetActive (this.gameObject, true);
		Time.timeScale = 0.00f;
	}
	void onSettings()
	{
		NGUITools.SetActive (this.gameObject, false); 
		settingsMenu.show ();

	}

}
