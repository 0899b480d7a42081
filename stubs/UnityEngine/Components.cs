// Stand-in for the Unity 4 engine: the components and assets that the game's scripts read. They
// hold their values; nothing is drawn, played or simulated.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class AudioClip : Object { }

	public class Sprite : Object
	{
		public Bounds bounds;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;

		/// <summary>
		/// The position is a fraction of the screen, the scale a share of its size, and the pixel
		/// inset is added in pixels.
		/// </summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(p.x * Screen.width - s.x * Screen.width / 2 + pixelInset.x,
			                p.y * Screen.height - s.y * Screen.height / 2 + pixelInset.y,
			                s.x * Screen.width + pixelInset.width,
			                s.y * Screen.height + pixelInset.height);
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public int GetInteger(string name)
		{
			int value;
			integers.TryGetValue(name, out value);
			return value;
		}

		public void SetInteger(string name, int value) { integers[name] = value; }
	}

	public class Animation : Behaviour { }

	public class Light : Behaviour
	{
		public float intensity;
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public bool useGravity = true;
		public Vector3 velocity;

		/// <summary>
		/// Each force is taken as an impulse: it changes the velocity at once.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force / mass; }
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>
		/// The camera on the object tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				GameObject o = GameObject.FindGameObjectWithTag("MainCamera");
				return o ? o.GetComponent<Camera>() : null;
			}
		}
	}
}
