/*
 * Drives the in-game pause panel. Start finds four button textures by object name and sizes them
 * from screen width. Update passes the pointer position to MovingControls, which hit-tests it
 * against the close, home and restart buttons. Each action runs only while
 * FPSInputController.Gamepause is set, puts Time.timeScale back to 1 and clears that flag, then
 * either hides the panel, loads the menu or reloads the level.
 */
using System;
using UnityEngine;
public class Pause : MonoBehaviour 
{	
	GUITexture pHomeBtn;
	GUITexture pSoundBtn;
	GUITexture pRestBtn;
	GUITexture pCloseBtn;
	void Start()
	{	
		pHomeBtn=GameObject.Find("PHomeBtn").guiTexture;
		// Heights are also taken from screen width, so each button keeps its shape on any screen;
		// e.g. width 960 gives 120 by about 101.
		pHomeBtn.pixelInset=new Rect(0,0,Screen.width/8,Screen.width/9.5f);
		pSoundBtn=GameObject.Find("PSoundBtn").guiTexture;
		pSoundBtn.pixelInset=new Rect(0,0,Screen.width/8.5f,Screen.width/9.2f);
		pRestBtn=GameObject.Find("PRestBtn").guiTexture;
		pRestBtn.pixelInset=new Rect(0,0,Screen.width/8,Screen.width/10);
		pCloseBtn=GameObject.Find("PCloseBtn").guiTexture;
		pCloseBtn.pixelInset=new Rect(0,0,Screen.width/8,Screen.width/8);
	}
	void MovingControls(Vector2 position) 
	{				
		if(pCloseBtn.GetScreenRect().Contains(position)&&FPSInputController.Gamepause)
		{
			print("pause page ....."+Time.timeScale);
			print("pause page>>>.");
			Time.timeScale=1f;
			FPSInputController.Gamepause=false;
			FPSInputController.pPage.gameObject.SetActive(false);
		}
		if(pHomeBtn.GetScreenRect().Contains(position)&&FPSInputController.Gamepause)
		{
			Time.timeScale=1;
			FPSInputController.Gamepause=false;
			Application.LoadLevel("MenuPage");
		}
		// Restart reloads the level through the Loading scene; it uses CivilianStatus.currentlevel,
		// e.g. 3 gives "level3".
		if(pRestBtn.GetScreenRect().Contains(position)&&FPSInputController.Gamepause)
		{
			Time.timeScale=1;
			FPSInputController.Gamepause=false;
			Loading.levelName="level"+CivilianStatus.currentlevel;
			Application.LoadLevel("Loading");
		}
	}
	void Update()
	{
		// GetMouseButton is true on every frame the button is held, so a held press keeps
		// hit-testing.
		if(Input.GetMouseButton(0))
		{
			MovingControls(Input.mousePosition);
		}
	}
}
