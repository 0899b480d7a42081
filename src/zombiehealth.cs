using UnityEngine;

public class zombiehealth : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	float times;
	int damagedSecond;
	// Update is called once per frame
	void Update ()
	{
		times = Time.fixedTime;
	}
	void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "Enemy")
		{
			// Damage applies once for each whole second that fixed time reaches.
			if((int)times > damagedSecond)
			{
				damagedSecond = (int)times;
				DummyTarget.health--;
			}
		}
	}
}
