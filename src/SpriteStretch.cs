/*
 * Scales a sprite to fill the main orthographic camera's view horizontally, vertically or both.
 * This happens once, at the end of the first frame. The view width in world units is the view
 * height times the screen aspect ratio. Each scale is view size over sprite size, plus the
 * matching offset.
 */
using UnityEngine;
using System.Collections;

public class SpriteStretch : MonoBehaviour {

	public enum Stretch {Horizontal, Vertical, Both};
	public Stretch stretchDirection;
	public Vector2 offset = new Vector2(0,0);
	private SpriteRenderer sprite;
	private Transform _thisTransform;
	
	
	void Start () {
		_thisTransform = transform;
		sprite = GetComponent<SpriteRenderer>();
		StartCoroutine("stretch");
	}
	
	IEnumerator stretch()
	{
		// Scaling happens once here, so later changes to screen size or camera size are not
		// followed.
		yield return new WaitForEndOfFrame();
		scale();
	}
	
	
	void scale()
	{
		float camHeight = Camera.main.orthographicSize *2;
		
		// Example: orthographicSize 5 gives a view 10 high. At 1280x720 the width is 10/720*1280,
		// about 17.78, so a sprite 4 wide gets x scale about 4.44 before the offset.
		float width =camHeight / Screen.height * Screen.width;
		float newScaleX = width/sprite.sprite.bounds.size.x;
		newScaleX += offset.x;
		float height = camHeight / sprite.sprite.bounds.size.y;
		height += offset.y;
		
		switch (stretchDirection)
		{
		case Stretch.Horizontal:
			_thisTransform.localScale = new Vector3 (newScaleX,_thisTransform.localScale.y,_thisTransform.localScale.z);
			break;
			
		case Stretch.Vertical:
			_thisTransform.localScale = new Vector3 (_thisTransform.localScale.x,height,_thisTransform.localScale.z);
			break;
			
		case Stretch.Both:
			_thisTransform.localScale = new Vector3 (newScaleX,height,_thisTransform.localScale.z);
			break;			
		}
	}
}
