/*
 * Maps a one-finger drag to full-strength steering and two or more fingers to dropping water;
 * lifting all fingers clears both.
 */
using UnityEngine;

public class InputSwipe : InputAbstract {

	public float deadZoneX = 1.0f;
	public float deadZoneY = 1.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.touches.Length != 0)

		{
			if(Input.touches.Length == 1)
			{
				float deltaX = Input.GetTouch (0).deltaPosition.x;
				float deltaY = Input.GetTouch (0).deltaPosition.y;
				
				// Below the dead zone the previous steering value is kept, not reset.
				if (Mathf.Abs(deltaX) > deadZoneX) 
				{
					if(deltaX>0)
						steering.x = 1;
					else
						steering.x = -1;
				}
				
				if (Mathf.Abs(deltaY) > deadZoneY)
				{
					// Vertical is inverted: dragging up (positive delta) gives -1.
					if(deltaY>0)
						steering.y = -1;
					else
						steering.y = 1;
				}
				
			}
			else
			{
				dropWater = true;
			}
		}

		else
		{
			dropWater = false;
			steering.x = 0;
			steering.y = 0;
		}
	}
}
