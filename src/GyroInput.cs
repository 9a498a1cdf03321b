using UnityEngine;

public class GyroInput : InputAbstract {

	public float zeroPointY;
	public float deadZoneX = 0.1f;
	public float deadZoneY = 0.1f;
	Vector3 dir = Vector3.zero;
	
	// Use this for initialization
	void Start () 
	{

		
	}
	
	// Update is called once per frame
	void Update () 
	{
		steering = Vector2.zero;
		dir.x = -Input.acceleration.y;
		// zeroPointY shifts the resting tilt so the way the phone is held counts as neutral.
		dir.z = -Input.acceleration.z - zeroPointY;
		// clamp acceleration vector to the unit sphere
		if (dir.sqrMagnitude > 1)
			dir.Normalize();
		// Steering is reset each frame, so an axis inside its dead zone stays zero.
		if (Mathf.Abs (dir.x) > deadZoneX) 
		{
			steering.x = dir.x;
		}

		if (Mathf.Abs (dir.z) > deadZoneY)
		{
			steering.y = dir.z;
		}

		// Any touch drops water.
		dropWater = Input.touches.Length > 0;

	}


}
