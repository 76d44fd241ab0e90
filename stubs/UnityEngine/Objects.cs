// A plain stand-in for the Unity engine: objects, components and scripts, as the game's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		public bool active = true;
		public string tag = "Untagged";
		public readonly List<Component> components = new List<Component>();

		/// <summary>
		/// A new object joins the loaded scene, with its Transform.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.scene.Add(this);
		}

		public Transform transform { get { return (Transform) GetComponent(typeof(Transform)); } }
		public Camera camera { get { return (Camera) GetComponent(typeof(Camera)); } }
		public Renderer renderer { get { return (Renderer) GetComponent(typeof(Renderer)); } }

		public Component AddComponent(Type type)
		{
			var component = (Component) Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.scene.FirstOrDefault(o => o.active && o.tag == tag);
		}

		/// <summary>
		/// For the host: the object of that name in the loaded scene, active or not.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(o => o.name == name);
		}

		/// <summary>
		/// Calls the named method on each script of this object that has it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(script, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return (AudioSource) GetComponent(typeof(AudioSource)); } }
		public Rigidbody rigidbody { get { return (Rigidbody) GetComponent(typeof(Rigidbody)); } }
		public HingeJoint hingeJoint { get { return (HingeJoint) GetComponent(typeof(HingeJoint)); } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 localEulerAngles { get; set; }

		/// <summary>
		/// The facing that the angles give (yaw about y, pitch about x, in degrees); setting it turns the angles.
		/// </summary>
		public Vector3 forward
		{
			get
			{
				float pitch = localEulerAngles.x * Mathf.PI / 180, yaw = localEulerAngles.y * Mathf.PI / 180;
				return new Vector3(MathF.Sin(yaw) * MathF.Cos(pitch), -MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
			}
			set
			{
				float length = value.magnitude;
				localEulerAngles = new Vector3(-MathF.Asin(value.y / length) * 180 / Mathf.PI, MathF.Atan2(value.x, value.z) * 180 / Mathf.PI, localEulerAngles.z);
			}
		}

		public void Rotate(Vector3 eulerAngles)
		{
			Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void Rotate(float x, float y, float z)
		{
			var angles = localEulerAngles;
			localEulerAngles = new Vector3(angles.x + x, angles.y + y, angles.z + z);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartRoutine(this, null, routine);
		}

		public void StartCoroutine(string methodName, object value)
		{
			Engine.StartRoutine(this, methodName, (IEnumerator) Engine.Call(this, methodName, value));
		}

		public void StopCoroutine(string methodName)
		{
			Engine.StopRoutines(this, methodName);
		}
	}
}
