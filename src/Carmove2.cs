/*
 * Moves an object back and forth along local x or z, chosen by translatingAxis in either case, at
 * speed units per second. It stays still while the game is paused. After covering distance from
 * the start of a leg, it shifts sideways by turningDistance on the other axis and turns 180
 * degrees. It also negates speed and turningDistance. A Bullet-tagged trigger stops it and
 * destroys it one second later.
 */
using UnityEngine;

public class Carmove2 : MonoBehaviour {
public float speed;
	
	public float distance;
	
	Vector3  startPosition;
	Vector3  currentPos;
	public float turningDistance;
	
	public string translatingAxis;
	// Use this for initialization
	void Start () {
		startPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(FPSInputController.Gamepause)
			return;
		
		// Any other translatingAxis value leaves the object in place.
		if(translatingAxis == "x" || translatingAxis == "X")
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x+speed*Time.deltaTime,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z);
		else if(translatingAxis == "z" || translatingAxis == "Z")
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z+speed*Time.deltaTime);
		
	
		// Distance is checked in world space, while movement is applied in local space.
		if(Vector3.Distance(transform.position,startPosition) >= distance)
		{
			
			if(translatingAxis == "x" || translatingAxis == "X")
			transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,transform.localPosition.z+turningDistance);
		    else if(translatingAxis == "z" || translatingAxis == "Z")
			transform.localPosition = new Vector3(transform.localPosition.x+turningDistance,transform.localPosition.y,transform.localPosition.z);
			
			
			gameObject.transform.Rotate(new Vector3(0,180,0));
			// Example: with speed 5 and turningDistance 2 on x, the first leg runs +x and then
			// shifts z by +2. The next leg runs -x and shifts z by -2, back onto the first line.
			speed = -speed;
			turningDistance = -turningDistance;
			startPosition = transform.position;
		}
	}
	
	
	void OnTriggerEnter(Collider collider)
	{
	   if(collider.gameObject.CompareTag("Bullet"))
		{
			speed = 0;
			Destroy(gameObject,1);
		   
		}
	}
}
