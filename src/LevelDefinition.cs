using UnityEngine;

/// <summary>
/// Per-level setup. Fields left at -1 keep the plane's values from before.
/// </summary>
public class LevelDefinition : MonoBehaviour {

    //list of all fires on scene
    public GameObject[] fires;
    //list of fires that should be shuted off
    public GameObject[] flamesTosuppress;
    //tank size
    public float maxWaterLevel = -1;
    //water on start
    public float startWaterLevel = -1;
    //max plane fuel
    public float maxFuelLevel = -1;
    //fuel on start
    public float startFuelLevel = -1;
    //textual goal for this level
    public string goals = "No goals defined";
    //minimal criteria for victory aboud water amount
    public float getWater = -1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
