/*
 * Each frame, moving outside 0 to 2000 on x or z snaps the object to the position and rotation of
 * the object tagged Respawn.
 */
using UnityEngine;

public class BoundariesController : MonoBehaviour {

	public GameObject respawn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		float x = this.transform.position.x;
		float z = this.transform.position.z;
		// Bounds are inclusive: x of exactly 2000 stays, while 2000.1 respawns.
		if (x > 2000 || x < 0 || z > 2000 || z < 0) 
		{
			respawnPlane ();
		}
	}

	public void respawnPlane()
	{
		respawn = GameObject.FindGameObjectWithTag ("Respawn");
		this.transform.position = respawn.transform.position;
		this.transform.rotation = respawn.transform.rotation;
	}
}
