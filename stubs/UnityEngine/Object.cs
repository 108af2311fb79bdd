// Stand-in for Unity's objects: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with only the members that the game calls. The Engine stand-in holds the objects of
// the loaded scene.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		/// <summary>
		/// Takes effect at once in this stub, while Unity delays destruction until the end of the
		/// current frame; only the named object leaves the scene list here, not its children as in
		/// Unity.
		/// </summary>
		public static void Destroy(Object target)
		{
			if (target is GameObject o)
			{
				o.destroyed = true;
				Engine.objects.Remove(o);
			}
			else
				((Component)target).gameObject.components.Remove((Component)target);
		}
	}

	public class GameObject : Object
	{
		internal System.Collections.Generic.List<Component> components = new System.Collections.Generic.List<Component>();
		internal bool kept, destroyed;
		bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Engine.Activated(this);
		}

		internal bool IsIn(GameObject root)
		{
			return this == root || (transform.parent != null && transform.parent.gameObject.IsIn(root));
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return Engine.objects.Where(o => o.IsIn(this) && (includeInactive || o.activeInHierarchy)).SelectMany(o => o.components.OfType<T>()).ToArray();
		}

		/// <summary>
		/// Adds only T in this stub, while Unity also adds the components that T's RequireComponent
		/// attributes name.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public static void print(object message)
		{
			Debug.Log(message);
		}

		// The method runs once time seconds of scaled game time have passed.
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, methodName, Time.time + time));
		}
	}

	// World position and rotation (degrees; a positive x turns the view down, as in Unity).
	public class Transform : Component
	{
		public Vector3 position, eulerAngles;
		public Transform parent;

		public Vector3 forward
		{
			get
			{
				float pitch = eulerAngles.x * Mathf.Deg2Rad, yaw = eulerAngles.y * Mathf.Deg2Rad;
				return new Vector3(Mathf.Cos(pitch) * Mathf.Sin(yaw), -Mathf.Sin(pitch), Mathf.Cos(pitch) * Mathf.Cos(yaw));
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}
}
