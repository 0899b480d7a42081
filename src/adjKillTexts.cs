/*
 * Sizes this kill-count GUI texture from guiControl's scale values against a 1280 by 480
 * reference, and hides it while the game is paused.
 */
using UnityEngine;

public class adjKillTexts : MonoBehaviour {
	GUITexture texture =null;
	void Start () 
	{
		texture=gameObject.GetComponent<GUITexture>();
		// Runs before the sizing line, which divides screen width by guiControl.ydashval and
		// guiControl.zval.
		guiControl.buttoncalculations(texture.gameObject.guiTexture.pixelInset.width,texture.gameObject.guiTexture.pixelInset.height,1280f,480f);
		texture.pixelInset = new Rect (0, 0,Screen.width  / guiControl.ydashval, Screen.width / guiControl.zval);//1280 480
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(FPSInputController.Gamepause==true)
		{
			gameObject.guiTexture.enabled=false;
		}
		else
		{
			gameObject.guiTexture.enabled=true;
		}
	}
}
