using UnityEngine;

/// <summary>
/// Debug display: only the last touch in the loop ends up in the text.
/// </summary>
public class TouchInputTest : MonoBehaviour {

    public GUIText gui;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
        for (int i = 0; i < Input.touches.Length; i++)
        {
            Touch t = Input.touches[i];
            gui.text = "X: " + t.position.x + "Y: " + t.position.y + "screen size " + Screen.width + "x" + Screen.height;
        }
	}
}
