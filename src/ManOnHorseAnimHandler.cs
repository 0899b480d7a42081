/*
 * Watches the horse's CivilianStatus. When hp goes strictly below zero, ManDie runs once: it
 * unparents the rider, sets its AnimState to 1, adds a rigidbody and trigger box collider, and
 * sets HorseRun speed to 4. In every other frame, including after that, coming within one unit of
 * target loads LevelFail.
 */
using UnityEngine;

public class ManOnHorseAnimHandler : MonoBehaviour {
	public GameObject manOnHorse;
	Animator animator;
	CivilianStatus status;
	bool isDie;
	HorseRun patrol;
	public GameObject target;
	// Use this for initialization
	void Start () {
		
		animator = manOnHorse.GetComponent<Animator>();
		
		status = gameObject.GetComponent<CivilianStatus>();
		patrol = gameObject.GetComponent<HorseRun>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(status.hp < 0 && !isDie)
		{
			ManDie();
			isDie = true;
		}
		
		else if(Vector3.Distance(transform.position,target.transform.position)<=1)
		{
			Application.LoadLevel("LevelFail");
		}
	}
	
	
	public void ManDie()
	{
		
		if(manOnHorse.transform.parent!=null)
		{
			manOnHorse.transform.parent = null;
		}
		animator.SetInteger("AnimState",1);
		
		manOnHorse.AddComponent<Rigidbody>();
		
		manOnHorse.AddComponent<BoxCollider>();
		
		manOnHorse.collider.isTrigger = true;
		manOnHorse.rigidbody.mass = 10;
		
		
		patrol.speed =4;
	}
}
