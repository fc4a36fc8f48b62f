/*
 * Drives level 4, the microwave, through its shared scene and checks the bake, the picked cupcake
 * and the load of level 5, then that buttons are inert out of step and that only one cupcake can
 * be picked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MicrowaveTests : GameTest
{
	public static readonly string[] Scene = {
		"wait 1.2", "drag large_pan rect1", "click microwave_open", "wait 1.2", "click microwave_button", "wait 6.2",
		"click microwave_close", "click small_pan", "wait 0.6", "click cupcake1", "wait 3.5" };

	[Fact]
	public void PanBakesThenAPickedCupcakeLeavesAndNextLoadsLevel5 ()
	{
		Start (4);
		Play (Scene);

		Assert.Contains ("ad shown: Unity Ads", Engine.log);
		Assert.Contains ("sound started: microwave_sound", Engine.log);
		Assert.Equal (1f, At ("bar").localScale.x, 0.01f);
		Assert.Null (GameObject.Find ("cupcake1"));
		Assert.Equal (1f, Sprite ("light_background").color.a);
		Assert.Equal (5.9f, At ("cupcake").position.x, 0.01f);
		Assert.True (Enabled ("next_button"));
		AssertClickLoads ("next_button", 5);
	}

	[Fact]
	public void EachButtonDoesNothingBeforeItsStep ()
	{
		Start (4);
		Play ("wait 1.2", "click microwave_open", "wait 1");
		Assert.Equal (1f, Sprite ("microwave_open").color.a);

		Play ("drag large_pan rect1", "click microwave_button", "click small_pan");
		Assert.DoesNotContain ("sound started: microwave_sound", Engine.log);

		// The steps now go in order but with a 3 wait after the start instead of the scene's 6.2,
		// and no baked pan may appear.
		Play ("click microwave_open", "wait 1", "click microwave_button", "wait 3", "click microwave_close", "click small_pan", "wait 1");
		Assert.Equal (0f, Sprite ("microwave_open").color.a);
		Assert.Null (GameObject.Find ("baked_pan"));
	}

	[Fact]
	public void OnceOneCupcakeIsPickedTheOthersCannotBe ()
	{
		Start (4);
		// The scene up to the baked pan's cupcakes.
		Play (Scene.Take (9).ToArray ());
		Play ("click cupcake2", "click cupcake3", "wait 0.5");

		Assert.Equal (1f, At ("cupcake3").localScale.x);
		Assert.False (Enabled ("cupcake3"));
	}
}
