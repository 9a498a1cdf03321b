using UnityEngine;

public class OnColision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnTriggerEnter(Collider collider)
	{
		// Any trigger hit respawns the plane; the parent must carry a BoundariesController.
		BoundariesController B = (BoundariesController)this.transform.parent.GetComponent ("BoundariesController");
		B.respawnPlane ();
	}
}
