using UnityEngine;

/// <summary>
/// The target dummy's health, which enemies in zombiehealth's trigger wear down.
/// </summary>
public class DummyTarget : MonoBehaviour {
	public static int health = 100;
}
