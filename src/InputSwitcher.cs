using UnityEngine;

public class InputSwitcher : MonoBehaviour {

	public InputAbstract[] availableInputs;
	public InputAbstract activeInput;
	public InputAbstract windowsInput;

	// Use this for initialization
	void Start () 
	{

		// Non-Android builds use windowsInput; Android starts with the first listed input.
		if(Application.platform != RuntimePlatform.Android)
		{
			activeInput = windowsInput;
		}
		else
		{
			activeInput = availableInputs[0];
		}

	}

	// Update is called once per frame
	void Update () 
	{
		
	}
}
