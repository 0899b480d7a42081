using UnityEngine;

public class zombiehealth : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	float times;
	// Update is called once per frame
	void Update ()
	{
		times = Time.fixedTime;
	}
	void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "Enemy")
		{
			// Damage applies only on frames where fixed time is a whole second.
			if(times%1==0)
			{
				DummyTarget.health--;
			}
		}
	}
}
