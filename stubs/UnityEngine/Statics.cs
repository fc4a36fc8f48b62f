// Stand-in for the Unity engine's static services (Input, Cursor, Application, Time, Debug) and
// the WaitForSeconds and RequireComponent types, written for this project.
using System;

namespace UnityEngine
{
	public static class Input
	{
		/// <summary>
		/// The pointer in screen pixels, set by the engine from the player's commands.
		/// </summary>
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		/// <summary>
		/// The build index of the level now loaded.
		/// </summary>
		public static int loadedLevel;

		/// <summary>
		/// The level loads at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Engine.pendingLevel = index;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("URL opened: " + url);
		}
	}

	/// <summary>
	/// Simulated time, in seconds since the engine was reset.
	/// </summary>
	public static class Time
	{
		public static float time;
		public static float deltaTime = Engine.frameTime;
	}

	/// <summary>
	/// Writes to the engine's log.
	/// </summary>
	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.log.Add (message.ToString ());
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// AddComponent adds the named component first where the object lacks it.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent (Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}
	}
}
