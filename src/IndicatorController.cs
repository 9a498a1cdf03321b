using UnityEngine;

/// <summary>
/// Draws a vertical gauge with a marker that moves from bottom (minValue) to top (maxValue).
/// </summary>
public class IndicatorController : MonoBehaviour {

    public Texture scaleTexture;
    public Texture indicatorTexture;
    public float maxValue = 200;
    public float minValue = 0;
    public float actualValue = 50;
    public float scaleOffset = 20;

    public bool attachToRight;

    public Vector2 upperCorner;
    public Vector2 size; 

	// Use this for initialization
	void Start () {

        if (attachToRight)
        {

            // With attachToRight, upperCorner.x is read as a distance from the right screen edge;
            // applied once in Start.
            upperCorner.x = Screen.width - upperCorner.x;
        }
	   
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnGUI(){


        GUI.DrawTexture(new Rect(upperCorner.x + scaleOffset, upperCorner.y, size.x, size.y), scaleTexture);

        //outher than maxValue value is not presented
        float startVal = Mathf.Min(actualValue, maxValue);
        //percent value of ratio (0f;1f)
        float percentRatio = startVal / (maxValue - minValue);
        //Y axis of ratio 0 is located at lowest position and 1 is located at uper =(0;size.y in pixels)
        float indicatorOriginPosition = upperCorner.y + size.y - indicatorTexture.height / 2;
        //where is indicator located by Y axis
        float indicatorPosition = indicatorOriginPosition - percentRatio * size.y;
        //drawing indicator
        GUI.DrawTexture(new Rect(
            upperCorner.x,
            indicatorPosition,
            indicatorTexture.width,
            indicatorTexture.height
            )
            ,
            indicatorTexture);
	}
}
