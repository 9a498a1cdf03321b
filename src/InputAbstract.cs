/*
 * Shared fields each input scheme fills: steering axes, drop flag and instruction text.
 */
using UnityEngine;

public class InputAbstract : MonoBehaviour {

	public Vector2 steering;
	public bool dropWater;
	public string instructions;

}
