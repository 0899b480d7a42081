/*
 * Moves a side character while the game is not paused and its Animator AnimState is 0. With
 * LoopWalk it faces and patrols between its start position and the target, turning round within
 * 0.5 units; otherwise it moves once toward the target's Start position and stays there.
 */
using UnityEngine;

public class SideCharacterWalk : MonoBehaviour 
{
	private Animator animator;
	public float speed;
	public GameObject target;
	public bool LoopWalk;
	Vector3 startPos;
	Vector3 targetPos;
	void Start () 
	{
		animator=gameObject.GetComponent<Animator>();
		startPos=transform.position;
		targetPos=target.transform.position;
	}
	void Update () 
	{
		if(FPSInputController.Gamepause==true)
		{
			return;
		}
		if(animator.GetInteger("AnimState")==0)
		{
			if(LoopWalk)
			{
				if(Vector3.Distance(transform.position,targetPos)<=0.5f)
				{
					// Comparing with the target's current position tells which end was reached; if
					// the target has moved, the walker heads to its new position instead of back
					// to the start.
					if(targetPos==target.transform.position)
					{
						targetPos=startPos;
					}
					else
					{
						targetPos=target.transform.position;
					}
				}
				transform.LookAt(targetPos);
				transform.position=Vector3.MoveTowards(transform.position,targetPos,speed*Time.deltaTime);
			}
			else
			{
				transform.position=Vector3.MoveTowards(transform.position,targetPos,speed*Time.deltaTime);
			}
		}
	}
}
