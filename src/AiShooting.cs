/*
 * Drives an enemy's gun. While startShootingPlayer is set, the enemy faces the player and every
 * two seconds spawns a muzzle flash and takes damage off the player's PlayerHealthScript.
 * startRandomshooting fires flashes without damage. Both set the Animator's AnimState to 2, which
 * snaps the gun once to its aiming pose. AnimState 1 drops the gun as a physics object, and
 * AnimState 3 moves it to the run pose. Start needs a Player-tagged object and, if gun is set, a
 * child named Muzzle.
 */
using UnityEngine;

public class AiShooting : MonoBehaviour {
	public  bool startShootingPlayer;
	public  float damage;
	GameObject player;
	Animator animator;
	public Vector3 posToLerp = new Vector3(0.12f,0.32f,0.038f);
	public Vector3 rotationToLerp = new Vector3(333.6552f,65.9384f,344.3f);
	
	public Vector3 posToLerpWhileRun = new Vector3(-0.08317158f,0.1605935f,0.1390435f);
	public Vector3 rotationToLerpWhileRun = new Vector3(337.2112f,33.67113f,349.0012f);
	public GameObject gun;
	public  GameObject muzzleFlash;
	GameObject muzzle;
	Vector3 startGunPos;
	Vector3 startGunRot;
	float timeTrack;
	bool posChanged;
	PlayerHealthScript playerHealth;
	
	public bool startRandomshooting;
	public bool shootWhileRun;
	
	// Use this for initialization
	void Start () {
		
	animator = gameObject.GetComponent<Animator>();
		// Starting the timer here delays the first shot until two seconds after Start.
		timeTrack = Time.time;
	player = GameObject.FindGameObjectWithTag("Player");
	playerHealth = player.GetComponent<PlayerHealthScript>();
	if(gun)
	{
	 startGunPos = gun.transform.position;
	 startGunRot = gun.transform.localEulerAngles;
	 muzzle = gun.transform.FindChild("Muzzle").gameObject;
	}
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(FPSInputController.Gamepause)
			return;
		
	// AnimState 1 is excluded here and in the next branch, so an enemy in that state neither aims
	// nor fires.
	if( startShootingPlayer && animator.GetInteger("AnimState")!=1)
	 {
		gameObject.transform.LookAt(player.transform.position);
	    animator.SetInteger("AnimState",2);
	  // A single timeTrack is shared by every firing branch, so shots stay at least two seconds
	  // apart whichever flag is on.
	  if(Time.time - timeTrack > 2)
		{
		   Instantiate(muzzleFlash,muzzle.transform.position, Quaternion.identity);
			playerHealth.ApplyDamage(damage);
			
		  timeTrack = Time.time;
		}
	 } 
		
	if(startRandomshooting && animator.GetInteger("AnimState")!=1)
	{
	   animator.SetInteger("AnimState",2);
	   if(Time.time - timeTrack > 2)
		{
		  // The flash is parented to the muzzle so it follows the gun.
		  GameObject flash =  Instantiate(muzzleFlash,muzzle.transform.position, Quaternion.identity) as GameObject;
		   flash.transform.parent = muzzle.transform;
		  timeTrack = Time.time;
		}
        
	}
	
	
	// posChanged keeps the aiming pose from being reapplied every frame. Nothing here clears it
	// again.
	if(animator.GetInteger("AnimState") == 2 && !posChanged)
	{
	gun.transform.localPosition = posToLerp;
	gun.transform.localEulerAngles = rotationToLerp;
	
		posChanged= true;
	}
	else if (animator.GetInteger("AnimState") == 1 && gun && !gun.rigidbody)
	{
	  gun.transform.parent = null;
		// Once the gun has a rigidbody, the !gun.rigidbody checks stop both this branch and the
		// run branch from acting on it again.
		gun.AddComponent<Rigidbody>();
		gun.rigidbody.mass = 10;
		gun.rigidbody.useGravity =true;
		gun.AddComponent<BoxCollider>();
	}
	else if(animator.GetInteger("AnimState") == 3 && !gun.rigidbody)
	{
			// Lerp and Slerp clamp t to 1, so a factor of 1.2 puts the gun straight at the run
			// pose.
			gun.transform.localPosition = Vector3.Lerp(gun.transform.localPosition,posToLerpWhileRun,1.2f);
			gun.transform.localEulerAngles = Vector3.Slerp(gun.transform.localEulerAngles,rotationToLerpWhileRun,1.2f);
		posChanged= true;
		
		
		if(shootWhileRun)
		{
		 if(Time.time - timeTrack > 2)
		  {
		   Instantiate(muzzleFlash,muzzle.transform.position, Quaternion.identity);
		  
		  timeTrack = Time.time;
		  }
		}
	}
	}
}
