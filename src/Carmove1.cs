using UnityEngine;

public class Carmove1 : MonoBehaviour {


	public float speed;
	
	public float distance;
	
	Vector3  startPosition;
	Vector3  currentPos;
	public float turningDistance;
	
	// Use this for initialization
	void Start () {
	startPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(FPSInputController.Gamepause)
			return;
		
	    // Moves along local z. At distance from the start it turns 180 degrees and shifts
	    // turningDistance along world x; the next leg is measured from there.
	    gameObject.transform.Translate(0,0,speed*Time.deltaTime);
		if(Vector3.Distance(transform.position,startPosition) >= distance)
		{
			gameObject.transform.Rotate(new Vector3(0,180,0));
			transform.position = new Vector3(transform.position.x+turningDistance,transform.position.y,transform.position.z);
			startPosition = transform.position;
		}
	}
}
