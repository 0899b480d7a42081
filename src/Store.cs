/*
 * Lays out and animates the store screen. Start finds each GUI texture by object name and sizes it
 * in pixels from screen width, with the background filling the screen. It then has iTween fade and
 * scale the two backgrounds and slide each button to a preset position, with staggered delays so
 * the pieces arrive in sequence.
 */
using UnityEngine;

public class Store : MonoBehaviour 
{
	GUITexture backBtn;
	GUITexture homeBtn;
	GUITexture lUnlockBtn;
	GUITexture lUnlockBuyBtn;
	GUITexture moregameBtn;
	GUITexture NAdsBtn;
	GUITexture NAdsBuyBtn;
	GUITexture soundBtn;
	GUITexture storeBg;
	GUITexture title;
	GUITexture boardBg;
	
	/// <summary>
	/// Targets are viewport units from the bottom-left; for GUI textures z only sets draw order, so
	/// buy buttons at 7 draw over their cards at 6.
	/// </summary>
	Vector3 _menuPos=new Vector3(0f,0f,1f);
	Vector3 _titlePos=new Vector3(0.37f,0.80f,1f);
	/// <summary>
	/// Each buy button sits 0.06 below its card and about 0.03 to the right, e.g. 0.27 to 0.3.
	/// </summary>
	Vector3 _noAdsPos =new Vector3(0.27f,0.22f,6f);
	Vector3 _uLockPos =new Vector3(0.495f,0.22f,6f);
	Vector3 _noAdsBuyPos =new Vector3(0.3f,0.16f,7f);
	Vector3 _uLockBuyPos =new Vector3(0.522f,0.16f,7f);
	Vector3 _homePos=new Vector3(0.75f,0.78f,4f);
	Vector3 _soundPos =new Vector3(0.65f,0.78f,4f);
	Vector3 _morePos =new Vector3(0.86f,0.78f,4f);
	Vector3 _backPos =new Vector3(0f,0.82f,4f);
	 bool onTimeclick=false;
	
	
	void Start()
	{
		// GameObject.Find returns null for a missing or inactive object, and the .guiTexture
		// access on the same line then throws.
		storeBg=GameObject.Find("StoreBg").guiTexture;
		storeBg.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		title=GameObject.Find("Title").guiTexture;
		// Divisors without f are integer divisions, so at width 1280 the title is about 366 by
		// 142, not 142.2.
		title.pixelInset=new Rect(0,0,Screen.width/3.5f,Screen.width/9);
		backBtn=GameObject.Find("BackBtn").guiTexture;
		backBtn.pixelInset=new Rect(0,0,Screen.width/6,Screen.width/11);
		homeBtn=GameObject.Find("HomeBtn").guiTexture;
		homeBtn.pixelInset=new Rect(0,0,Screen.width/9.5f,Screen.width/10);
		lUnlockBtn=GameObject.Find("LUnlockBtn").guiTexture;
		lUnlockBtn.pixelInset=new Rect(0,0,Screen.width/4.5f,Screen.width/3.2f);
		lUnlockBuyBtn=GameObject.Find("LUnlockBuyBtn").guiTexture;
		lUnlockBuyBtn.pixelInset=new Rect(0,0,Screen.width/6,Screen.width/14);
		moregameBtn=GameObject.Find("MoreGameBtn").guiTexture;
		moregameBtn.pixelInset=new Rect(0,0,Screen.width/10,Screen.width/10);
		NAdsBtn=GameObject.Find("NoAdsBtn").guiTexture;
		NAdsBtn.pixelInset=new Rect(0,0,Screen.width/4.5f,Screen.width/3.2f);
		NAdsBuyBtn=GameObject.Find("NoAdsBuyBtn").guiTexture;
		NAdsBuyBtn.pixelInset=new Rect(0,0,Screen.width/6,Screen.width/14);
		soundBtn=GameObject.Find("SoundBtn").guiTexture;
		soundBtn.pixelInset=new Rect(0,0,Screen.width/10,Screen.width/10);

		boardBg=GameObject.Find("BoardBg").guiTexture;
		// Half the screen width wide and a third high, both integer divisions.
		boardBg.pixelInset=new Rect(0f,0f,Screen.width/2,Screen.width/3);
		// Both backgrounds fade and scale after 0.1 s over 0.8 s; scaling the transform to 0
		// leaves the pixel inset alone to set the drawn size.
		iTween.FadeTo(storeBg.gameObject,iTween.Hash("alpha",1,"time",0.8f,"delay",0.1,"easetype","easeOutQuint"));
		iTween.ScaleTo(storeBg.gameObject,iTween.Hash("x",0,"y",0,"time",0.8f,"delay",0.1,"easetype","easeOutQuint"));
		iTween.FadeTo(boardBg.gameObject,iTween.Hash("alpha",1,"time",0.8f,"delay",0.1,"easetype","easeOutQuint"));
		iTween.ScaleTo(boardBg.gameObject,iTween.Hash("x",0,"y",0,"time",0.8f,"delay",0.1,"easetype","easeOutQuint"));
		// Slides take 0.4 s each and start at 0.5 s for the title, 0.8 s for cards and buy
		// buttons, then 0.9, 1, 1.1 and 1.2 s for sound, home, more games and back.
		iTween.MoveTo(NAdsBtn.gameObject,iTween.Hash("x",_noAdsPos.x,"y",_noAdsPos.y,"time",0.4,"delay",0.8,"easetype","easeOutQuint"));
		iTween.MoveTo(lUnlockBtn.gameObject,iTween.Hash("x",_uLockPos.x,"y",_uLockPos.y,"time",0.4,"delay",0.8,"easetype","easeOutQuint"));
		iTween.MoveTo(NAdsBuyBtn.gameObject,iTween.Hash("x",_noAdsBuyPos.x,"y",_noAdsBuyPos.y,"time",0.4,"delay",0.8,"easetype","easeOutQuint"));
		iTween.MoveTo(lUnlockBuyBtn.gameObject,iTween.Hash("x",_uLockBuyPos.x,"y",_uLockBuyPos.y,"time",0.4,"delay",0.8,"easetype","easeOutQuint"));
		iTween.MoveTo(title.gameObject,iTween.Hash("x",_titlePos.x,"y",_titlePos.y,"time",0.4,"delay",0.5,"easetype","easeOutQuint"));
		iTween.MoveTo(homeBtn.gameObject,iTween.Hash("x",_homePos.x,"y",_homePos.y,"time",0.4,"delay",1,"easetype","easeOutQuint"));
		iTween.MoveTo(moregameBtn.gameObject,iTween.Hash("x",_morePos.x,"y",_morePos.y,"time",0.4,"delay",1.1,"easetype","easeOutQuint"));
		iTween.MoveTo(soundBtn.gameObject,iTween.Hash("x",_soundPos.x,"y",_soundPos.y,"time",0.4,"delay",0.9,"easetype","easeOutQuint"));
		iTween.MoveTo(backBtn.gameObject,iTween.Hash("x",_backPos.x,"y",_backPos.y,"time",0.4,"delay",1.2,"easetype","easeOutQuint"));

	}
	// Update is called once per frame
	void Update() 
	{
	
	}	
}
