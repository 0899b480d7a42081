/*
 * Keeps the enemy facing where target stood at Start; later moves of target are ignored. Within 5
 * units it sets AnimState 2 and, once, schedules MissionFailed a second later, which loads
 * LevelFail.
 */
using UnityEngine;

public class CowBoyEnemy3 : MonoBehaviour {
	
	public GameObject target;
	Animator animator;
	Vector3 targetPos;
	bool failed;	
	// Use this for initialization
	void Start () {
		
		animator = gameObject.GetComponent<Animator>();
		targetPos = target.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.LookAt(targetPos);
		if(Vector3.Distance(transform.position,targetPos) < 5)
		{
			transform.LookAt(targetPos);
			animator.SetInteger("AnimState",2);
			if(!failed)
			{
		       failed = true;
		       Invoke("MissionFailed",1);
			}
		}
	}
	
	void MissionFailed()
	{
     if(Time.timeScale < 1)
			Time.timeScale = 0;
		Application.LoadLevel("LevelFail");
	}
}
