/*
 * Drives level 3: twelve pours must fill every tray mould before next loads level 4, and a pan
 * dropped off the tray must return and pour nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PouringTests : GameTest
{
	public static readonly string[] Scene = Pours ();

	/// <summary>
	/// Builds 26 commands: a 1.5 wait, twelve drag and 3.3 wait pairs, and a closing 3, so the
	/// waits total 1.5 + 12 × 3.3 + 3 = 44.1.
	/// </summary>
	static string[] Pours ()
	{
		List<string> commands = new List<string> { "wait 1.5" };
		for (int i = 0; i < 12; i++)
			commands.AddRange (new[] { "drag pan rect1", "wait 3.3" });
		commands.Add ("wait 3");
		return commands.ToArray ();
	}

	[Fact]
	public void TwelvePoursFillEveryMouldThenNextLoadsLevel4 ()
	{
		Start (3);
		Play (Scene);

		for (int i = 1; i <= 12; i++)
			Assert.Equal (1f, At ("tray_layer" + i).localScale.y, 0.01f);
		Assert.Equal (0.8f, At ("pan_layer").localScale.x, 0.01f);
		Assert.Equal (0.4f, At ("pan_layer").localScale.y, 0.01f);
		Assert.Equal (7.33f, At ("tray").position.x, 0.01f);
		Assert.True (Enabled ("next_button"));
		AssertClickLoads ("next_button", 4);
	}

	[Fact]
	public void PanReleasedOffTheTrayGoesBackAndPoursNothing ()
	{
		Start (3);
		Play ("wait 1.5", "drag pan text", "wait 3", "click next_button");

		Assert.Equal (-3.05f, At ("pan").position.x, 0.01f);
		Assert.Equal (0f, At ("tray_layer1").localScale.x);
		Assert.Equal (0f, Sprite ("indication1").color.a);
		Assert.NotNull (GameObject.Find ("pan").GetComponent<Drag> ());
		Assert.Equal (3, Application.loadedLevel);
	}
}
