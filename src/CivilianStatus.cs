/*
 * Holds a character's hit points plus level-wide static values. Both ApplyDamage overloads ignore
 * hits once hp is at or below zero. Otherwise they subtract the damage, keep the hit velocity and
 * call Dead when hp drops to zero or below. Dead sets AnimState to 1, adds to zombieCount and
 * destroys the object after four seconds.
 */
using UnityEngine;

public class CivilianStatus : MonoBehaviour {
	
	public AudioClip[] hitsound;
	public int hp = 100;            
	public string deadbodyRootName = "Root"; 
	
	Vector3 velositydamage;
	
	
	public static int totalScore;
	public static int levelScore;
	
	public static int currentlevel = 0;
	
	public static int pointsScore;
	public static bool gamepause;
	 GameObject ragdoll;
	
	
	Animator animator;
	public Animation anim;
	
	AS_ActionCamera actioncam;
	
public static int zombieCount;
	
	public void ApplyDamage (int damage, Vector3 velosity)
	{
		
		
		print("Applying Damage");
		if (hp <= 0) return;
		
		hp -= damage;
		
		velositydamage = velosity;
		
		
		if (hp <= 0) Dead();
		
		
	}
	
	public void ApplyDamage (int damage, Vector3 velosity, int deadIndex)
	{
		
		
		
		
		if (hp <= 0) return;
		
		hp -= damage;
		
		velositydamage = velosity;
		
		
		if (hp <= 0) Dead();
		
		
	}
	
	void Start () {
		
		
		zombieCount = 0;
		 

	     // Takes the scene name after its first five characters. For example, a remainder of "11"
	     // gives level 11, and int.Parse throws if the remainder is not a number.
	     currentlevel = int.Parse(Application.loadedLevelName.Substring(5));
		
	   animator = gameObject.GetComponent<Animator>();
	   actioncam = FindObjectOfType(typeof(AS_ActionCamera)) as AS_ActionCamera;
		
		if(!PlayerPrefs.HasKey("totalzombiekilled"))
		  { 
			PlayerPrefs.SetInt("totalzombiekilled",0);
		 } 
		if(gameConfigs.mee) {
			   gameConfigs.mee.runActions(gameConfigs.INGAME_page);
		}

	}
	
	
	public void Dead()
	{
		
	 animator.SetInteger("AnimState",1);
	 zombieCount++;
	 Destroy(gameObject,4f);
			
	}
	
	/// <summary>
	/// Copies position, rotation and, where both sides have rigidbodies, velocity from src onto
	/// dst. It then recurses into each dst child that has a same-named child under src. On the
	/// deadbodyRootName part it applies the stored hit velocity as an impulse, and retargets the
	/// action camera there if that camera follows this object.
	/// </summary>
	public void  CopyTransformsRecurse ( Transform src,   GameObject dst ) {
		//source
		//destination
		dst.transform.position = src.position;
		dst.transform.rotation = src.rotation;
		
				if (dst.rigidbody && src.rigidbody) dst.rigidbody.velocity = src.rigidbody.velocity;
		
		if (	
			actioncam.ObjectTargetRoot == this.gameObject &&
			dst.name == deadbodyRootName) actioncam.ObjectTarget = dst.gameObject;
		
		if (dst.name == deadbodyRootName && dst.rigidbody)
			dst.rigidbody.AddForce(velositydamage,ForceMode.Impulse);
		
		foreach (Transform child in dst.transform) {
			Transform curSrc = src.Find(child.name);
			if (curSrc) CopyTransformsRecurse(curSrc, child.gameObject);
		}
	} 
	
	
	
}
