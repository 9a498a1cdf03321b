using UnityEngine;

public class LifeLimiter : MonoBehaviour {

	public float longevity = 1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Seconds left; the object destroys itself at zero or below.
		longevity -= Time.deltaTime;
		if (longevity <= 0) 
		{
			Destroy(this.gameObject);
		}
	}
}
