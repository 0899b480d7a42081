/*
 * Shows a count texture chosen by object name: "ToKill" shows the level's ZombieTarget total, and
 * "killed" shows CivilianStatus.zombieCount.
 */
using UnityEngine;

public class killeCount : MonoBehaviour {
	public Texture[] killCount;
	int toKill;
	int killed=0;
	void Start () 
	{
		toKill=GameObject.Find("LZTarget").GetComponent<ZombieTarget>().ZombiesTarget;
	}
	
	// Update is called once per frame
	void LateUpdate () 
	{
		if(gameObject.name=="ToKill")
		{
			if(guiTexture.texture!=killCount[toKill])
			{
				guiTexture.texture=killCount[toKill];
			}
		}
		else if(gameObject.name=="killed")
		{
			killed=CivilianStatus.zombieCount;
			// e.g. with a target of 5, counts 0 to 5 pick textures and 6 or more leave the last
			// one shown.
			if(killed<=toKill)
			{
			guiTexture.texture=killCount[killed];
			}
		}
	}

}
