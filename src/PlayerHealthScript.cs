/*
 * Tracks player health starting at 100. Each change is copied into PlayerPrefs and the
 * PlayerHealth bar on healthProgressBar is refreshed. At zero or below, Update loads LevelFail.
 * Damage is not clamped, so health can go negative.
 */
using UnityEngine;

public class PlayerHealthScript : MonoBehaviour {

	private PlayerHealth playerHealth;
	private float health=100f;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetFloat(GameEnums.playerHealth,health);
		playerHealth = GameObject.Find("healthProgressBar").GetComponent<PlayerHealth>(); 
	}
	
	// Update is called once per frame
	void Update () {
		if(health <= 0)
		{
			Application.LoadLevel("LevelFail");
		}
	}



	public void ApplyDamage(float dam)
	{
	
		health -= dam;
		PlayerPrefs.SetFloat(GameEnums.playerHealth,health);
		playerHealth.AdjustHealthBar();
	
	}
	
	public float GetHealth()
	{
	
	return health;
	}
}
