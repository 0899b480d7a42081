using UnityEngine;

public class PlaneController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Scale is applied once at start and not updated afterwards.
		ScaleController.setGameObjectScale(transform);
	}
}
