using UnityEngine;

/// <summary>
/// Maps touches on a 4x2 screen grid to steering and water drop, written into the fields it
/// inherits from InputAbstract.
/// </summary>
public class TouchInput : InputAbstract {

    int partWidth;
    int partHeight;
    
    int rows = 2;
    int cols = 4;

	// Use this for initialization
	void Start () {

        partWidth = Screen.width / cols;
        partHeight = Screen.height / rows;
	}
	
	// Update is called once per frame
	void Update () {

        // Off Android the component switches itself off for good, so editor or desktop play needs
        // another input.
        if (Application.platform != RuntimePlatform.Android)
        {
            TouchInput me = (TouchInput)gameObject.GetComponent("TouchInput");
            me.enabled = false;
            return;
        }

        // Vector values are sums of bits, so each check matches one exact set of touched areas; a
        // third finger changes the sum and matches nothing.
        int vector = getTouchVector();

        steering.x = 0;
        steering.y = 0;
        dropWater = false;


        //left
        if (vector == 1 || vector == 16)
        {
            steering.x = -1;
        }

        //right
        if (vector == 8 || vector == 128)
        {
            steering.x = 1;
        }
         //botom 
        if (vector == 144)
        {
            // 144 is the two top corners held together, top-left (16) and top-right (128).
            steering.y = -1;
        }

        //top
        if (vector == 9)
        {
            // 9 is the two bottom corners held together, 1 and 8.
            steering.y = 1;
        }

        //water
        if (vector == 2 || vector == 4 || vector == 32 || vector == 64)
        {
            dropWater = true;
        }
	}

    //returns sum of bits of touched screen areas (4 columns, 2 rows, counted from the bottom left)
    //| 16 32 | 64 128 |
    //
    //| 1   2 | 4    8 |
    int getTouchVector()
    {
        if (Input.touches.Length == 0)
        {
            return 0;
        }
        int resoult = 0;
        foreach (Touch t in Input.touches)
        {
            int area = 0;
            // Row index times cols; touch y grows upward, so row 0 is the bottom.
            area += (int)(t.position.y / partHeight) * cols;
            area += (int)(t.position.x / partWidth);

            // Example: on 800x480 a touch at (650, 300) lands in row 1, col 3, area 7, adding 128.
            resoult += (int)Mathf.Pow(2, area);
        }
        return resoult;
    }
}
