/*
 * Removes the object's Rigidbody on its first trigger entry, so physics stops moving it; later
 * entries find none.
 */
using UnityEngine;
public class SelfRemoveRigidBody : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	void OnTriggerEnter()
	{
		if(gameObject.rigidbody)
		{
			Destroy(gameObject.rigidbody);
		}
	}
}
