/*
 * Drives level 5 through player commands and checks the decorated cake, the finish and the return
 * to the title, then plays every level's shared scene in one run from a text reader.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DecorationTests : GameTest
{
	public static readonly string[] Scene = {
		"wait 1.5", "click icing_button", "click icing1_button", "click icing4_button", "click fruitscandy_button",
		"click fruitscandy1_button", "click fruitscandy6_button", "click decoration_button", "click decoration1_button",
		"wait 0.6", "click next_button", "wait 3.2" };

	[Fact]
	public void ChoicesGoOnTheCakeThenTheFinishPlaysAndDoneLoadsTheTitle ()
	{
		Start (5);
		Play (Scene);

		Assert.Equal ("on-cake", Sprite ("icing").Collection.spriteNames[Sprite ("icing").spriteId]);
		Assert.Equal (1f, Sprite ("fruitscandy1").color.a);
		Assert.Equal (1f, Sprite ("fruitscandy6").color.a);
		Assert.Equal (1.81f, At ("decoration").localPosition.y, 0.01f);
		Assert.Null (GameObject.Find ("bars"));
		Assert.Contains ("ad shown: Chartboost interstitial at Default", Engine.log);
		Assert.Equal (0.25f, GameObject.Find ("background_music").GetComponent<AudioSource> ().volume);
		Assert.Contains ("sound started: congratulations", Engine.log);
		AssertClickLoads ("done_button", 0);
	}

	[Fact]
	public void StepsDoNothingBeforeTheirTime ()
	{
		Start (5);
		// Step buttons clicked before any icing is chosen must open neither step.
		Play ("wait 1.5", "click fruitscandy_button", "click decoration_button");
		Assert.Null (GameObject.Find ("fruitscandy1_button"));
		Assert.Null (GameObject.Find ("decoration1_button"));

		// Next and done are clicked straight after the picks; the hidden next button, the disabled
		// done button, the remaining bars and level 5 still loaded show that neither acted.
		Play ("click icing_button", "click icing2_button", "click fruitscandy_button", "click fruitscandy3_button", "click next_button", "click done_button", "wait 0.5");
		Assert.Equal (0f, Sprite ("next_button").color.a);
		Assert.False (Enabled ("done_button"));
		Assert.NotNull (GameObject.Find ("bars"));
		Assert.Equal (5, Application.loadedLevel);
		// The step buttons opened by the first icing pulse once, however many frames pass after it.
		Assert.All (new[] { "fruitscandy_button", "decoration_button" }, name => Assert.Single (GameObject.Find (name).GetComponents<PlayButtonTween> ()));
	}

	[Fact]
	public void TheWholeGamePlaysFromTheCommandReaderAndComesRound ()
	{
		string[] next = { "click next_button" };
		// Each scene is followed by next except the last, whose done returns to the title; wait 6
		// and play then reach level 1, so the loads run 0, 1, 2, 3, 4, 5, 0, 1.
		string[] script = TitleTests.Title.Concat (TitleTests.Loading).Concat (IngredientTests.Scene).Concat (next)
			.Concat (PouringTests.Scene).Concat (next).Concat (MicrowaveTests.Scene).Concat (next)
			.Concat (DecorationTests.Scene).Concat (new[] { "click done_button", "wait 6", "click play_button" }).ToArray ();
		StringWriter output = new StringWriter ();
		// Unlike the other tests, the script goes in as newline-joined text, and the player's
		// written output is what is checked.
		Player.Run (new StringReader (string.Join ("\n", script)), output);

		string[] levels = output.ToString ().Split ('\n').Where (line => line.StartsWith ("level loaded")).ToArray ();
		// TrimEnd drops trailing whitespace, such as a carriage return that splitting on '\n'
		// alone would leave.
		Assert.Equal (new[] { 0, 1, 2, 3, 4, 5, 0, 1 }.Select (level => "level loaded: " + level), levels.Select (line => line.TrimEnd ()));
		Assert.DoesNotContain ("script exception", output.ToString ());
	}
}
