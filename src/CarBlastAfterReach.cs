using UnityEngine;


public class CarBlastAfterReach : MonoBehaviour {
	bool isPosliceCarBlast; 
	public GameObject[] policeCarsBlast;
	CarBlast[] carBlasts;
	AiShooting aiShooting;
	public float timeToBlastCars;
	// Use this for initialization
	void Start () {
	
	carBlasts = new CarBlast[policeCarsBlast.Length];
	aiShooting = gameObject.GetComponent<AiShooting>();
	
		if(policeCarsBlast.Length >0)
		{
			for (int i =0;i<policeCarsBlast.Length;i++) {
				carBlasts[i] = policeCarsBlast[i].GetComponent<CarBlast>();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	// Only on level 11. The flag schedules the blast once, timeToBlastCars seconds after random
	// shooting starts.
	if(aiShooting.startRandomshooting && CivilianStatus.currentlevel == 11 && !isPosliceCarBlast)
		{
		Invoke("BlastCars",timeToBlastCars);
		isPosliceCarBlast = true;
		}
	}
	
	void BlastCars() 
	{
		foreach(CarBlast blast in carBlasts)
		{
			blast.BlastCar();
		}
		// The fail scene loads two seconds after the cars blow up.
		Invoke("LevelFail",2);
	}
	void LevelFail()
	{
     Application.LoadLevel("LevelFail");
	}
}
