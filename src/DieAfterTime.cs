/*
 * Once more than timeToDie seconds have passed since Start, and only while shooter still exists,
 * spawns blood at bloodPos and sets AnimState 1. LevelFail loads three seconds later, and
 * isGameOver makes this happen once.
 */
using UnityEngine;

public class DieAfterTime : MonoBehaviour {
	
	float timeTrack;
	public float timeToDie;
	Animator animator;
	bool isGameOver;
	public GameObject blood;
	public Transform bloodPos;
	public GameObject shooter;
	// Use this for initialization
	void Start () {
		animator = gameObject.GetComponent<Animator>();
		timeTrack = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if(shooter && Time.time - timeTrack > timeToDie && !isGameOver)
		{
			Instantiate(blood,bloodPos.position,Quaternion.identity);
			animator.SetInteger("AnimState",1);
			Invoke("GameOver",3);
			isGameOver = true;
		}
	}
	
	void GameOver()
	{
		Application.LoadLevel("LevelFail");
	}
}
