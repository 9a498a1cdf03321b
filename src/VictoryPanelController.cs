/*
 * Handles the NGUI victory panel's replay and next-level actions: each asks LevelController to
 * prepare a level, then restores time and hides this panel.
 */
using UnityEngine;

public class VictoryPanelController : MonoBehaviour {

    public LevelController lc;

	// Use this for initialization
	void Start () {
	
	}
	

    void onReplay()
    {
        lc.replayLevel();
        hideVictoryMenu();
    }

    void onNextLevel()
    {
        lc.startNextLevel();
        hideVictoryMenu();
    }


    void hideVictoryMenu()
    {
        Time.timeScale = 1;
        NGUITools.SetActive(gameObject, false);
    }

}
