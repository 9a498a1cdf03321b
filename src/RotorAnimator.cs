using UnityEngine;

public class RotorAnimator : MonoBehaviour {

	public float angleSpeed = 10.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about local up at angleSpeed degrees per second, whatever the frame rate.
		this.gameObject.transform.Rotate (Vector3.up * Time.deltaTime * angleSpeed);
	}
}
