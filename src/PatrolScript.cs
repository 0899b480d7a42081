/*
 * Walks an enemy between to and from while AnimState is 0, facing the next marker on arriving
 * within 0.2 units. In AnimState 3 it faces its current marker. Within 4 units, it switches to
 * AnimState 2 and acts by CivilianStatus.currentlevel. Levels 4 and 5 make AiShooting shoot the
 * player, and level 5 also needs CivilianToShootAt. Level 11 starts random shooting. Any other
 * level, or level 4 or 5 without those objects, loads LevelFail.
 */
using UnityEngine;

public class PatrolScript : MonoBehaviour {
	
	public GameObject to;
	public GameObject from;
	GameObject target;
	
	public float speed;
	// Use this for initialization
	bool startLookingTowrds;
	Animator animator;
	AiShooting aiShooting;
	public GameObject CivilianToShootAt;
	bool gameOver;
	
	void Start () {
		target  = to;
		animator = gameObject.GetComponent<Animator>();
		aiShooting = gameObject.GetComponent<AiShooting>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(animator && animator.GetInteger("AnimState") == 0 && target)
	{
		transform.position  = Vector3.MoveTowards(transform.position,target.transform.position,speed*Time.deltaTime);
		if(Vector3.Distance(transform.position,target.transform.position)<=0.2f)
		{
			if(target == to)
				target = from;
			else
				target = to;
			startLookingTowrds = true;
			if(startLookingTowrds)
			{
		       transform.LookAt(target.transform.position);
			}
		}
	}
		else if(animator.GetInteger("AnimState") ==3 && target)
		{
			transform.LookAt(target.transform.position);
			if(Vector3.Distance(transform.position,target.transform.position)<=4)
				{
				  // Leaving AnimState 3 ends this branch, so the level check runs only once.
				  animator.SetInteger("AnimState",2);
				if(CivilianStatus.currentlevel == 4 && aiShooting)
				{
				 aiShooting.startShootingPlayer = true;
				}
				 else if(CivilianStatus.currentlevel == 5 && aiShooting && CivilianToShootAt)
				{
					aiShooting.startShootingPlayer = true;
				}
				else if(CivilianStatus.currentlevel == 11)
				{
					aiShooting.startRandomshooting = true;
				}
				else {
					Application.LoadLevel("LevelFail");
				}
				
				}
		}
	}
}
