using UnityEngine;

public class CarBlast : MonoBehaviour {
	public GameObject blast;
	float timeTrack;
	public Transform posToBlast;
	bool isLevelFail;
	// Use this for initialization
	void Start () {
	
	timeTrack = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
	
	public void BlastCar()
	{
		Instantiate(blast,posToBlast.position,Quaternion.identity);
		// The car object is removed one second after the blast effect spawns.
		Destroy(this.gameObject,1);
		isLevelFail = true;
	}
}
