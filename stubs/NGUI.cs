// Stand-in for the NGUI menu library: the two members the scripts use.
using UnityEngine;

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state) { go.active = state; }
}

public class UILabel : MonoBehaviour
{
	public string text;
}
