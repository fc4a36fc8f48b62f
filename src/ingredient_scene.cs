/*
 * Runs a scripted recipe scene where ingredients go into a bowl one at a time, each becoming
 * draggable only after the previous one has finished. Start hides or zero-scales every result
 * sprite, then slides the flour spoon in. Each public ingredient method tweens its object to the
 * bowl, and iTween's oncomplete message then runs a matching *_action routine. That routine plays
 * particles or sound, grows a bowl layer, removes the object, calls celebrations, and adds Drag
 * and ScaleBtnEffect to the next object: spoon, flour, milk, cream, syrup, sugar, salt, cheese
 * bowl, baking powder, egg1, egg2, then the grinder. The grinder step runs the self-restarting
 * coroutines mix and grind until mixed_layer is opaque, then enables next_button, which loads
 * scene index 3.
 */
using UnityEngine;
using System.Collections;

public class ingredient_scene : MonoBehaviour {
	/// <summary>
	/// Filled once in Start from the "flip" tag. grind mirrors these objects on x, and mix restores
	/// them to scale (1,1).
	/// </summary>
	public GameObject[] flips;
	// Use this for initialization
	void Start () {
		// The flag stays false until flour_spoon_action has filled the spoon, so each scene load
		// starts with an empty spoon.
		GameManager.Instance.flour = false;
		
		// Result sprites are hidden through alpha 0 rather than deactivated. GameObject.Find only
		// returns active objects, and the later steps look these up by name and fade them in.
		GameObject.Find("flour_spoon_layer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("indication2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("broken_egg1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("broken_egg2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("egg1_in_bowl").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("egg2_in_bowl").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("mixed_layer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("next_button").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		// The next button is both invisible and disabled here. The end of mix turns both back on
		// together.
		GameObject.Find("next_button").GetComponent<tk2dButton> ().enabled = false;
		
		// These layers start at zero scale so that each ScaleTo in the action routines grows them
		// from nothing; most grow to 1, while syrup grows only to 0.5.
		GameObject.Find("flour_layer").transform.localScale = new Vector2(0f,0f);
		GameObject.Find("milk_layer").transform.localScale = new Vector2(0f,0f);
		GameObject.Find("cream_layer").transform.localScale = new Vector2(0f,0f);
		GameObject.Find("syrup_layer").transform.localScale = new Vector2(0f,0f);
		GameObject.Find("baking_powder_layer").transform.localScale = new Vector2(0f,0f);

		// The grinder button stays unusable until egg2_action has slid it in and re-enabled it.
		GameObject.Find("grinder_button").GetComponent<tk2dButton> ().enabled = false;

		// Taken once here; objects tagged "flip" that appear later are not in the array that grind
		// and mix use.
		flips = GameObject.FindGameObjectsWithTag ("flip");
		
		iTween.MoveTo(GameObject.Find("text1"), iTween.Hash("y", -2.63f, "delay", 0.25f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));
		// The spoon starts moving after text1's 0.25 s delay plus its 1 s move. Its own 1.25 s
		// delay and 1 s move mean Start_action runs about 2.25 s after Start.
		iTween.MoveTo(GameObject.Find("flour_spoon"), iTween.Hash("x", 3.160271f, "delay", 1.25f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "Start_action", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Runs only after the slide-in finishes, so the spoon cannot be grabbed or scaled while it is
	/// still tweening into place.
	/// </summary>
	void Start_action () {
		GameObject.Find("flour_spoon").AddComponent<ScaleBtnEffect>();
		GameObject.Find("flour_spoon").AddComponent<Drag>();
	}
	/// <summary>
	/// First spoon step: moves the empty spoon to the bag at (-3.27, 1.05) in 0.5 s, then
	/// flour_spoon_action scoops.
	/// </summary>
	public void flour_spoon () {
		// Sorting order 13 draws the bag above the spoon while it dips in. flour_spoon_action puts
		// it back to 2 once the spoon is lifted.
		GameObject.Find ("flour_bag_layer").GetComponent<Renderer>().sortingOrder = 13;
		iTween.MoveTo(GameObject.Find("flour_spoon"), iTween.Hash("x", -3.269067f, "y", 1.050835f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "flour_spoon_action", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Scoop sequence of about 1.1 s: tilt, fill, lift, then mark the flour as taken and make the
	/// spoon draggable again.
	/// </summary>
	IEnumerator flour_spoon_action () {
		yield return new WaitForSeconds(0.1f);
		iTween.RotateTo(GameObject.Find("flour_spoon"), iTween.Hash("z", -23.0266, "y",0.91f,  "time", 0.25f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.25f);
		// The bag is shortened to 85% height and the spoon's flour sprite is shown at the same
		// moment, so the flour looks moved from bag to spoon.
		GameObject.Find("flour_bag_layer").transform.localScale = new Vector2 (1f, 0.85f);
		GameObject.Find("flour_spoon_layer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(0.25f);
		iTween.MoveTo(GameObject.Find("flour_spoon"), iTween.Hash("y", 1.61f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("flour_bag_layer").GetComponent<Renderer>().sortingOrder = 2;
		// Set only after the lift finishes, with the spoon holding flour.
		GameManager.Instance.flour = true;
		iTween.Resume(GameObject.Find("flour_spoon"));
		// A second Drag is added to the spoon after the flag is set, so the full spoon can be
		// moved again.
		GameObject.Find("flour_spoon").AddComponent<Drag>();
	}
	public void flour () {
		// Straightens the spoon while carrying it to the bowl; both tweens last 0.5 s, so it
		// arrives level.
		iTween.RotateTo(GameObject.Find("flour_spoon"), iTween.Hash("z", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("flour_spoon"), iTween.Hash("x", 0.4478995f, "y", 0.7189495f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "flour_action", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Pour sequence. From arrival it takes 0.1 + 4.85 + 1 + 0.5 + 2.5 = 8.95 s before milk becomes
	/// draggable.
	/// </summary>
	IEnumerator flour_action () {
		yield return new WaitForSeconds(0.1f);
		// Spoon at 8 and its flour at 9 keep the flour sprite drawn over the spoon while it
		// empties.
		GameObject.Find ("flour_spoon").GetComponent<Renderer>().sortingOrder = 8;
		GameObject.Find ("flour_spoon_layer").GetComponent<Renderer>().sortingOrder = 9;
		GameObject.Find ("flour_particles").GetComponent<ParticleSystem>().Play();
		// The spoon's flour shrinks while the bowl's flour_layer grows over the same 5 s, so the
		// amount looks moved across.
		iTween.ScaleTo(GameObject.Find("flour_spoon_layer"), iTween.Hash("x", 0f, "y", 0f, "time", 5f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("flour_layer"), iTween.Hash("x", 1f, "y", 1f, "time", 5f, "easetype", iTween.EaseType.linear));
		// Particles stop at 4.85 s, slightly before the 5 s scale tweens finish.
		yield return new WaitForSeconds(4.85f);
		GameObject.Find ("flour_particles").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(1f);
		// The spoon turns back to z 0 as it slides out to x 6.24. Items leave alternately at +6.24
		// and -6.24.
		iTween.RotateTo(GameObject.Find("flour_spoon"), iTween.Hash("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("flour_spoon"), iTween.Hash("x", 6.24f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("flour_bag"), iTween.Hash("x", -6.24f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		// Destroyed only after the 0.5 s exit tween has had time to finish.
		Destroy(GameObject.Find("flour_spoon"));
		celebrations ();
		// The 2.5 s pause lets the celebration sound and particles play before the next item can
		// be dragged.
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("milk").AddComponent<ScaleBtnEffect>();
		GameObject.Find("milk").AddComponent<Drag>();
	}
	public void milk () {
		// Tilts the carton to about 93° while it moves to the bowl, so it arrives already pouring.
		iTween.RotateTo(GameObject.Find("milk"), iTween.Hash("z", 92.947, "y",0.91f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("milk"), iTween.Hash("x", 1.755183f, "y", 0.91f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "milk_action", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Same pattern as flour_action. The sound starts 0.25 s after the particles and stops 0.25 s
	/// after them, so the pour has a short silent lead and tail.
	/// </summary>
	IEnumerator milk_action () {
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("milk").GetComponent<Renderer>().sortingOrder = 5;
		GameObject.Find ("milk_particles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.25f);
		GameObject.Find ("liquid_sound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("milk_layer"), iTween.Hash("x", 1f, "y", 1f, "time", 5f, "easetype", iTween.EaseType.linear));
		// This wait matches milk_layer's 5 s ScaleTo, so the stream stops as the layer reaches
		// full size.
		yield return new WaitForSeconds(5f);
		GameObject.Find ("milk_particles").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(0.25f);
		GameObject.Find ("liquid_sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.25f);
		iTween.RotateTo(GameObject.Find("milk"), iTween.Hash("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("milk"), iTween.Hash("x", -6.24f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		Destroy(GameObject.Find("milk"));
		celebrations ();
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("cream").AddComponent<ScaleBtnEffect>();
		GameObject.Find("cream").AddComponent<Drag>();
	}
	public void cream () {
		// Tilts to about -97°, the opposite way from milk, because cream pours from the other side
		// of the bowl.
		iTween.RotateTo(GameObject.Find("cream"), iTween.Hash("z", -97.099f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("cream"), iTween.Hash("x", -0.4719049f, "y", 0.3634556f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "cream_action", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Unlike milk_action, particles and sound start and stop together.
	/// </summary>
	IEnumerator cream_action () {
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("cream").GetComponent<Renderer>().sortingOrder = 5;
		GameObject.Find ("cream_particles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("liquid_sound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("cream_layer"), iTween.Hash("x", 1f, "y", 1f, "time", 5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(5f);
		GameObject.Find ("cream_particles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("liquid_sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.25f);
		iTween.RotateTo(GameObject.Find("cream"), iTween.Hash("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("cream"), iTween.Hash("x", 6.24f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		Destroy(GameObject.Find("cream"));
		celebrations ();
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("syrup").AddComponent<ScaleBtnEffect>();
		GameObject.Find("syrup").AddComponent<Drag>();
	}
	public void syrup () {
		iTween.RotateTo(GameObject.Find("syrup"), iTween.Hash("z", 110.9542f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("syrup"), iTween.Hash("x", 1.6f, "y", 0.76f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "syrup_action", "oncompletetarget", gameObject));
	}
	IEnumerator syrup_action () {
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("syrup").GetComponent<Renderer>().sortingOrder = 5;
		GameObject.Find ("syrup_particles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("liquid_sound").GetComponent<AudioSource>().Play();
		// Syrup only grows to half scale. Later mix hides syrup_layer entirely once the mixed
		// layer becomes opaque.
		iTween.ScaleTo(GameObject.Find("syrup_layer"), iTween.Hash("x", 0.5f, "y", 0.5f, "time", 5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(5f);
		GameObject.Find ("syrup_particles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("liquid_sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.25f);
		iTween.RotateTo(GameObject.Find("syrup"), iTween.Hash("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("syrup"), iTween.Hash("x", -6.24f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		Destroy(GameObject.Find("syrup"));
		celebrations ();
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("sugar").AddComponent<ScaleBtnEffect>();
		GameObject.Find("sugar").AddComponent<Drag>();
	}
	public void sugar () {
		iTween.RotateTo(GameObject.Find("sugar"), iTween.Hash("z", 234.2426f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", -1.13807f, "y", 0.6592464f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "sugar_action", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Shaking pour: instead of a scale tween, the container follows path1 back and forth for 4 s
	/// while particles fall.
	/// </summary>
	IEnumerator sugar_action () {
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("sugar").GetComponent<Renderer>().sortingOrder = 5;
		// A 0.1 s pingPong loop along path1 makes a fast shake. It never ends by itself, so it is
		// stopped explicitly below.
		iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("path", iTweenPath.GetPath("path1"), "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("sugar_particles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("particles_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(4f);
		// iTween.Stop ends every tween on the sugar object, including the looping shake, before
		// the exit tweens are started.
		iTween.Stop(GameObject.Find("sugar"));
		GameObject.Find ("sugar_particles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("particles_sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.25f);
		iTween.RotateTo(GameObject.Find("sugar"), iTween.Hash("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", 6.24f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		Destroy(GameObject.Find("sugar"));
		celebrations ();
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("salt").AddComponent<ScaleBtnEffect>();
		GameObject.Find("salt").AddComponent<Drag>();
	}
	public void salt () {
		iTween.RotateTo(GameObject.Find("salt"), iTween.Hash("z", 31.9641f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", 1.535715f, "y", 0.5089736f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "salt_action", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Same shaking pattern as sugar_action, using path2. The container leaves rotated to z -90
	/// instead of upright.
	/// </summary>
	IEnumerator salt_action () {
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("salt").GetComponent<Renderer>().sortingOrder = 5;
		iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("path", iTweenPath.GetPath("path2"), "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("salt_particles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("particles_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(4f);
		iTween.Stop(GameObject.Find("salt"));
		GameObject.Find ("salt_particles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("particles_sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.25f);
		iTween.RotateTo(GameObject.Find("salt"), iTween.Hash("z", -90f, "time", 0.1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", -6.24f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		Destroy(GameObject.Find("salt"));
		celebrations ();
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("cheese_bowl").AddComponent<ScaleBtnEffect>();
		GameObject.Find("cheese_bowl").AddComponent<Drag>();
	}
	public void cheese_bowl () {
		iTween.RotateTo(GameObject.Find("cheese_bowl"), iTween.Hash("z", -75.3215f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("cheese_bowl"), iTween.Hash("x", -0.9691464f, "y", 0.394154f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "cheese_bowl_action", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Tips two cheese pieces out of their container into the bowl, then re-parents them so they
	/// stay after the container is destroyed.
	/// </summary>
	IEnumerator cheese_bowl_action () {
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("cheese_bowl").GetComponent<Renderer>().sortingOrder = 5;
		// Cheese pieces at 7 and 6 draw above the container at 5 while they slide out, with
		// cheese1 in front.
		GameObject.Find ("cheese1").GetComponent<Renderer>().sortingOrder = 7;
		GameObject.Find ("cheese2").GetComponent<Renderer>().sortingOrder = 6;
		// islocal makes these coordinates relative to the pieces' current parent, which is
		// expected to be the cheese container at this point.
		iTween.RotateTo(GameObject.Find("cheese2"), iTween.Hash("z", 55.5408f, "time", 0.5f,"islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("cheese2"), iTween.Hash("x", 1.059866f, "y", 0.7398877f, "time", 0.5f,"islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.25f);
		// Each dip sound plays 0.25 s into its piece's 0.5 s move, once per piece.
		GameObject.Find ("dip_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.25f);
		iTween.RotateTo(GameObject.Find("cheese1"), iTween.Hash("z", 51.6981f, "time", 0.5f,"islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("cheese1"), iTween.Hash("x", 0.9503247f, "y", 0.3507503f, "time", 0.5f,"islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.25f);
		GameObject.Find ("dip_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		// Re-parenting to "bowl" is needed because Destroy on cheese_bowl would also destroy its
		// children. It also makes the pieces move with the bowl when the bowl slides out at the
		// end of mix.
		GameObject.Find ("cheese2").transform.parent = GameObject.Find ("bowl").transform;
		GameObject.Find ("cheese1").transform.parent = GameObject.Find ("bowl").transform;
		yield return new WaitForSeconds(0.5f);
		// Order 8 draws the leaving container above both cheese pieces.
		GameObject.Find ("cheese_bowl").GetComponent<Renderer>().sortingOrder = 8;
		iTween.RotateTo(GameObject.Find("cheese_bowl"), iTween.Hash("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("cheese_bowl"), iTween.Hash("x", 6.24f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		Destroy(GameObject.Find("cheese_bowl"));
		celebrations ();
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("baking_powder").AddComponent<ScaleBtnEffect>();
		GameObject.Find("baking_powder").AddComponent<Drag>();
	}
	public void baking_powder () {
		iTween.RotateTo(GameObject.Find("baking_powder"), iTween.Hash("z", 125.6332f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("baking_powder"), iTween.Hash("x", 1.512192f, "y", 0.5966588f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "baking_powder_action", "oncompletetarget", gameObject));
	}
	IEnumerator baking_powder_action () {
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("baking_powder").GetComponent<Renderer>().sortingOrder = 5;
		GameObject.Find ("baking_powder_particles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("powder_sound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("baking_powder_layer"), iTween.Hash("x", 1f, "y", 1f, "time", 5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(5f);
		GameObject.Find ("baking_powder_particles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("powder_sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.25f);
		iTween.RotateTo(GameObject.Find("baking_powder"), iTween.Hash("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("baking_powder"), iTween.Hash("x", -6.24f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		Destroy(GameObject.Find("baking_powder"));
		celebrations ();
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("egg1").AddComponent<ScaleBtnEffect>();
		GameObject.Find("egg1").AddComponent<Drag>();
	}
	/// <summary>
	/// Eggs take a 0.25 s move and no rotation; the cracking is done by swapping sprite alphas in
	/// egg1_action.
	/// </summary>
	public void egg1 () {
		iTween.MoveTo(GameObject.Find("egg1"), iTween.Hash("x", 0.44f, "y", 1.06f, "time", 0.25f, "easetype", iTween.EaseType.linear, "oncomplete", "egg1_action", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Three alpha swaps: whole egg hidden, broken shell shown for 0.25 s, then yolk in the bowl.
	/// The egg object is hidden, not destroyed.
	/// </summary>
	IEnumerator egg1_action () {
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("egg1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("broken_egg1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("egg_cracking_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.25f);
		GameObject.Find("broken_egg1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("egg1_in_bowl").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(1.15f);
		// egg2 becomes draggable 0.1 + 0.25 + 1.15 = 1.5 s after egg1 arrives, with no celebration
		// between the two eggs.
		GameObject.Find("egg2").AddComponent<Drag>();
		GameObject.Find("egg2").AddComponent<ScaleBtnEffect>();
	}
	public void egg2 () {
		iTween.MoveTo(GameObject.Find("egg2"), iTween.Hash("x", -0.17f, "y", 1.06f, "time", 0.25f, "easetype", iTween.EaseType.linear, "oncomplete", "egg2_action", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Final ingredient. It celebrates, sends text1 back down, and after 2.5 s slides in the
	/// grinder button.
	/// </summary>
	IEnumerator egg2_action () {
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("egg2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("broken_egg2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("egg_cracking_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.25f);
		GameObject.Find("broken_egg2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("egg2_in_bowl").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(1.15f);
		celebrations();
		iTween.MoveTo(GameObject.Find("text1"), iTween.Hash("y", -3.8f, "time", 1f, "easetype", iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(2.5f);
		iTween.MoveTo(GameObject.Find("grinder_button"), iTween.Hash("x", -3.887328f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(1f);
		GameObject.Find("grinder_button").AddComponent<ScaleBtnEffect>();
		// The button is enabled only after its 1 s slide-in has finished, so it cannot be pressed
		// while moving.
		GameObject.Find("grinder_button").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Stops whatever tweens are on the button and restores scale 1, so it is not left mid-scale.
	/// It then disables the button so it works once, swaps its sprite by name, and brings in text2
	/// and the grinder.
	/// </summary>
	void grinder_button () {
		iTween.Stop(GameObject.Find("grinder_button"));
		GameObject.Find ("grinder_button").transform.localScale = new Vector2(1f,1f);
		GameObject.Find("grinder_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find("grinder_button").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find("grinder_button").GetComponent<tk2dSprite> ().GetSpriteIdByName("Hue_Saturation-5"));
		iTween.MoveTo(GameObject.Find("text2"), iTween.Hash("y", -2.66f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));
		// Drag and ScaleBtnEffect are added to the grinder in grinder_button_action, only after
		// this 1 s slide has finished.
		iTween.MoveTo(GameObject.Find("grinder"), iTween.Hash("x", 3.282273f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "grinder_button_action", "oncompletetarget", gameObject));
	}
	void grinder_button_action () {
		GameObject.Find("grinder").AddComponent<Drag>();
		GameObject.Find("grinder").AddComponent<ScaleBtnEffect>();
	}
	public void grinder () {
		iTween.MoveTo(GameObject.Find("grinder"), iTween.Hash("x", 1.715761f, "y", 1.050633f, "time", 0.25f, "easetype", iTween.EaseType.linear, "oncomplete", "grinder_action", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Starts the grinding loop. The grinder circles grinder_path every 0.2 s until mix stops it.
	/// </summary>
	IEnumerator grinder_action () {
		yield return new WaitForSeconds(0.1f);
		GameObject.Find ("grinder").GetComponent<Renderer>().sortingOrder = 5;
		iTween.MoveTo(GameObject.Find("grinder"), iTween.Hash("path", iTweenPath.GetPath("grinder_path"), "time", 0.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		GameObject.Find ("grinder_sound").GetComponent<AudioSource>().Play();
		// Both coroutines are started by name, so StopCoroutine with the same string in mix can
		// end them. They run side by side, and mix decides when grinding ends.
		StartCoroutine ("mix");
		StartCoroutine ("grind");
	}
	/// <summary>
	/// Each round waits 0.1 s, checks mixed_layer's alpha and, while it is below 0.9, waits 0.1 s
	/// more, adds 0.05 and starts a fresh mix. From alpha 0 this takes about 18 rounds, roughly 3.6
	/// s.
	/// </summary>
	IEnumerator mix () {
		yield return new WaitForSeconds(0.1f);
		if (GameObject.Find ("mixed_layer").GetComponent<tk2dSprite>().color.a < 0.9f) {
			yield return new WaitForSeconds(0.1f);
			GameObject.Find ("mixed_layer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("mixed_layer").GetComponent<tk2dSprite> ().color.a+0.05f);
			// The current coroutine ends right after this call, so only one mix is active at a
			// time.
			StartCoroutine("mix");
		} else {
			yield return new WaitForSeconds(0.1f);
			// Stopping by name only works because grind was started by string; grind restarts
			// itself every 0.2 s, so without this the flip objects keep mirroring forever. It may
			// stop between the mirror and the restore, so the flip objects are restored here.
			StopCoroutine("grind");
			foreach (GameObject flip in flips) {
				flip.transform.localScale = new Vector2(1f,1f);
			}
			// Ends the looping path tween. Then the grinder is snapped back to the spot grinder()
			// moved it to, since the loop could stop anywhere on the path.
			iTween.Stop(GameObject.Find("grinder"));
			GameObject.Find ("grinder_sound").GetComponent<AudioSource>().Stop();
			GameObject.Find ("grinder").transform.localPosition = new Vector2 (1.715761f, 1.050633f);
			// Syrup is hidden and the mixed layer is forced to full alpha, because the loop stops
			// at 0.9 or more, not exactly 1.
			GameObject.Find ("syrup_layer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("mixed_layer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			yield return new WaitForSeconds(0.25f);
			iTween.MoveTo(GameObject.Find("grinder_button"), iTween.Hash("x", -5.53f, "time", 1f, "easetype", iTween.EaseType.easeInBack));
			iTween.MoveTo(GameObject.Find("text2"), iTween.Hash("y", -3.8f, "time", 1f, "easetype", iTween.EaseType.easeInBack));
			iTween.MoveTo(GameObject.Find("grinder"), iTween.Hash("y", 5.03f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
			celebrations ();
			yield return new WaitForSeconds(1f);
			// The bowl moves in local space to x 6.55, carrying the re-parented cheese and any
			// other children with it.
			iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x", 6.55f, "islocal", true, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(1.5f);
			// The next button appears and becomes pressable 1 + 1.5 = 2.5 s after the celebration.
			GameObject.Find ("next_button").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find("next_button").GetComponent<tk2dButton> ().enabled = true;
			yield return new WaitForSeconds(0.5f);
			StopCoroutine("mix");
		}
	}
	/// <summary>
	/// One 0.2 s cycle: mirror every flip object, restore it, then start a new grind. It repeats
	/// until mix stops it by name.
	/// </summary>
	IEnumerator grind () {
		yield return new WaitForSeconds(0.1f);
		foreach (GameObject flip in flips) {
			flip.transform.localScale = new Vector2(-1f,1f);
		}
		yield return new WaitForSeconds(0.1f);
		foreach (GameObject flip in flips) {
			flip.transform.localScale = new Vector2(1f,1f);
		}
		StartCoroutine("grind");
	}
	/// <summary>
	/// Shared finish for every step: plays the "excellent" sound and the task particles. The
	/// callers wait after it, from 1 s to 2.5 s, before starting anything new.
	/// </summary>
	void celebrations () {
		GameObject.Find ("excellent").GetComponent<AudioSource>().Play();
		GameObject.Find ("task_particles").GetComponent<ParticleSystem>().Play();
	}
	void next_button () {
		// Loads the scene at build index 3.
		Application.LoadLevel (3);
	}
	// Update is called once per frame
	void Update () {

	}
}
