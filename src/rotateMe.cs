using UnityEngine;
public class rotateMe : MonoBehaviour 
{
	private int cIndex=0;
	private bool isChange=false;
	// Use this for initialization
	void Start () 
	{
		// ChangeToBool runs every 0.01s, so isChange flips about every 0.8s and rotation pauses
		// and resumes.
		InvokeRepeating("ChangeToBool",0.1f,0.01f);
	}
	void ChangeToBool()
	{
		cIndex++;
		if(cIndex%80==0){
			cIndex=0;
			isChange=!isChange;
		}
	}
	// Update is called once per frame
	void Update () {
		if(isChange){
		transform.Rotate(0,1,0);
		}
	}
}
