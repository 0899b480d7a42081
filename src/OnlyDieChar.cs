/*
 * Keeps the Animator disabled until Die is called. Die enables it and loads LevelFail one second
 * later through Invoke.
 */
using UnityEngine;

public class OnlyDieChar : MonoBehaviour {
	Animator animator;
	// Use this for initialization
	void Start () {
	
	animator = gameObject.GetComponent<Animator>();
		animator.enabled = false;

	}
	
	public void Die()
	{
		animator.enabled = true;

          Invoke("LevelFail",1);
	}
	
	void LevelFail()
	{
      Application.LoadLevel("LevelFail");
	}

}
