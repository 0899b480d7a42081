/*
 * Once timeToShoot seconds have passed since Start and an AiShooting is present, turns on random
 * shooting and, on that first frame only, spawns blood at bloodAtPos, marks the hostage dead and
 * loads LevelFail two seconds later.
 */
using UnityEngine;
public class ShootAfterTime : MonoBehaviour {
	// Use this for initialization
	public float timeToShoot;
	public GameObject hostage;
	private float timeTrack;
	private AiShooting aiShooting;
	private bool isInvokedLevelFail;
	public GameObject blood;
	public Transform bloodAtPos;
	CivilianStatus hostageStatus;
	void Start () {
		timeTrack=Time.time;
		aiShooting=gameObject.GetComponent<AiShooting>();
		hostageStatus=hostage.GetComponent<CivilianStatus>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.time-timeTrack>=timeToShoot && aiShooting)
		{
			aiShooting.startRandomshooting=true;	
			// Shooting is re-enabled every frame, so this flag keeps the blood, death and
			// scheduled load to a single run.
			if(isInvokedLevelFail==false)
			{
				Instantiate(blood,bloodAtPos.position,Quaternion.identity);
				hostageStatus.Dead();
				Invoke("LevelFail",2f);
				isInvokedLevelFail=true;
			}
		}
	}
	void LevelFail()
	{
		Application.LoadLevel("LevelFail");
	}
}
