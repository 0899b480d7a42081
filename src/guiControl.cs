/*
 * Computes a button scaling value in steps, each static method writing one shared static field
 * that later steps read.
 */
using UnityEngine;

public class guiControl : MonoBehaviour {
    /* General Button Variables */
    public static float zval;
    public static float xval;
    public static float xdashval;
    public static float ydashval;
    public static float buttonwidth;
    public static float buttonheight;
    public static float pageres;
    public static float minscreen;

	public static void xfun(float buttonwidth, float buttonheight)
    {
        xval = buttonwidth / buttonheight;
    }
    public static void xdashfun(float buttonwidth, float pageres, float minscreen)
    {
        xdashval = buttonwidth * minscreen / pageres;
    }
    public static void ydashfun(float minscreen, float xdashval)
    {
        ydashval = minscreen / xdashval;
    }
    public static void zfun()
    {
        zval = xval * ydashval;
    }
    /// <summary>
    /// Order matters: ydashfun reads xdashval, and zfun reads xval and ydashval, all set by the
    /// earlier calls. For width 200, height 50, pageres 1000 and minscreen 500, the steps give xval
    /// 4, xdashval 100, ydashval 5 and zval 20.
    /// </summary>
    public static void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
    {
        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        ydashfun(minscreen, xdashval);
        zfun();
    }
	void Start () 
	{
	
	}

	void Update () 
	{

	}
}
