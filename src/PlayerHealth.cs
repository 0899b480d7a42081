using UnityEngine;

public class PlayerHealth : MonoBehaviour {

	// Use this for initialization
	float health;
	GUITexture healthBar;
	float fullWidth;
	/// <summary>
	/// Health is reset to 100 whenever the upgrade page loads.
	/// </summary>
	void Start () {
		if(Application.loadedLevelName=="UpgradePage"){
			PlayerPrefs.SetFloat(GameEnums.playerHealth,100);
		}
		healthBar= transform.FindChild("bar").GetComponent<GUITexture>();
	}
	
	public void AdjustHealthBar() {
		health=PlayerPrefs.GetFloat(GameEnums.playerHealth);
		if(fullWidth==0){
			fullWidth=healthBar.pixelInset.width;
		}
			// Width scales the full width, read at the first hit, by current health, e.g. width 200
			// at health 40 gives 80.
			healthBar.pixelInset=new Rect(healthBar.pixelInset.x, healthBar.pixelInset.y , fullWidth * health/100.0f, healthBar.pixelInset.height);
	}
}
