/*
 * Lets the player pick an input scheme: show preloads the switcher's current input, each button
 * changes the pending choice and its instructions text, and OK applies it, hides the panel and
 * restores timeScale to 1.
 */
using UnityEngine;

public class SettingsMenuController : MonoBehaviour {

	private InputAbstract choosenInput;
	public InputAbstract inputTouch;
	public InputAbstract inputSwipe;
	public InputAbstract inputGyro;
	public UILabel instructionsLabel;
	public InputSwitcher switcher;

	public void show()
	{
		choosenInput = switcher.activeInput;
		NGUITools.SetActive(this.gameObject, true); 
		showInstructions ();
	}

	void onTouchClicked()
	{
		// Nothing changes in the switcher until onOkClicked.
		choosenInput = inputTouch;
		showInstructions ();

	}
	
	void onSwipeClicked()
	{
		choosenInput = inputSwipe;
		showInstructions ();
	}
	
	void onGyroClicked()
	{
		choosenInput = inputGyro;
		showInstructions ();
	}

	void showInstructions()
	{
		instructionsLabel.text = choosenInput.instructions;
	}
	void onOkClicked()
	{
		switcher.activeInput = choosenInput;
		NGUITools.SetActive (this.gameObject, false);  
		Time.timeScale = 1;
	}

}
