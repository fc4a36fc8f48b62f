/*
 * Drives level 2, the ingredient bowl, through its shared scene and checks every layer, the eggs
 * and the grinder's mix before next loads level 3, then the drag rules: a drop off the zone
 * returns, a locked item stays put, and outside listeners get the drag events.
 */
using UnityEngine;
using Xunit;

public class IngredientTests : GameTest
{
	// From the scene's start until the next button shows.
	public static readonly string[] Scene = {
		"wait 2.5", "drag flour_spoon rect3", "wait 2", "drag flour_spoon rect1", "wait 10",
		"drag milk rect1", "wait 10", "drag cream rect1", "wait 9.5", "drag syrup rect1", "wait 9.5",
		"drag sugar rect1", "wait 8.5", "drag salt rect1", "wait 8.5", "drag cheese_bowl rect1", "wait 6",
		"drag baking_powder rect1", "wait 9.5", "drag egg1 rect1", "wait 2", "drag egg2 rect1", "wait 6",
		"click grinder_button", "wait 1.5", "drag grinder rect2", "wait 7.5" };

	[Fact]
	public void EveryIngredientPoursThenTheGrinderMixesAndNextLoadsLevel3 ()
	{
		Start (2);
		Play (Scene);

		foreach (string layer in new[] { "flour_layer", "milk_layer", "cream_layer", "baking_powder_layer" })
			Assert.Equal (1f, At (layer).localScale.x, 0.01f);
		// Syrup is the one layer expected at half width, 0.5, rather than 1.
		Assert.Equal (0.5f, At ("syrup_layer").localScale.x, 0.01f);
		Assert.Equal (1f, Sprite ("egg1_in_bowl").color.a);
		Assert.Equal (1f, Sprite ("egg2_in_bowl").color.a);
		Assert.Equal (At ("bowl"), At ("cheese1").parent);
		Assert.Equal (1f, Sprite ("mixed_layer").color.a);
		Assert.Null (GameObject.Find ("egg2").GetComponent<Drag> ());
		Assert.Equal (6.55f, At ("bowl").localPosition.x, 0.01f);
		// FindAll matches whole log lines, so exactly ten 'excellent' sound starts are counted.
		Assert.Equal (10, Engine.log.FindAll (line => line == "sound started: excellent").Count);
		AssertClickLoads ("next_button", 3);
	}

	[Fact]
	public void ItemReleasedOffItsZoneGoesBackAndTheHintShowsOnlyWhileHeld ()
	{
		Start (2);
		Play ("wait 2.5");
		Vector3 rest = At ("flour_spoon").position;
		GameObject spoon = GameObject.Find ("flour_spoon");
		// Press, Move and Release are driven by hand with a frame after each, so the hint sprites
		// can be checked while the spoon is still held over text1.
		Engine.Press (spoon, Camera.main.WorldToScreenPoint (rest));
		Engine.Frame ();
		Engine.Move (Camera.main.WorldToScreenPoint (At ("text1").position));
		Engine.Frame ();
		Assert.Equal (1f, Sprite ("indication1").color.a);
		Assert.Equal (0f, Sprite ("indication2").color.a);

		Engine.Release ();
		Engine.Frame ();
		Assert.Equal (0f, Sprite ("indication1").color.a);
		Assert.Equal (rest.x, At ("flour_spoon").position.x, 0.01f);
		Assert.Equal (rest.y, At ("flour_spoon").position.y, 0.01f);
		Assert.Contains ("sound started: drop", Engine.log);
		// The dropped spoon must leave GameManager's flour flag unset.
		Assert.False (GameManager.Instance.flour);
	}

	[Fact]
	public void LockedItemCannotBeDraggedAndNextDoesNothingUntilShown ()
	{
		Start (2);
		Play ("wait 2.5", "drag milk rect1", "click next_button", "wait 1");

		Assert.Equal (-5.2f, At ("milk").position.x, 0.01f);
		Assert.Equal (0f, At ("milk_layer").localScale.x);
		Assert.DoesNotContain ("sound started: pick", Engine.log);
		// Level 2 still loaded shows that the early next click did nothing.
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void DragEventsReachAListenerThatACallerAdds ()
	{
		Start (2);
		Play ("wait 2.5");
		int down = 0, move = 0, up = 0;
		Drag drag = GameObject.Find ("flour_spoon").GetComponent<Drag> ();
		drag.ActionDownEvent += () => down++;
		drag.ActionMoveEvent += () => move++;
		drag.ActionUpEvent += () => up++;
		Play ("drag flour_spoon text1");

		// One drag command gives one press, twelve moves and one release to listeners added after
		// the start.
		Assert.Equal (new[] { 1, 12, 1 }, new[] { down, move, up });
	}
}
