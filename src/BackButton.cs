using UnityEngine;

public class BackButton : MonoBehaviour {


    public PauseMenuController pauseMenu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Android's back key reports as Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseMenu.showMenu();
            // PauseMenuController is expected to set the time scale back when it resumes.
            Time.timeScale = 0;
        }
	
	}
}
