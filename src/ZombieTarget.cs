/*
 * Watches the shared static CivilianStatus.zombieCount each frame and, once it reaches
 * ZombiesTarget, waits two seconds and loads the LevelCompletePage scene.
 */
using UnityEngine;
using System.Collections;

public class ZombieTarget : MonoBehaviour {

	public int ZombiesTarget;
	bool lvlCompleteBool;
	bool gameWinBool;
	// Use this for initialization
	void Start () {
		lvlCompleteBool = false;
	}
	
	// Update is called once per frame
	void Update () {

		// The flag keeps this from starting the coroutine again on each later frame.
		if (ZombiesTarget <= CivilianStatus.zombieCount && !lvlCompleteBool){
			lvlCompleteBool = true;
			StartCoroutine(wait());
		}
	}

	IEnumerator wait(){
		yield return new WaitForSeconds(2);

		if (lvlCompleteBool) {
			Application.LoadLevel ("LevelCompletePage");
			lvlCompleteBool = false;
		}

		if (gameWinBool){
			gameWinBool = false;
		}

	}
}
