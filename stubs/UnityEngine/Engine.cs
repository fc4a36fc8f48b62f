// Stand-in for the Unity engine's player loop, written for this project: Unity does not run here.
// It holds the loaded level's objects, runs frames in simulated time, passes the player's pointer
// to the object under it and keeps a log of what the player would see and hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1f / 60f;

		/// <summary>
		/// One line for each level loaded, sound started, URL opened, ad shown and script exception.
		/// </summary>
		public static readonly List<string> log = new List<string> ();

		/// <summary>
		/// Every object of the loaded level, active or not.
		/// </summary>
		public static readonly List<GameObject> objects = new List<GameObject> ();

		/// <summary>
		/// Builds a level's objects when it loads; the scenes are the host program's part.
		/// </summary>
		public static Action<int> levelBuilder;

		internal static int pendingLevel = -1;
		static double time;
		static readonly List<Object> pendingDestroys = new List<Object> ();
		static readonly List<Scheduled> scheduled = new List<Scheduled> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static GameObject pointerTarget;
		static bool pointerPressed, pointerReleased;

		// A due invoke (no routine) or a coroutine waiting for its time.
		class Scheduled
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator routine;
			public double due;
			public bool done;
		}

		/// <summary>
		/// Clears the level, the log and the clock, as a fresh start of the game.
		/// </summary>
		public static void Reset ()
		{
			ClearLevel ();
			log.Clear ();
			pendingDestroys.Clear ();
			pendingLevel = -1;
			time = 0;
			Time.time = 0f;
			Input.mousePosition = Vector3.zero;
			Input.multiTouchEnabled = true;
			Cursor.visible = true;
			Application.loadedLevel = 0;
		}

		/// <summary>
		/// Presses the pointer on the object at the screen point; the next frame sends OnMouseDown.
		/// </summary>
		public static void Press (GameObject target, Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			pointerTarget = target;
			pointerPressed = true;
		}

		/// <summary>
		/// Moves the held pointer; each frame while it is held sends OnMouseDrag.
		/// </summary>
		public static void Move (Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
		}

		/// <summary>
		/// Lets the pointer go; the next frame sends OnMouseUp.
		/// </summary>
		public static void Release ()
		{
			pointerReleased = true;
		}

		/// <summary>
		/// One frame: pointer events, Start, Update, due invokes and coroutines, then destroys and a
		/// pending level load.
		/// </summary>
		public static void Frame ()
		{
			time += frameTime;
			Time.time = (float)time;
			Time.deltaTime = frameTime;

			if (pointerTarget != null)
			{
				string message = pointerPressed ? "OnMouseDown" : pointerReleased ? "OnMouseUp" : "OnMouseDrag";
				if (pointerTarget.activeInHierarchy)
					pointerTarget.SendMessage (message);
				if (message == "OnMouseUp")
					pointerTarget = null;
				pointerPressed = false;
			}
			if (pointerTarget == null)
				pointerReleased = false;

			// Start may add behaviours; they start in the same frame. The pass that starts none has
			// them all for Update.
			List<MonoBehaviour> behaviours;
			bool any;
			do
			{
				any = false;
				behaviours = ActiveBehaviours ();
				foreach (MonoBehaviour behaviour in behaviours)
				{
					if (!behaviour.started && behaviour.enabled)
					{
						behaviour.started = any = true;
						Call (behaviour, "Start");
					}
				}
			}
			while (any);
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.started && behaviour.enabled)
					Call (behaviour, "Update");
			}

			foreach (Scheduled item in scheduled.ToArray ())
			{
				if (item.done || !Alive (item.owner) || item.due > time + 1e-6)
					continue;
				if (item.routine == null)
				{
					item.done = true;
					Call (item.owner, item.name);
				}
				else
					Step (item);
			}
			scheduled.RemoveAll (item => item.done || !Alive (item.owner));

			foreach (Object obj in pendingDestroys.ToArray ())
				DestroyNow (obj);
			pendingDestroys.Clear ();
			if (pendingLevel >= 0)
				LoadNow ();
		}

		static List<MonoBehaviour> ActiveBehaviours ()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour> ();
			foreach (GameObject obj in objects.ToArray ())
			{
				if (obj.activeInHierarchy)
					found.AddRange (obj.GetComponents<MonoBehaviour> ());
			}
			return found;
		}

		static bool Alive (MonoBehaviour owner)
		{
			return !owner.destroyed && !owner.gameObject.destroyed;
		}

		static MethodInfo Method (Type type, string name)
		{
			MethodInfo found;
			if (methods.TryGetValue ((type, name), out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethod (name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			methods[(type, name)] = found;
			return found;
		}

		/// <summary>
		/// Calls the behaviour's method by name, starting it as a coroutine where it returns
		/// IEnumerator. An exception is logged and the game goes on.
		/// </summary>
		internal static void Call (MonoBehaviour behaviour, string name)
		{
			MethodInfo method = Method (behaviour.GetType (), name);
			if (method == null)
				return;
			object result;
			try
			{
				result = method.Invoke (method.IsStatic ? null : behaviour, null);
			}
			catch (TargetInvocationException exception)
			{
				LogException (behaviour, name, exception.InnerException);
				return;
			}
			IEnumerator routine = result as IEnumerator;
			if (routine != null)
			{
				Scheduled item = new Scheduled { owner = behaviour, name = name, routine = routine };
				scheduled.Add (item);
				Step (item);
			}
		}

		// Runs a coroutine up to its next yield.
		static void Step (Scheduled item)
		{
			try
			{
				if (item.routine.MoveNext ())
				{
					WaitForSeconds wait = item.routine.Current as WaitForSeconds;
					item.due = time + (wait != null ? wait.seconds : 0f);
				}
				else
					item.done = true;
			}
			catch (Exception exception)
			{
				item.done = true;
				LogException (item.owner, item.name, exception);
			}
		}

		static void LogException (MonoBehaviour behaviour, string name, Exception exception)
		{
			Debug.Log ("script exception in " + behaviour.GetType ().Name + "." + name + ": " + exception.GetType ().Name + ": " + exception.Message);
		}

		internal static void Schedule (MonoBehaviour owner, string name, float delay)
		{
			scheduled.Add (new Scheduled { owner = owner, name = name, due = time + delay });
		}

		internal static void StopCoroutines (MonoBehaviour owner, string name)
		{
			foreach (Scheduled item in scheduled)
			{
				if (item.owner == owner && item.name == name && item.routine != null)
					item.done = true;
			}
		}

		internal static void Destroy (Object obj)
		{
			if (obj != null)
				pendingDestroys.Add (obj);
		}

		static void DestroyNow (Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject == null)
			{
				Component component = (Component)obj;
				component.destroyed = true;
				component.gameObject.components.Remove (component);
				return;
			}
			if (gameObject.transform.parent != null)
				gameObject.transform.parent.children.Remove (gameObject.transform);
			DestroyTree (gameObject);
		}

		// An object goes with its children and its components.
		static void DestroyTree (GameObject gameObject)
		{
			gameObject.destroyed = true;
			objects.Remove (gameObject);
			foreach (Component component in gameObject.components)
				component.destroyed = true;
			foreach (Transform child in gameObject.transform.children)
				DestroyTree (child.gameObject);
		}

		// The level's objects go, with their invokes, coroutines and the held pointer.
		static void ClearLevel ()
		{
			foreach (GameObject found in objects.ToArray ())
				DestroyTree (found);
			scheduled.Clear ();
			pointerTarget = null;
			pointerPressed = pointerReleased = false;
		}

		// Clears the level, then builds the next.
		static void LoadNow ()
		{
			int level = pendingLevel;
			pendingLevel = -1;
			ClearLevel ();
			Application.loadedLevel = level;
			Debug.Log ("level loaded: " + level);
			if (levelBuilder != null)
				levelBuilder (level);
		}
	}
}
