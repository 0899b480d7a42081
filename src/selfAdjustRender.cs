/*
 * Rescales this GUI texture through ScaleController on every scene except UpgradePage, and hides
 * it while the game is paused.
 */
using UnityEngine;

public class selfAdjustRender : MonoBehaviour 
{
	GUITexture healthBar;
	void Start () 
	{
		healthBar=gameObject.GetComponent<GUITexture>();
		if(Application.loadedLevelName!="UpgradePage")
		{
			SetToScaleController(healthBar);
		}
	}
	void Update()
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
	private void SetToScaleController(GUITexture guiObject)
	{
		// The position resets to 0,0; only the current width and height go through the scaling.
		guiObject.pixelInset  = ScaleController.scaledRect (0f, 0f, guiObject.gameObject.guiTexture.pixelInset.width, guiObject.gameObject.guiTexture.pixelInset.height);
	}
}
