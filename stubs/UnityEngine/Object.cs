// Stand-in for the Unity engine's objects (Object, GameObject, Component, Behaviour, MonoBehaviour),
// written for this project: Unity does not run here. Only the members the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		/// <summary>
		/// Takes effect at the end of the frame, as in Unity.
		/// </summary>
		public static void Destroy (Object obj)
		{
			Engine.Destroy (obj);
		}
	}

	public sealed class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		/// <summary>
		/// An inactive parent hides its children.
		/// </summary>
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		Component AddComponent (Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes (typeof (RequireComponent), true))
			{
				if (GetComponent (required.m_Type0) == null)
					AddComponent (required.m_Type0);
			}
			Component component = (Component)Activator.CreateInstance (type, true);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		Component GetComponent (Type type)
		{
			foreach (Component component in components)
			{
				if (type.IsInstanceOfType (component))
					return component;
			}
			return null;
		}

		public T GetComponent<T> ()
		{
			return (T)(object)GetComponent (typeof (T));
		}

		public T[] GetComponents<T> ()
		{
			List<T> found = new List<T> ();
			foreach (Component component in components)
			{
				if (component is T)
					found.Add ((T)(object)component);
			}
			return found.ToArray ();
		}

		/// <summary>
		/// Calls the method on each behaviour of the object, starting it as a coroutine where it
		/// returns IEnumerator.
		/// </summary>
		public void SendMessage (string methodName)
		{
			if (destroyed)
				return;
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour> ())
				Engine.Call (behaviour, methodName);
		}

		/// <summary>
		/// Active objects only.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject found in Engine.objects)
			{
				if (found.name == name && found.activeInHierarchy)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Active objects only.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.FindAll (found => found.tag == tag && found.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string name { get { return gameObject.name; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// Script methods (Start, Update, the pointer's OnMouseDown, OnMouseDrag and OnMouseUp, messages,
	/// invokes and coroutines) are found by name, private ones too.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			Engine.Schedule (this, methodName, time);
		}

		/// <summary>
		/// Runs the method at once up to its first yield; a method that returns void simply runs.
		/// </summary>
		public void StartCoroutine (string methodName)
		{
			Engine.Call (this, methodName);
		}

		/// <summary>
		/// Ends the coroutines of this behaviour that were started under the name.
		/// </summary>
		public void StopCoroutine (string methodName)
		{
			Engine.StopCoroutines (this, methodName);
		}
	}
}
