using UnityEngine;

public class ShootPlayerAfterTime : MonoBehaviour 
{
	public float timeToShoot;
	private float timeTrack;
	private AiShooting aiShooting;

	// Use this for initialization
	void Start () 
	{
		timeTrack=Time.time;
		aiShooting=gameObject.GetComponent<AiShooting>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Sets the flag every frame once timeToShoot has passed.
		if(Time.time-timeTrack>=timeToShoot)
		{
			aiShooting.startShootingPlayer=true;	
		}
	}
}
