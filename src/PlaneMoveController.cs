/*
Opis: Skrypt odpowiadający ze kontrolę nad samolotem - ruch, sterowanie, itp.
Powiązane pliki:
InputSwitcher.cs  - skąd skrypt bierze dane o wsadzie
CameraController.cs - wykorzystuje dane z obecnego skryptu, aby odpowiednio przesuwał kamerę
*/
using UnityEngine;

public class PlaneMoveController : MonoBehaviour {

	public InputSwitcher inputController;

	//kontrola nad sterowaniem - diody
	public bool isCollided = false;
	//prędkość poruszania się samolotu - idealnie jest, gdy nie przekracza 10
	public float speed  = 10;
	//ograniczenia przechyłu samolotu (w poziomie i pionie)
	public float downRotationLimit = 30;
	public float upRotationLimit = -30;
	//szybkość podnoszenia/opadania samolotu
	public float xRotationSpeed = 10;
	//szybkość rotacji w lewo/prawo
	public float zRotationSpeed = 180;
	//jak dużo samolot ulega autorotacji
	public float selfRotationFactor = 50;
	//potrzebne do powrotów do stanów bazowych
	public float yZero = 0.5f;
	public float xZero;
	public float yDeadZone = 0.1f;
	public float xDeadZone = 0.1f;
	//skalowanie skutków autostabilizacji (0 - pełna stabilizacja, 1 - brak stabilizacji)
	public float stabilityFactorRotation = 0.3f;
	public float stabilityFactorPitch = 0.3f;
	//skalowanie skutków wpływu prędkości na pochył poziomy
	public float pitchSpeedFactor = 10;
	// Use this for initialization
	void Start () {
		// The screen never dims during play, as tilt steering can go long without touches.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	// Update is called once per frame
	void Update () 
	{
		//Ruch przez ciągłe przemieszczanie (Transform.position)
		this.transform.position += this.transform.forward * speed * Time.deltaTime;

		// Only the sign of steering counts; turn rates are fixed degrees per second.
		if (inputController.activeInput.steering.y > 0)
		{
			this.transform.Rotate(Vector3.right * xRotationSpeed * Time.deltaTime);  
		}

		if (inputController.activeInput.steering.y < 0)
		{
			this.transform.Rotate(Vector3.left * xRotationSpeed * Time.deltaTime);
		}

		if (inputController.activeInput.steering.x > 0)
		{
			this.transform.Rotate(Vector3.back * zRotationSpeed * Time.deltaTime);
		}

		if (inputController.activeInput.steering.x < 0)
		{
			this.transform.Rotate(Vector3.forward * zRotationSpeed * Time.deltaTime);
		}

		// Roll feeds yaw: a banked plane turns without input, at sin(roll) × selfRotationFactor
		// degrees per second, so 90° roll gives the full factor.
		float ang = ((this.transform.rotation.eulerAngles.z) / 180.0f) * Mathf.PI;

		this.transform.Rotate(Vector3.down, Mathf.Sin(ang)*selfRotationFactor*Time.deltaTime);
		// Runs after the input turns, so it corrects this frame's attitude.
		stabilizePlane ();
		
	}

	public void OnGUI()
	{
	}

	/// <summary>
	/// Counts fire-tagged objects still emitting; each must have a child named "Particle System".
	/// </summary>
	private int countFires()
	{
		GameObject[] targets;
		targets = GameObject.FindGameObjectsWithTag("fire");
		int counter = 0;
		
		foreach(GameObject target in targets)
		{
			if(target.transform.FindChild("Particle System").gameObject.GetComponent<ParticleSystem>().enableEmission == true)
			counter ++;
		}
		return counter;
	}



	/// <summary>
	/// Pulls roll and pitch back toward level at a rate set by the sine of the angle: nothing when
	/// level, most at 90°. The stability factors scale this.
	/// </summary>
	private void stabilizePlane()
	{
		float angleZ = Mathf.Sin (((this.transform.rotation.eulerAngles.z) / 180.0f) * Mathf.PI);
		this.transform.Rotate(Vector3.back * zRotationSpeed * Time.deltaTime * stabilityFactorRotation*angleZ );
		float angleX = Mathf.Sin (((this.transform.rotation.eulerAngles.x) / 180.0f) * Mathf.PI);
		this.transform.Rotate(Vector3.left * xRotationSpeed * Time.deltaTime * stabilityFactorPitch*angleX);
	}


	
}
