using UnityEngine;

public class fireController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
    
    /// <summary>
    /// Any collider entering the trigger puts the fire out, not only water.
    /// </summary>
    public void OnTriggerEnter (Collider collider) {

        gameObject.transform.FindChild("Particle System").gameObject.GetComponent<ParticleSystem>().enableEmission = false;
    }
}
