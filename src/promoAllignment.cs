using UnityEngine;

public class promoAllignment : MonoBehaviour {
	GUITexture promoAd;
	void Start () 
	{
		promoAd=GameObject.Find("promo").guiTexture;
		// Half the screen wide with a 2:1 aspect.
		promoAd.pixelInset=new Rect(0,0,Screen.width/2,Screen.width/4);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
