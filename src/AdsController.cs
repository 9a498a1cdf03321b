/*
Opis: Kontroluje chowanie i pojawianie się reklam banerowych
*/
using UnityEngine;

public class AdsController : MonoBehaviour {

	private AndroidJavaObject mainActivity;
	// Use this for initialization
	void Start () {

		// The Android plugin's static instance must exist before Start; ads begin hidden.
		AndroidJavaClass plugin = new AndroidJavaClass("pl.com.garrirel.admobunitylugin.AdmobActivity");
		mainActivity = plugin.GetStatic<AndroidJavaObject>("instance");
		turnAdsOff ();    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void turnAdsOn()
	{
		mainActivity.Call ("setAdsOn");
	}

	public void turnAdsOff()
	{
		mainActivity.Call ("setAdsOff");
	}


}
