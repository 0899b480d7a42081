/*
 * Once this civilian's CivilianStatus.hp falls below 100, turns on startShootingPlayer for each
 * enemy that has an AiShooting. If isSelectedEnemiesFire is off, that means every Enemy-tagged
 * object found at Start. If it is on, only those in selectedEnemisFire are affected. The tag
 * search runs once, so enemies created later are never included. Destroyed entries are skipped by
 * the null check.
 */
using UnityEngine;

public class AllEnemyTriggerFire : MonoBehaviour {
	CivilianStatus status;
	GameObject[] enemies;
	public bool isSelectedEnemiesFire;
	public GameObject[] selectedEnemisFire;
	// Use this for initialization
	void Start () {
	
	   status = gameObject.GetComponent<CivilianStatus>();
	   enemies = GameObject.FindGameObjectsWithTag("Enemy");
	}
	
	// Update is called once per frame
	void Update () {
	
	
	
	    if(status.hp < 100 && !isSelectedEnemiesFire )
		{
			foreach (GameObject enemy in enemies) {
				if(enemy)
				{
					if(enemy.GetComponent<AiShooting>())
					{
						if(!enemy.GetComponent<AiShooting>().startShootingPlayer)
							enemy.GetComponent<AiShooting>().startShootingPlayer = true;
					}
				}
			}
		
		}
	   else if(status.hp < 100 && isSelectedEnemiesFire && selectedEnemisFire.Length>0)
		{
			foreach (GameObject enemy in selectedEnemisFire) {
				if(enemy)
				{
					if(enemy.GetComponent<AiShooting>())
					{
						if(!enemy.GetComponent<AiShooting>().startShootingPlayer)
							enemy.GetComponent<AiShooting>().startShootingPlayer = true;
					}
				}
			}
		}
	}
}
