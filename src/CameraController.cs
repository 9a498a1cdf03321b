/*
 * Sways the camera sideways and up or down within its parent as the parent rolls and pitches,
 * around the local x and y it started at.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
	GameObject target;
	public float horizontalSwing = 0.1f;
	public float verticalSwing = 0.1f;
	float startY;
	float startX;

	// Use this for initialization
	void Start ()
	{
		target = gameObject.transform.parent.gameObject;
		startY = transform.localPosition.y;
		startX = transform.localPosition.x;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Converts degrees to radians, then takes the sine: a 30° roll with swing 0.1 shifts x by
		// 0.05, and a 180° roll returns it to zero.
		float cameraX = Mathf.Sin (((target.transform.rotation.eulerAngles.z) / 180.0f) * Mathf.PI) * horizontalSwing;
		transform.localPosition = new Vector3 (cameraX + startX, transform.localPosition.y, transform.localPosition.z);
		float cameraY = Mathf.Sin (((target.transform.rotation.eulerAngles.x) / 180.0f) * Mathf.PI) * verticalSwing;
		transform.localPosition = new Vector3 (transform.localPosition.x, cameraY + startY, transform.localPosition.z);
	}
}
