/*
 * Fails the level on a timer measured from Start: 20 seconds once Enemy2 is gone, otherwise 30.
 * Each police car's CarBlast.BlastCar then runs, and LevelFail loads two seconds later. isCarBlast
 * makes this happen once.
 */
using UnityEngine;

public class BlastCarAfterE2Death : MonoBehaviour {
 public GameObject[] policeCars;
 bool isCarBlast;
 public GameObject Enemy2;
	float timeTrack;
	// Use this for initialization
	void Start () {
	timeTrack = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	if(!Enemy2 && !isCarBlast)
		{
	      if(Time.time - timeTrack > 20)
		  {
			isCarBlast=true;
			LevelFail();
		   }
		}
	   else if(!isCarBlast)
		{
		   if(Time.time - timeTrack > 30)
		  {
		   isCarBlast=true;
		   LevelFail();
		  }
		}
	}
	
	void LevelFail()
	{
		// With an empty policeCars array, no car blows up and no scene load is scheduled.
		if(policeCars.Length>0)
		{
			for(int i =0;i<policeCars.Length;i++)
			{
				policeCars[i].GetComponent<CarBlast>().BlastCar();
			}
			Invoke("LodLevelFail",2);
		}
	}
	
	void LodLevelFail()
	{
	 Application.LoadLevel("LevelFail");
	}
}
