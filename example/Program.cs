/*
 * Plays the game from typed console commands, printing its log lines.
 */
using System;

public static class Program
{
	public static void Main ()
	{
		Player.Run (Console.In, Console.Out);
	}
}
