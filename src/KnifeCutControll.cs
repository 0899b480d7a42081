/*
 * Keeps the attacker's Animator disabled until timeToDie seconds have passed, then enables it.
 * Once, it schedules Blood a second later. Blood spawns blood at bloodPosObj and calls Die on the
 * hostage's OnlyDieChar, which fails the level.
 */
using UnityEngine;

public class KnifeCutControll : MonoBehaviour {
	
	public float timeToDie;
	Animator animator;
    float timeTrack;
	public GameObject blood;
	bool isBlood;
	public GameObject bloodPosObj;
	public GameObject hostage;
	OnlyDieChar knifeCutLady;
	// Use this for initialization
	void Start () {
		
		animator = gameObject.GetComponent<Animator>();
		knifeCutLady = hostage.GetComponent<OnlyDieChar>();
		animator.enabled = false;
		timeTrack = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Time.time - timeTrack > timeToDie)
		{
			animator.enabled = true;
			if(!isBlood)
			{
				Invoke("Blood",1);
				isBlood = true;
			}
		}
	}
	
	void Blood()
	{
		Instantiate(blood,bloodPosObj.transform.position,Quaternion.identity);
		knifeCutLady.Die();
	}
}
