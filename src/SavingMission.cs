/*
 * Shows a full-screen mission briefing with one start button; a press inside it sets
 * Loading.levelName from the inspector value levelNum, e.g. 4 gives "level4", and loads the
 * Loading scene.
 */
using UnityEngine;
public class SavingMission : MonoBehaviour 
{
	GUITexture aMission;
	GUITexture sMissionBtn;
	public int levelNum;
	void Start () 
	{
		aMission=GameObject.Find("AMissionBg").guiTexture;
		aMission.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		sMissionBtn=GameObject.Find("SMissionBtn").guiTexture;
		sMissionBtn.pixelInset=new Rect(0,0,Screen.width/5.5f,Screen.width/13.5f);
	}
	// Update is called once per frame
	void Update () 
	{
		// GetMouseButtonDown is true only on the frame of the press.
		if(Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
	}
	void MovingControls(Vector2 position) 
	{				
		if(sMissionBtn.GetScreenRect().Contains(position))
		{
			Loading.levelName="level"+levelNum;
			Application.LoadLevel("Loading");
		}
	}
}
