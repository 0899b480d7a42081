// Stand-in for the action camera kit's camera script: the two fields that the game sets and reads.
using UnityEngine;

public class AS_ActionCamera : MonoBehaviour {
	public GameObject ObjectTarget;
	public GameObject ObjectTargetRoot;
}
