// The engine's part that Unity's scene files play: builds each level's objects when it loads.
// The scenes are not in the project, so names, tags and messages follow what the scripts look up;
// positions are placeholders where the scripts do not fix them. Art is a blank placeholder: a
// sprite is its list of sprite names and a colour.
using UnityEngine;

/// <summary>
/// Player.Start sets Build as Engine.levelBuilder, so Engine.LoadNow calls it after it clears the
/// old level. The GameObject constructor adds every object made here to Engine.objects, and
/// GameObject.Find looks them up by these names.
/// </summary>
public static class Levels
{
	// The scene script's object: every button's target.
	static GameObject script;

	public static void Build (int level)
	{
		// Every level gets this camera first, even a number outside the switch. Camera.main finds
		// it by the MainCamera tag, and Player maps positions through it. With the default size of
		// 3.6 over 720 pixels, one unit is 100 pixels, so next_button at (4.8, -2.6) lands on
		// screen at (1120, 100).
		GameObject eye = Obj ("Main Camera", 0f, 0f, null);
		eye.tag = "MainCamera";
		eye.transform.localPosition = new Vector3 (0f, 0f, -10f);
		eye.AddComponent<Camera> ();
		// A level number other than 0 to 5 gets only the camera.
		switch (level)
		{
		case 0:
			MainMenu ();
			break;
		case 1:
			Script<loading_scene> ();
			break;
		case 2:
			Ingredients ();
			break;
		case 3:
			Pouring ();
			break;
		case 4:
			Microwave ();
			break;
		case 5:
			Decoration ();
			break;
		}
	}

	static void MainMenu ()
	{
		Script<main_menu> ();
		Sprite ("title", 0f, 4.6f, null);
		GameObject car = Sprite ("car", 8.5f, -0.5f, null);
		// Children are placed relative to their parent, so tyre1 sits at world (9.1, -1.4).
		Sprite ("tyre1", 0.6f, -0.9f, car);
		Sprite ("tyre2", 3.6f, -0.9f, car);
		Sprite ("door", 2.1f, -0.1f, car, "door", "door-opened");
		Sprite ("light", -3.5f, 2.6f, null);
		Button ("play_button", 0f, -4.6f, null, "play_button").AddComponent<PlayButtonTween> ();
		Button ("rateus_button", 8f, -1.995f, null, "rateus_button");
		Sounds ("title_sound", "car_skid", "door_sound", "buttons_sound");
	}

	static void Ingredients ()
	{
		Script<ingredient_scene> ();
		// A zone's bounds are centred on its position, so rect1 spans x from -1.3 to 1.9 and y
		// from -1 to 1.
		Zone ("rect1", 0.3f, 0f, 3.2f, 2f);
		Zone ("rect2", 1.7f, 1.05f, 1.2f, 1.2f);
		Zone ("rect3", -3.3f, 0.4f, 1.6f, 1.6f);
		GameObject bowl = Sprite ("bowl", 0.3f, -0.6f, null);
		// All six layers share one local point in the bowl, at world (0.3, -0.3).
		foreach (string layer in new[] { "flour_layer", "milk_layer", "cream_layer", "syrup_layer", "baking_powder_layer", "mixed_layer" })
			Sprite (layer, 0f, 0.3f, bowl);
		Sprite ("egg1_in_bowl", 0.15f, 0.4f, bowl);
		Sprite ("egg2_in_bowl", -0.45f, 0.4f, bowl);
		// The inner call builds the bag first, so the layer becomes its child at world (-3.3,
		// 0.5).
		Sprite ("flour_bag_layer", 0f, 0.3f, Sprite ("flour_bag", -3.3f, 0.2f, null));
		Sprite ("flour_spoon_layer", -0.3f, 0f, Sprite ("flour_spoon", 8f, 1.61f, null));
		Sprite ("milk_cap", 0f, 0.6f, Item ("milk", -5.2f, -1.5f));
		Item ("cream", -4f, -1.5f);
		Item ("syrup", -2.8f, -1.5f);
		Item ("sugar", 2.8f, -1.5f);
		Item ("salt", 4f, -1.5f);
		GameObject cheese = Item ("cheese_bowl", 5.2f, -1.5f);
		// cheese1 gets the higher order (3) of the two, and Player.Show reports it.
		Sprite ("cheese1", 0.1f, 0.1f, cheese).GetComponent<Renderer> ().sortingOrder = 3;
		Sprite ("cheese2", -0.1f, 0.1f, cheese).GetComponent<Renderer> ().sortingOrder = 2;
		Item ("baking_powder", -5.4f, 0.9f);
		Item ("egg1", 4.6f, 0.2f);
		Item ("egg2", 5.4f, 0.2f);
		Sprite ("broken_egg1", 0.44f, 1.06f, null);
		Sprite ("broken_egg2", -0.17f, 1.06f, null);
		// The flip tag goes on the blades, which Sprite returns, not on the grinder.
		Sprite ("grinder_blades", 0f, -0.4f, Sprite ("grinder", 8f, 1.6f, null)).tag = "flip";
		Button ("grinder_button", -5.53f, 1.8f, null, "grinder_button", "grinder_button", "Hue_Saturation-5");
		Button ("next_button", 4.8f, -2.6f, null, "next_button");
		Sprite ("indication1", -3.3f, 1.5f, null);
		Sprite ("indication2", 0.3f, 1.5f, null);
		Sprite ("text1", 0f, -3.8f, null);
		Sprite ("text2", 0f, -3.8f, null);
		Particles ("flour_particles", "milk_particles", "cream_particles", "syrup_particles", "sugar_particles", "salt_particles", "baking_powder_particles", "task_particles");
		Sounds ("liquid_sound", "particles_sound", "dip_sound", "powder_sound", "egg_cracking_sound", "grinder_sound", "excellent", "pick", "drop");
		// The first x, y pair also places the path object. path1 gets two nodes, and grinder_path
		// gets four, ending where it began.
		Path ("path1", -1.13807f, 0.6592464f, -1.05f, 0.75f);
		Path ("path2", 1.535715f, 0.5089736f, 1.62f, 0.6f);
		Path ("grinder_path", 1.715761f, 1.050633f, 1.82f, 1.12f, 1.61f, 1.12f, 1.715761f, 1.050633f);
	}

	static void Pouring ()
	{
		Script<pouring_scene> ();
		Sprite ("pan_layer", 0f, 0.1f, Sprite ("pan", -7f, -0.3915931f, null));
		GameObject tray = Sprite ("tray", 0.3f, 0f, null);
		// i % 4 picks the column and i / 4 the row, giving three rows of four. For example,
		// tray_layer6 (i = 5) sits at local (-0.5, 0), which is world (-0.2, 0).
		for (int i = 0; i < 12; i++)
			Sprite ("tray_layer" + (i + 1), -1.5f + (i % 4), 0.45f - 0.45f * (i / 4), tray).tag = "tray_layers";
		Zone ("rect1", 0.3f, 0.1f, 4.2f, 1.8f);
		Sprite ("indication1", -1.2f, 1.4f, null).AddComponent<LeftArrowEffect> ();
		Sprite ("text", 0f, -3.77f, null);
		Button ("next_button", 4.8f, -2.6f, null, "next_button");
		Particles ("pan_particles", "task_particles");
		Sounds ("excellent", "pick", "drop");
	}

	static void Microwave ()
	{
		Script<microwave_scene> ();
		Sprite ("large_pan", -7f, -0.6f, null);
		Zone ("rect1", 1.2f, 0.3f, 3.6f, 2.6f);
		Button ("small_pan", 0.9f, 0.2f, null, "small_pan_button", "small_pan", "after-baking-copy");
		// Both sit on one point. Player presses the object it names directly, with no hit test, so
		// the overlap does not choose which one gets the pointer.
		Button ("microwave_open", 1.2f, 0.3f, null, "microwave_open_button");
		Button ("microwave_close", 1.2f, 0.3f, null, "microwave_close_button");
		Button ("microwave_button", 3.4f, 0.3f, null, "microwave_button", "microwave_button", "Vector-Smart-pred");
		GameObject pan = Sprite ("baked_pan", -2.079429f, -0.6380311f, null);
		// This makes a two-by-two grid. cupcake3 (i = 2) sits at local (-0.4, -0.25) on the baked
		// pan.
		for (int i = 0; i < 4; i++)
			Button ("cupcake" + (i + 1), -0.4f + 0.8f * (i % 2), 0.25f - 0.5f * (i / 2), pan, "cupcake" + (i + 1) + "_button").tag = "cup_cakes";
		Sprite ("light_background", 0.9330035f, -1.403014f, null).AddComponent<Rotation> ();
		Sprite ("cupcake", 0.9330035f, -1.403014f, null).transform.localScale = new Vector3 (3f, 3f, 1f);
		Sprite ("bar", 3.4f, -0.9f, null);
		Sprite ("text", 0f, -3.78f, null);
		Sprite ("indication1", 0.9f, 1.3f, null);
		Sprite ("indication2", 1.2f, 1.8f, null);
		Button ("next_button", 4.8f, -2.6f, null, "next_button");
		Particles ("steam_particles", "task_particles");
		Sounds ("microwave_door_sound", "microwave_sound", "excellent", "pick", "drop");
	}

	static void Decoration ()
	{
		// The scene is kept so the panels below can be stored in its fields.
		decoration_scene scene = Script<decoration_scene> ();
		GameObject cake = Sprite ("cup_cake", 0f, 0f, null);
		Sprite ("icing", 0f, 0.8f, cake, "sff", "fsdd", "sd", "on-cake");
		Sprite ("decoration", 0.003853858f, 4.2f, cake, "Vector-Smart-Object11", "Vector-Smart-Object14", "Vector-Smart-Object12", "Vector-Smart-Object13", "Vector-Smart-Object 4");
		// The values are x, y pairs, one for each candy. For example, i = 2 reads (-4.007977,
		// 1.004638).
		float[] starts = { -4.074915f, 2.264638f, -4.047782f, 1.514638f, -4.007977f, 1.004638f, -4.068975f, 0.1646379f, -4.054303f, -0.5953621f, -4.014915f, -1.505362f };
		for (int i = 0; i < 6; i++)
		{
			float x = starts[2 * i], y = starts[2 * i + 1];
			Sprite ("fruitscandy" + (i + 1), x, y, cake).tag = "fruitcandies";
			// Each path runs from the candy's start, through (-2, 1.9), to an end whose x steps by
			// 0.3: i = 5 ends at (0.75, 1.2).
			Path ("fruitcandy" + (i + 1) + "_path", x, y, -2f, 1.9f, -0.75f + 0.3f * i, 1.2f);
		}
		// side_bar and lower_bar hang under bars, so deactivating bars hides both through
		// activeInHierarchy.
		GameObject bars = Obj ("bars", 0f, 0f, null);
		GameObject side = Obj ("side_bar", -6.5f, 0f, bars);
		Button ("icing_button", 0f, 1.5f, side, "icing_button").tag = "buttons";
		Button ("fruitscandy_button", 0f, 0f, side, "fruitscandy_button").tag = "buttons";
		Button ("decoration_button", 0f, -1.5f, side, "decoration_button").tag = "buttons";
		GameObject lower = Obj ("lower_bar", 0f, -4.6f, bars);
		scene.icing_buttons = Panel ("icing_buttons", lower, "icing", 4);
		scene.fruitscandy_buttons = Panel ("fruitscandy_buttons", lower, "fruitscandy", 6);
		scene.decoration_buttons = Panel ("decoration_buttons", lower, "decoration", 5);
		Sprite ("welldone", 0f, 4.6f, null);
		Button ("next_button", 4.8f, -2.6f, null, "next_button");
		Button ("done_button", 4.8f, 2.6f, null, "done_button");
		Particles ("task_particles", "task_particles1", "task_particles2");
		Sounds ("background_music", "well_done", "congratulations", "excellent");
	}

	// A panel of buttons named PREFIX1_button onwards, each sending its own name.
	static GameObject Panel (string name, GameObject parent, string prefix, int count)
	{
		GameObject panel = Obj (name, 0f, 0f, parent);
		for (int i = 0; i < count; i++)
			Button (prefix + (i + 1) + "_button", -3f + 1.1f * i, 0f, panel, prefix + (i + 1) + "_button");
		return panel;
	}

	static T Script<T> () where T : MonoBehaviour
	{
		// This replaces the shared target. Each level must call it before any Button, or the
		// buttons would point at the previous level's destroyed object.
		script = new GameObject (typeof (T).Name);
		return script.AddComponent<T> ();
	}

	static GameObject Obj (string name, float x, float y, GameObject parent)
	{
		GameObject obj = new GameObject (name);
		if (parent != null)
			obj.transform.parent = parent.transform;
		obj.transform.localPosition = new Vector3 (x, y, 0f);
		return obj;
	}

	// A one-unit sprite; its first name shows, the others can be set.
	static GameObject Sprite (string name, float x, float y, GameObject parent, params string[] names)
	{
		GameObject obj = Obj (name, x, y, parent);
		// Player.Show indexes spriteId into this list, so a sprite given no names lists only its
		// own name.
		obj.AddComponent<tk2dSprite> ().Collection.spriteNames = names.Length > 0 ? names : new[] { name };
		// A one-by-one size makes its bounds a one-unit box centred on the object.
		obj.GetComponent<Renderer> ().size = new Vector2 (1f, 1f);
		return obj;
	}

	static GameObject Button (string name, float x, float y, GameObject parent, string message, params string[] names)
	{
		GameObject obj = Sprite (name, x, y, parent, names);
		tk2dButton button = obj.AddComponent<tk2dButton> ();
		// The target is fixed when the button is made, so it is whichever script was last created.
		button.targetObject = script;
		button.messageName = message;
		return obj;
	}

	// An item tagged "items", which the scene makes draggable in turn.
	static GameObject Item (string name, float x, float y)
	{
		GameObject obj = Sprite (name, x, y, null);
		obj.tag = "items";
		return obj;
	}

	// A drop zone: a renderer of the given size.
	static void Zone (string name, float x, float y, float width, float height)
	{
		// A zone has no sprite; only its renderer's bounds give it an area.
		Obj (name, x, y, null).AddComponent<Renderer> ().size = new Vector2 (width, height);
	}

	static void Sounds (params string[] names)
	{
		foreach (string name in names)
			Obj (name, 0f, 0f, null).AddComponent<AudioSource> ();
	}

	static void Particles (params string[] names)
	{
		foreach (string name in names)
			Obj (name, 0f, 0f, null).AddComponent<ParticleSystem> ();
	}

	// A path through the points given as x, y pairs.
	static void Path (string name, params float[] points)
	{
		// At least one pair is required. Integer division drops an odd trailing value from the
		// node count.
		iTweenPath path = Obj (name, points[0], points[1], null).AddComponent<iTweenPath> ();
		path.pathName = name;
		path.nodes = new Vector3[points.Length / 2];
		for (int i = 0; i < path.nodes.Length; i++)
			path.nodes[i] = new Vector3 (points[2 * i], points[2 * i + 1], 0f);
	}
}
