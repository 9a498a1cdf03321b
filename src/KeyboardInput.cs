/*
 * Reads the arrow keys and space into steering and dropWater on non-Android platforms; on Android
 * it disables the KeyboardInput component on its object.
 */
using UnityEngine;

public class KeyboardInput : InputAbstract {

	// Use this for initialization

	void Start () {
	
	}

	// Update is called once per frame
	void Update () 
	{ if(Application.platform == RuntimePlatform.Android)
		{
			KeyboardInput script;
			script = (KeyboardInput)this.gameObject.GetComponent("KeyboardInput");
			script.enabled=false;
		}
		else
		{
		// Resets first so released keys give zero; when opposite keys are both held, the later
		// check wins (Down over Up, Left over Right).
		dropWater = false;
		steering.x = 0;
		steering.y = 0;

			if(Input.GetKey(KeyCode.UpArrow))
			{
				steering.y = 1;
			}
			if(Input.GetKey(KeyCode.DownArrow))
			{
				steering.y = -1;
			}
			if(Input.GetKey(KeyCode.RightArrow))
			{
				steering.x = 1;
			}
			if(Input.GetKey(KeyCode.LeftArrow))
			{
				steering.x = -1;
			}
			if(Input.GetKey(KeyCode.Space))
			{
				dropWater = true;
			}
		}

	}


}
