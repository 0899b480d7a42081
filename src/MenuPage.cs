/*
 * Sets up the main menu. It tells gameConfigs.mee the menu page is showing when that instance is
 * set, and counts visits. It sizes the title, play and more-games textures through guiControl,
 * animates them in with staggered iTween delays, and seeds default PlayerPrefs. Each mouse press
 * is then hit-tested against the buttons: play loads UpgradePage, and more-games calls
 * GameConfigs2015.moreGames.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour {
	public static int showedtimes=0;

	private GUITexture menuBg;
	private GUITexture menuBg1;
	private GUITexture title1;
	private GUITexture title2;
	private GUITexture playBtn;
	private GUITexture mGamesBtn;
	private GUITexture google;
	private GUITexture rateUs;
	private GUITexture menupath;
	private GUITexture dummymenu;
	private GUITexture TxtThree;
	private GUITexture bloodTitlePage;
	private Vector3 _settingsPos;
	private Vector3 _Title_Pos;
	// Use this for initialization
	void Start () {
		if(gameConfigs.mee){
			gameConfigs.mee.runActions(gameConfigs.MENU_page);
		}
		// Static, so it counts every Start of this page across scene loads for the life of the
		// app.
		showedtimes++;
		title1 = GameObject.Find("Title_1").guiTexture;
		_Title_Pos=title1.transform.position;
		// guiControl.ydashval and zval are read straight after this call. Each call must therefore
		// stay directly before the inset it feeds.
		guiControl.buttoncalculations(title1.gameObject.guiTexture.pixelInset.width,
		                              title1.gameObject.guiTexture.pixelInset.height,
		                              1280f,
		                              480f);
		title1.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		playBtn=GameObject.Find("PlayBtn").guiTexture;
		// Buttons pass 352 as the last argument where the title passes 480, so their scaled size
		// differs.
		guiControl.buttoncalculations(playBtn.gameObject.guiTexture.pixelInset.width,
		                              playBtn.gameObject.guiTexture.pixelInset.height,
		                              1280f,
		                              352f);
		playBtn.pixelInset = new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		mGamesBtn=GameObject.Find("MGames").guiTexture;
		guiControl.buttoncalculations(mGamesBtn.gameObject.guiTexture.pixelInset.width,
		                              mGamesBtn.gameObject.guiTexture.pixelInset.height,
		                              1280f,
		                              352f);
		mGamesBtn.pixelInset= new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		// Delays stagger the entrance: the title at 0.2 s, play at 0.4 s, more-games at 0.7 s.
		iTween.FadeTo(mGamesBtn.gameObject,iTween.Hash("alpha",0.5,"time",.090,"delay",.7,"easetype",iTween.EaseType.easeInQuad));
		iTween.ScaleTo(mGamesBtn.gameObject,iTween.Hash("x",0,"y",0,"time",0.2,"delay",0.7,"easetype",iTween.EaseType.easeOutBounce));
		iTween.FadeTo(title1.gameObject,iTween.Hash("alpha",0.5,"time",.090,"delay",.2,"easetype",iTween.EaseType.easeInQuad));
		iTween.ScaleTo(title1.gameObject,iTween.Hash("x",0,"y",0,"time",0.2,"delay",0.2,"easetype",iTween.EaseType.easeOutBounce));
		iTween.FadeTo(playBtn.gameObject,iTween.Hash("alpha",0.5,"time",.1,"delay",.4,"easetype",iTween.EaseType.easeInQuad));
		iTween.ScaleTo(playBtn.gameObject,iTween.Hash("x",0,"y",0,"time",0.15,"delay",0.4,"easetype",iTween.EaseType.easeOutBounce));
		// Seeded only when the key is absent, so one mission and one gun are unlocked on first
		// run. Later values are kept.
		if(!PlayerPrefs.HasKey(GameEnums.TotalUnlockedMissions)){
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions,1);
		}
		if(!PlayerPrefs.HasKey(GameEnums.unlockdGuns)){
			PlayerPrefs.SetInt(GameEnums.unlockdGuns,1);
		}
		// Health is reset to 100 on every visit to this page.
		PlayerPrefs.SetFloat(GameEnums.playerHealth,100f);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			MovingControls(Input.mousePosition);
		}
	}
	
	void MovingControls(Vector2 position)
	{
		// The two checks are independent, and only play also requires its object to be active in
		// the hierarchy.
		if(playBtn.GetScreenRect().Contains(position) && playBtn.gameObject.activeInHierarchy){
			Application.LoadLevel("UpgradePage");
		}
		if(mGamesBtn.GetScreenRect().Contains(position)){
			GameConfigs2015.moreGames();
		}
	}
}
