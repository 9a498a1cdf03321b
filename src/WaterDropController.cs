using UnityEngine;

public class WaterDropController : MonoBehaviour {

	public GameObject waterDropPrefab;
	public ParticleSystem particle;
	private Vector3 terrainSize;
	private Vector2 textureSize;
	private float timeToDrop;
	private int leftSide;
	public IndicatorController heightGauge;
	public IndicatorController waterGauge;
	public IndicatorController fuelGauge;
	public InputSwitcher input;
	public float tankSize = 100;
	public float tankLevel = 100;
	public float waterTakeSpeed = 2;
	public float waterTakeHeightLimit = 5;
	public float dropPeriod = 0.1f;
	public float fuel = 300;
	public float maxFuel = 300;
	// Use this for initialization
	void Start () {


		

		terrainSize = Terrain.activeTerrain.terrainData.size;
		textureSize = new Vector2 (Terrain.activeTerrain.terrainData.alphamapWidth, Terrain.activeTerrain.terrainData.alphamapHeight);
	
	}
	
	// Update is called once per frame
	void Update () {

		// Emission follows the drop input each frame and is forced off below when the tank runs
		// dry.
		particle.enableEmission = input.activeInput.dropWater;
		// Fuel drains one unit per second regardless of input; 300 lasts five minutes.
		fuel -= Time.deltaTime;


		if (particle.enableEmission) 
		{
			// One unit per second, so a full 100-unit tank lasts 100 seconds of dropping.
			tankLevel -= 1 * Time.deltaTime;
		}

		if(tankLevel <= 0)
		{
			particle.enableEmission = false;
			tankLevel = 0;
		}

		// Refills only below the height limit, when not full, and over ground whose layer 2 weight
		// is above half.
		if (this.gameObject.transform.position.y < waterTakeHeightLimit && tankSize > tankLevel) 
		{
			if(isWaterBelow(2) > 0.5f)
			tankLevel += waterTakeSpeed*Time.deltaTime;
		}


		timeToDrop -= Time.deltaTime;
		if (particle.enableEmission && timeToDrop <= 0) 
		{
			// One drop every dropPeriod seconds while emitting, spawned two units behind the plane.
			Instantiate(waterDropPrefab, transform.position - transform.forward*2, Quaternion.identity);
			timeToDrop = dropPeriod;


		}

		// Height above the terrain under the plane, not world height.
		heightGauge.actualValue = transform.position.y - Terrain.activeTerrain.SampleHeight (transform.position);
		// Gauges show whole percent; e.g. 150 of 300 fuel shows 50.
		waterGauge.actualValue = (int)(tankLevel/tankSize*100);
		fuelGauge.actualValue = (int)(fuel/maxFuel*100);

	}

	/// <summary>
	/// Returns the 0..1 alphamap weight of a layer under the plane. World x,z, taken from the
	/// terrain's corner, map to the nearest cell, kept on the map: x 1000 on a 2000-wide terrain
	/// with a 512-wide map gives cell 256.
	/// </summary>
	float isWaterBelow(int textureIndex)
	{
		//odczyt teksury w miejscu zetkniecia z powierzchnią
		Vector3 terrainPosition = Terrain.activeTerrain.transform.position;
		int mapSampleLocationX = Mathf.Clamp((int)((this.gameObject.transform.position.x - terrainPosition.x) / terrainSize.x * textureSize.x + .5f), 0, (int)textureSize.x - 1);
		int mapSampleLocationZ = Mathf.Clamp((int)((this.gameObject.transform.position.z - terrainPosition.z) / terrainSize.z * textureSize.y + .5f), 0, (int)textureSize.y - 1);
		float[,,] map = Terrain.activeTerrain.terrainData.GetAlphamaps ( mapSampleLocationX, mapSampleLocationZ, 1, 1 );
		return map [0,0, textureIndex];
	}


}
