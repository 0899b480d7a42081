/*
 * Fades a blood overlay in as the player's health drops. Start hides it at alpha 0 and centres a
 * square on screen, and Update reads the Player object's PlayerHealthScript to raise the alpha in
 * steps.
 */
using UnityEngine;

public class ScopeBlood : MonoBehaviour 
{
	private GUITexture scopeBlood;
	private PlayerHealthScript playerHealthScript;
	private Color col;

	// Use this for initialization
	void Start () 
	{
		scopeBlood=gameObject.GetComponent<GUITexture>();
		scopeBlood.color=new Color(scopeBlood.color.r,scopeBlood.color.g,scopeBlood.color.b,0f);
		playerHealthScript=GameObject.Find("Player").GetComponent<PlayerHealthScript>();
		// The square side is 1.8 times screen height, so it overfills the screen; e.g. 1000 by 600
		// gives a 1080 square at -40, -240.
		float val=Screen.height*1.8f;
		scopeBlood.pixelInset=new Rect(Screen.width * 0.5f - val * 0.5f, Screen.height * 0.5f - val * 0.5f, val, val);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Checks run from mild to severe, so the lowest threshold passed wins; e.g. health 50 sets
		// 0.2 then 0.5. Nothing lowers alpha again when health rises.
		if(playerHealthScript.GetHealth()<80)
		{
			col=new Color(scopeBlood.color.r,scopeBlood.color.g,scopeBlood.color.b,0.2f);
			scopeBlood.color=col;
		}
		if(playerHealthScript.GetHealth()<60)
		{
			col=new Color(scopeBlood.color.r,scopeBlood.color.g,scopeBlood.color.b,0.5f);
			scopeBlood.color=col;
		}
		if(playerHealthScript.GetHealth()<30)
		{
			col=new Color(scopeBlood.color.r,scopeBlood.color.g,scopeBlood.color.b,1f);
			scopeBlood.color=col;
		}
		
	}
}
