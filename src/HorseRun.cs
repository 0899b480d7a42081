using UnityEngine;

/// <summary>
/// Moves a horse back and forth between two markers at speed units per second. In AnimState 3 it
/// stops and faces its target instead, and fails the level within 4 units of it.
/// </summary>
public class HorseRun : MonoBehaviour {
	
	public GameObject to;
	public GameObject from;
	GameObject target;
	public float speed;
	// Use this for initialization
	bool startLookingTowrds;
	Animator animator;
	bool gameOver;
	void Start () {
		target  = to;
		animator = gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
	
	if(animator && animator.GetInteger("AnimState") !=3 && target)
	{
		// Within 0.2 units of the target, it switches to the other end and turns to face it.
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
	
	else if(animator && animator.GetInteger("AnimState") ==3 && target)
		{
			transform.LookAt(target.transform.position);
			if(Vector3.Distance(transform.position,target.transform.position)<=4)
				{
				  animator.SetInteger("AnimState",2);
					Application.LoadLevel("LevelFail");
				}
		}
	}
}
