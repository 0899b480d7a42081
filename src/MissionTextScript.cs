/*
 * Shows the mission briefing at scene start. Start sizes the text, its background and the StartBtn
 * GUITexture, then freezes play with timeScale 0 and FPSInputController.Gamepause. A mouse press
 * inside the start button unfreezes time and clears the pause flag. It also records in PlayerPrefs
 * that the text was shown and deactivates all three objects.
 */
using UnityEngine;

public class MissionTextScript : MonoBehaviour {


	GUITexture missionText;

	GUITexture startBtn;

    public GameObject missionTextBg;
	GUITexture missionTextBgTexture;
	// Use this for initialization
	void Start () {

		
		missionText = gameObject.GetComponent<GUITexture>();
		// Each Rect reads guiControl.ydashval and zval as left by the buttoncalculations call just
		// before it. Both the width and the height are derived from Screen.width.
		guiControl.buttoncalculations(missionText.gameObject.guiTexture.pixelInset.width,missionText.gameObject.guiTexture.pixelInset.height,1280,480);	
		missionText.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
        missionTextBgTexture = missionTextBg.GetComponent<GUITexture>();
		guiControl.buttoncalculations(missionTextBgTexture.gameObject.guiTexture.pixelInset.width,missionTextBgTexture.gameObject.guiTexture.pixelInset.height,1280,480);	
		missionTextBgTexture.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
	

		startBtn = GameObject.Find("StartBtn").GetComponent<GUITexture>(); 
		guiControl.buttoncalculations(startBtn.gameObject.guiTexture.pixelInset.width,startBtn.gameObject.guiTexture.pixelInset.height,1280,480);	
		startBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		Time.timeScale = 0;
		FPSInputController.Gamepause = true;

	}
	
	// Update is called once per frame
	void Update () {
		// Update and mouse input still run at timeScale 0, so the button works while play is
		// frozen.
		if(Input.GetMouseButtonDown(0))
			MovingControls(Input.mousePosition);

	}
	
	void MovingControls(Vector3 pos)
	{
	
		if(startBtn.GetScreenRect().Contains(pos))
		{
			Time.timeScale = 1;
			
			FPSInputController.Gamepause = false;

			PlayerPrefs.SetInt(GameEnums.isMissionTextShown,1);
			startBtn.gameObject.SetActive(false);
			missionTextBg.gameObject.SetActive(false);
			// Deactivating this object also stops its Update, so the button is handled only once.
			gameObject.SetActive(false);
			

		}
	}
}
