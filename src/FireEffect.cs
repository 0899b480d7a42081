using UnityEngine;

public class FireEffect : MonoBehaviour {
	
	Light light;
	float timeTrack;
	// Use this for initialization
	void Start () {
		
		light = GetComponent<Light>();
		timeTrack = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0))
		{
		// A click sets intensity 8 unless it is already 5 or more. Release sets 0.
		if(light.intensity<5)
				light.intensity = 8;
		}
		else if(Input.GetMouseButtonUp(0))
		{
			light.intensity = 0;
		}
		
	}
}
