/*
 * Swaps this GUI texture between soundOn and soundOff on each press inside its screen rectangle;
 * any texture other than soundOff becomes soundOff.
 */
using UnityEngine;

public class SpriteChanger : MonoBehaviour
{
	public Texture soundOff;
	public Texture soundOn;
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			OnMouseButtonDown ();
		}
	}
	void OnMouseButtonDown() 
	{
		if (guiTexture.GetScreenRect ().Contains (Input.mousePosition))
		{
			if (guiTexture.texture == soundOff)
			{
				guiTexture.texture = soundOn;
			}
			else
			{
				guiTexture.texture = soundOff;
			}
		}
	}
}
