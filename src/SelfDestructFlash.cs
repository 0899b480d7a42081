/*
 * Destroys its own object once more than 1.5 seconds have passed since Start.
 */
using UnityEngine;

public class SelfDestructFlash : MonoBehaviour {
private float startTime;
	CivilianStatus stat;
	
	void Start () {
		startTime = Time.time;
		
	}
	
	void Update () {
	if (Time.time - startTime > 1.5f)
		{
		   Destroy(gameObject);
		}
	}

}
