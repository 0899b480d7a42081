using UnityEngine;

public class GunSelfDestroy : MonoBehaviour {
	
	GameObject muzzle;
	
	// Use this for initialization
	void Start () {
	
	    muzzle = gameObject.transform.FindChild("Muzzle").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Once unparented, the muzzle goes now and the gun three seconds later.
		if(!gameObject.transform.parent)
		{
		Destroy(gameObject,3);
		Destroy(muzzle);
		}
	}
}
