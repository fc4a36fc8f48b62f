// The engine's part that the player's hand plays: starts the game at level 0, runs the frames and
// passes the pointer from typed commands, and prints the engine's log lines as they happen.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Player
{
	public const string help = "commands: click NAME, drag NAME ONTO, wait SECONDS, show NAME";
	// Frames the pointer takes to move from one object onto another.
	const int dragFrames = 12;
	static TextWriter output = TextWriter.Null;
	static int printed;

	/// <summary>
	/// Starts the game afresh at the level, printing to the writer.
	/// </summary>
	public static void Start (TextWriter writer, int level = 0)
	{
		Engine.Reset ();
		Engine.levelBuilder = Levels.Build;
		output = writer;
		printed = 0;
		Application.LoadLevel (level);
		Frame ();
	}

	/// <summary>
	/// Starts the game and runs the commands read until the input ends.
	/// </summary>
	public static void Run (TextReader input, TextWriter writer)
	{
		Start (writer);
		writer.WriteLine (help);
		string line;
		while ((line = input.ReadLine ()) != null)
			Command (line);
	}

	public static void Command (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float seconds;
		if (words.Length == 0)
			return;
		if (words[0] == "click" && words.Length == 2)
			Click (words[1]);
		else if (words[0] == "drag" && words.Length == 3)
			Drag (words[1], words[2]);
		else if (words[0] == "wait" && words.Length == 2 && float.TryParse (words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			Wait (seconds);
		else if (words[0] == "show" && words.Length == 2)
			output.WriteLine (Show (words[1]));
		else
			output.WriteLine ("unknown command: " + line + " (" + help + ")");
	}

	/// <summary>
	/// Presses and releases the pointer on the object.
	/// </summary>
	public static void Click (string name)
	{
		GameObject target = Active (name);
		if (target == null)
			return;
		Engine.Press (target, ScreenPoint (target));
		Frame ();
		Engine.Release ();
		Frame ();
	}

	/// <summary>
	/// Presses on the object, moves the pointer over several frames onto the other's centre and
	/// releases it there.
	/// </summary>
	public static void Drag (string name, string onto)
	{
		GameObject target = Active (name), goal = Active (onto);
		if (target == null || goal == null)
			return;
		Vector3 from = ScreenPoint (target), to = ScreenPoint (goal);
		Engine.Press (target, from);
		Frame ();
		for (int i = 1; i <= dragFrames; i++)
		{
			Engine.Move (from + (to - from) * (i / (float)dragFrames));
			Frame ();
		}
		Engine.Release ();
		Frame ();
	}

	/// <summary>
	/// Lets the game run that long in simulated time.
	/// </summary>
	public static void Wait (float seconds)
	{
		for (int frames = (int)Math.Round (seconds / Engine.frameTime); frames > 0; frames--)
			Frame ();
	}

	/// <summary>
	/// The object's state, inactive objects included.
	/// </summary>
	public static string Show (string name)
	{
		GameObject obj = Engine.objects.Find (found => found.name == name);
		if (obj == null)
			return "no object named " + name;
		Transform t = obj.transform;
		string text = string.Format (CultureInfo.InvariantCulture, "{0}: {1}, position {2}, scale {3}, rotation {4:0.00}",
			name, obj.activeInHierarchy ? "active" : "inactive", t.position, t.localScale, t.eulerAngles.z);
		tk2dSprite sprite = obj.GetComponent<tk2dSprite> ();
		if (sprite != null)
		{
			string[] names = sprite.Collection.spriteNames;
			text += string.Format (CultureInfo.InvariantCulture, ", alpha {0:0.00}, sprite {1}", sprite.color.a,
				sprite.spriteId >= 0 && sprite.spriteId < names.Length ? names[sprite.spriteId] : "none");
		}
		if (obj.GetComponent<tk2dButton> () != null)
			text += ", button " + (obj.GetComponent<tk2dButton> ().enabled ? "enabled" : "disabled");
		if (obj.GetComponent<Renderer> () != null)
			text += ", sorting order " + obj.GetComponent<Renderer> ().sortingOrder;
		return text;
	}

	static GameObject Active (string name)
	{
		GameObject found = GameObject.Find (name);
		if (found == null)
			output.WriteLine ("no active object named " + name);
		return found;
	}

	static Vector3 ScreenPoint (GameObject target)
	{
		return Camera.main.WorldToScreenPoint (target.transform.position);
	}

	static void Frame ()
	{
		Engine.Frame ();
		while (printed < Engine.log.Count)
			output.WriteLine (Engine.log[printed++]);
	}
}
