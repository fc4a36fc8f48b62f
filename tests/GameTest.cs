using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a cleared engine and a fresh start of the app: the plain singletons that
/// outlive scene loads are dropped too.
/// </summary>
public abstract class GameTest
{
	protected GameTest ()
	{
		foreach (System.Type type in new[] { typeof (ShowAds), typeof (GameManager) })
			type.GetField ("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue (null, null);
	}

	protected static void Start (int level)
	{
		Player.Start (TextWriter.Null, level);
	}

	protected static void Play (params string[] commands)
	{
		foreach (string command in commands)
			Player.Command (command);
	}

	protected static Transform At (string name)
	{
		return GameObject.Find (name).transform;
	}

	protected static tk2dSprite Sprite (string name)
	{
		return GameObject.Find (name).GetComponent<tk2dSprite> ();
	}

	protected static bool Enabled (string name)
	{
		return GameObject.Find (name).GetComponent<tk2dButton> ().enabled;
	}

	protected static void AssertLevel (int level)
	{
		Assert.Equal (level, Application.loadedLevel);
		Assert.Contains ("level loaded: " + level, Engine.log);
	}

	// The button loads the level, and no script exception was logged on the way.
	protected static void AssertClickLoads (string button, int level)
	{
		Play ("click " + button);
		AssertLevel (level);
		AssertNoScriptException ();
	}

	protected static void AssertNoScriptException ()
	{
		Assert.DoesNotContain (Engine.log, line => line.StartsWith ("script exception"));
	}
}
