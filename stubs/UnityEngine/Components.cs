// A plain stand-in for the Unity engine: the components and assets the game's scripts use. Nothing is
// drawn and no physics is solved: what a renderer or the physics would give is what the host sets.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Material : Object { }
	public class AudioClip : Object { }

	public class Camera : Component
	{
		/// <summary>
		/// The camera on the active object tagged MainCamera.
		/// </summary>
		public static Camera mainCamera
		{
			get
			{
				var main = GameObject.FindGameObjectWithTag("MainCamera");
				return main == null ? null : main.camera;
			}
		}

		/// <summary>
		/// A plain perspective mapping from this camera's position, 60 degrees of view, looking along +z:
		/// screen point (x, y) at distance z.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float halfHeight = position.z * MathF.Tan(30 * Mathf.PI / 180);
			float halfWidth = halfHeight * Screen.width / Screen.height;
			var origin = transform.position;
			return new Vector3(origin.x + (position.x / Screen.width * 2 - 1) * halfWidth,
				origin.y + (position.y / Screen.height * 2 - 1) * halfHeight, origin.z + position.z);
		}
	}

	/// <summary>
	/// Plays nothing: Play, Stop and PlayOneShot print a line naming the clip.
	/// </summary>
	public class AudioSource : Component
	{
		float level = 1;

		public AudioClip clip { get; set; }
		public bool playOnAwake { get; set; }
		public bool loop { get; set; }
		public float volume { get { return level; } set { level = Mathf.Clamp01(value); } }

		public void Play()
		{
			Console.WriteLine("play " + clip.name);
		}

		public void Stop()
		{
			Console.WriteLine("stop " + clip.name);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("play once " + clip.name);
		}
	}

	/// <summary>
	/// A picture on the screen: transform.position places it (0 to 1 of the screen), pixelInset offsets
	/// and sizes it in pixels.
	/// </summary>
	public class GUITexture : Component
	{
		public Texture texture { get; set; }
		public Rect pixelInset { get; set; }

		public Rect GetScreenRect()
		{
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y,
				pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition)
		{
			return GetScreenRect().Contains(new Vector2(screenPosition.x, screenPosition.y));
		}
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	public class Renderer : Component
	{
		public Material material { get; set; }
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass { get; set; }
		public Vector3 velocity { get; set; }
	}

	public struct JointLimits
	{
		public float min;
		public float max;
	}

	public class HingeJoint : Component
	{
		public JointLimits limits { get; set; }
	}

	public class Collider : Component { }

	public class WheelCollider : Collider
	{
		public float rpm { get; set; }
		public float radius { get; set; }
		public float steerAngle { get; set; }
		public float motorTorque { get; set; }
		public float brakeTorque { get; set; }
	}

	/// <summary>
	/// What OnCollisionEnter is handed: the other object.
	/// </summary>
	public class Collision
	{
		public GameObject gameObject { get; private set; }

		public Collision(GameObject other)
		{
			gameObject = other;
		}
	}
}
