/*
 * Shows a loading screen. On start it sizes the menuBg texture from guiControl's scaling values
 * and animates it in with iTween. Each frame it polls how much of the level named by levelName has
 * streamed, and once that reaches 1 it waits two seconds and loads that level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Loading : MonoBehaviour {
	public static int getLevelName;
	/// <summary>
	/// Static, so the value lasts across scene loads for the life of the app; it defaults to
	/// "Loading".
	/// </summary>
	public static string levelName = "Loading";

	private GUITexture bgtexture;

	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private GUITexture loadingtext;
	private GUITexture title;
	private GUITexture TxtThree;
	private GUITexture backBtn;
	private GUITexture homeBtn;
	private GUITexture continueBtn;
	private GUITexture moregameBtn;
	private GUITexture bloodTitlePage;
	private GUITexture menuBg;
	private GUITexture menuScreenButtonStrip;
	private GUITexture downStrip;
	float min;
	
	private float angle = 10;
	private Vector2 deltaPivot = Vector2.zero;
	private Vector3  _homePos = new Vector3(0f, 0.9f, 6f);
	private Vector3  _backPos = new Vector3(0f, 0f, 5f);
	private Vector3  _moreGamesPos = new Vector3(0.865f, 0.91f, 10f);
	private Vector3 _continuePos=new Vector3(0.82f,0f,5f);
	private Vector3 _wheelPos=new Vector3(0.4f,1.2f,6f);
	
	   // Use this for initialization
	void Start () {
		
		menuBg=GameObject.Find("menuBg").guiTexture;
		guiControl.buttoncalculations(menuBg.gameObject.guiTexture.pixelInset.width,
		                              menuBg.gameObject.guiTexture.pixelInset.height,
		                              1280f,
		                              480f);
		// The inset reads guiControl.ydashval and zval right after the call above, so that call
		// must stay directly before this line.
		menuBg.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		iTween.FadeTo(menuBg.gameObject,iTween.Hash("alpha",1,"time",.8f,"delay",.1,"easetype",iTween.EaseType.easeOutQuint));
		iTween.ScaleTo(menuBg.gameObject,iTween.Hash("x",0,"y",0,"time",.8f,"delay",0.1,"easetype",iTween.EaseType.easeOutQuint));
		
	}
	
		  // Update is called once per frame
	void Update () {
		// Adds 100 per second whatever the frame rate, e.g. about 1.67 per frame at 60 fps.
		angle += 100 * Time.deltaTime;
		float per = Application.GetStreamProgressForLevel(levelName);
		
		// Progress runs from 0 to 1. So min goes 0 to 1 on the first frame and reaches 2 only once
		// progress is exactly 1.
		if (min <= per) { 
			min++; }
		// Checked every frame, so each frame that sees full progress starts its own wait
		// coroutine.
		if(Application.GetStreamProgressForLevel(levelName)==1){
			StartCoroutine(wait());
		}
		if(Input.GetMouseButtonDown(0)){
			MovingControls(Input.mousePosition);
		}
	}
	
	void MovingControls(Vector2 position)
	{
		
	}
	
	void OnGUI()
	{
		Matrix4x4 prevMatrix = GUI.matrix;
		GUI.matrix=prevMatrix;
		
	}
	
	IEnumerator wait(){
		yield return new WaitForSeconds(2f);
		Application.LoadLevel(levelName);
	}
}
