/*
 * Shows the first additional camera for introTime seconds, then turns on the main camera, turns
 * off every additional camera, opens the pause menu and disables itself so the switch runs once.
 */
using UnityEngine;

public class CameraSwitcher : MonoBehaviour {

	public Camera[] additionalCameras;
	public Camera mainCamera;
	public float switchInterval;
	public int cameraIndex;
	public float introTime = 3.0f;
	public PauseMenuController pauseController;
	// Use this for initialization
	void Start () {
		mainCamera.gameObject.active = false;
		// Requires at least one entry in additionalCameras.
		additionalCameras [0].gameObject.active = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		introTime -= Time.deltaTime;
		if (introTime <= 0) 
		{
			mainCamera.gameObject.active = true;
			for (int i=0; i<additionalCameras.Length; i++) 
			{
				additionalCameras [i].gameObject.active = false;  
			}

			mainCamera.gameObject.active = true;
			pauseController.showMenu();
			this.enabled = false;

			
		} 

	}
}
