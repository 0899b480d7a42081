using UnityEngine;

/// <summary>
/// Scales what was laid out for a 1280-pixel-wide screen to the screen's width.
/// </summary>
public class ScaleController {
	static float scale { get { return Screen.width / 1280f; } }

	public static Rect scaledRect(float x, float y, float width, float height)
	{
		return new Rect(x * scale, y * scale, width * scale, height * scale);
	}

	public static void setGameObjectScale(Transform transform)
	{
		transform.localScale = transform.localScale * scale;
	}
}
