/*
 * Runs the baking step as a chain of button presses and tween callbacks. The large pan is dragged
 * in and becomes the small pan, the microwave door is opened and closed, the start button fills a
 * 6 s progress bar, the baked pan is taken out, and one of four cupcakes is picked before the next
 * button appears. Each stage reveals its sprites by setting alpha to 1 and enables only the
 * following button, so the steps happen in order. Start shows a Unity ad and hides everything the
 * later steps need.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class microwave_scene : MonoBehaviour
{
	/// <summary>
	/// Found while still active in Start and deactivated at once, so it can be reactivated later;
	/// GameObject.Find cannot locate it once it is inactive.
	/// </summary>
	GameObject baked_pan;
	/// <summary>
	/// Null until small_pan_button_action fills it; every cupcake handler iterates it.
	/// </summary>
	GameObject[] cup_cakes;
	
	
	private void Start ()
	{
		ShowAds.Instance.ShowUnityAd();
		baked_pan = GameObject.Find ("baked_pan");
		baked_pan.SetActive (false);
		
		// Alpha 0 hides these sprites while keeping the objects active, so later GameObject.Find
		// calls still reach them.
		GameObject.Find ("indication1").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("indication2").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("small_pan").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("microwave_close").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("cupcake").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		
		GameObject.Find ("light_background").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		
		// These buttons start disabled, and each is enabled only by the stage before it.
		GameObject.Find ("microwave_button").GetComponent <tk2dButton> ().enabled = false;
		GameObject.Find ("small_pan").GetComponent <tk2dButton> ().enabled = false;
		GameObject.Find ("microwave_open").GetComponent <tk2dButton> ().enabled = false;
		GameObject.Find ("microwave_close").GetComponent <tk2dButton> ().enabled = false;
		
		GameObject.Find ("next_button").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("next_button").GetComponent <tk2dButton> ().enabled = false;
		
		// The progress bar starts empty; microwave_button scales it to x 1 over 6 s.
		GameObject.Find ("bar").transform.localScale = new Vector2 (0, 1);
		
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", -2.807033f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));
		// Start_action runs when the pan's 1 s slide-in finishes, so the pan cannot be dragged
		// while it is still moving.
		iTween.MoveTo (GameObject.Find ("large_pan"), iTween.Hash ("x", -3.027901f, "time", 1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "Start_action", "oncompletetarget", gameObject));
		
	}
	
	private void Start_action ()
	{
		
		GameObject.Find ("large_pan").AddComponent <ScaleBtnEffect> ();
		GameObject.Find ("large_pan").AddComponent <Drag> ();
		
	}
	
	/// <summary>
	/// Swaps the large pan for the small one by alpha and slides the text down out of view;
	/// large_pan_action runs when that 0.5 s slide completes.
	/// </summary>
	public void large_pan ()
	{
		
		GameObject.Find ("large_pan").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		
		GameObject.Find ("small_pan").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", -3.78f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "large_pan_action", "oncompletetarget", gameObject));
		StartCoroutine ("large_pan_action");
		
	}
	
	/// <summary>
	/// Makes the open microwave clickable and shows the indication2 hint over it.
	/// </summary>
	private void large_pan_action ()
	{
		
		GameObject.Find ("microwave_open").GetComponent <tk2dButton> ().enabled = true;
		GameObject.Find ("indication2").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		
		
	}
	
	/// <summary>
	/// Closes the door with the pan inside. After 0.1 s it disables the open button and hides the
	/// hint; 0.1 s later it swaps the open door and small pan for the closed door; 0.85 s after
	/// that it enables the start button, 1.05 s in total.
	/// </summary>
	private IEnumerator microwave_open_button ()
	{
		
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("microwave_open").GetComponent <tk2dButton> ().enabled = false;
		GameObject.Find ("indication2").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		
		GameObject.Find ("microwave_door_sound").GetComponent <AudioSource> ().Play ();
		
		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("small_pan").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("microwave_open").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("microwave_close").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		
		yield return new WaitForSeconds (0.85f);
		
		GameObject.Find ("microwave_button").AddComponent <ScaleBtnEffect> ();
		GameObject.Find ("microwave_button").GetComponent <tk2dButton> ().enabled = true;
		
	}
	
	
	/// <summary>
	/// Starts baking. It stops tweens on the button, resets its scale to 1 so it rests at normal
	/// size, then disables it and swaps its sprite so it cannot be pressed twice. It then fills the
	/// bar linearly over 6 s, so the bar's x scale reaches 0.5 at 3 s.
	/// </summary>
	private void microwave_button ()
	{
		
		iTween.Stop (GameObject.Find ("microwave_button"));
		GameObject.Find ("microwave_button").transform.localScale = new Vector2 (1, 1);
		GameObject.Find ("microwave_button").GetComponent <tk2dButton> ().enabled = false;
		GameObject.Find ("microwave_button").GetComponent <tk2dSprite> ().SetSprite (GameObject.Find ("microwave_button").GetComponent <tk2dSprite> ().GetSpriteIdByName ("Vector-Smart-pred"));

		GameObject.Find ("microwave_sound").GetComponent <AudioSource> ().Play ();

		
		iTween.ScaleTo (GameObject.Find ("bar"), iTween.Hash ("x", 1f, "time", 6f, "easetype", iTween.EaseType.linear, "oncomplete", "microwave_button_action", "oncompletetarget", gameObject));
		
	}
	
	/// <summary>
	/// Called when the 6 s bar fill completes; only then can the closed door be clicked.
	/// </summary>
	private void microwave_button_action ()
	{
		
		GameObject.Find ("microwave_close").GetComponent <tk2dButton> ().enabled = true;
		GameObject.Find ("indication2").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		
	}
	
	/// <summary>
	/// Opens the door on the baked result. The closed door is hidden and the open door shown again,
	/// and the small pan reappears with its after-baking sprite and steam. The indication1 hint and
	/// the small_pan button lead to the next step.
	/// </summary>
	private void microwave_close_button ()
	{
		
		GameObject.Find ("microwave_close").GetComponent <tk2dButton> ().enabled = false;
		GameObject.Find ("indication2").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		
		GameObject.Find ("microwave_button").GetComponent <tk2dSprite> ().SetSprite (GameObject.Find ("microwave_button").GetComponent <tk2dSprite> ().GetSpriteIdByName ("Vector-Smart-pred"));
		
		GameObject.Find ("microwave_close").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("small_pan").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("small_pan").GetComponent <tk2dSprite> ().SetSprite (GameObject.Find ("small_pan").GetComponent <tk2dSprite> ().GetSpriteIdByName ("after-baking-copy"));
		GameObject.Find ("microwave_open").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		
		GameObject.Find ("microwave_door_sound").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("steam_particles").GetComponent <ParticleSystem> ().Play ();
		
		GameObject.Find ("indication1").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		
		GameObject.Find ("small_pan").GetComponent <tk2dButton> ().enabled = true;
		
	}
	
	/// <summary>
	/// Moves the small pan to a fixed point over 0.5 s, then hands off to small_pan_button_action.
	/// </summary>
	private void small_pan_button ()
	{
		
		iTween.MoveTo (GameObject.Find ("small_pan"), iTween.Hash ("x", -2.079429f, "y", -0.6380311f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "small_pan_button_action", "oncompletetarget", gameObject));
		
	}
	
	/// <summary>
	/// Replaces the small pan with baked_pan and removes the steam.
	/// </summary>
	private void small_pan_button_action ()
	{
		
		Destroy (GameObject.Find ("steam_particles"));
		
		GameObject.Find ("small_pan").GetComponent <tk2dButton> ().enabled = false;
		GameObject.Find ("small_pan").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		
		GameObject.Find ("indication1").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		
		baked_pan.SetActive (true);
		
		// FindGameObjectsWithTag returns only active objects, so collecting them after activating
		// baked_pan picks up any tagged cupcakes it holds.
		cup_cakes = GameObject.FindGameObjectsWithTag ("cup_cakes");
		
	}
	
	
	
	
	/// <summary>
	/// Handles picking cupcake1; the other three handlers differ only in which cupcake they move
	/// and destroy. Disabling every tagged button first allows only a single pick.
	/// </summary>
	private void cupcake1_button ()
	{
		
		foreach (GameObject button in cup_cakes) {
			
			button.GetComponent <tk2dButton> ().enabled = false;
			
			// Stops any running tween on the picked cupcake so the scale and move below start from
			// its current state.
			iTween.Stop (GameObject.Find ("cupcake1"));
			
		}
		
		// Grows the cupcake to 3x scale while it moves to the same centre point over the same 1 s,
		// so both finish together.
		iTween.ScaleTo (GameObject.Find ("cupcake1"), iTween.Hash ("x", 3f, "y", 3f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("cupcake1"), iTween.Hash ("x", 0.9330035f, "y", -1.403014f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "cupcake1_button_action", "oncompletetarget", gameObject));
		
	}
	
	/// <summary>
	/// Replaces the flown-in cupcake with the full-size cupcake sprite on a lit background.
	/// Celebrations start at 0.25 s; the sprite waits 1.5 s, slides off to x 5.9 in 0.5 s, and next
	/// then shows the next button at 2 s.
	/// </summary>
	private void cupcake1_button_action ()
	{
		
		Destroy (GameObject.Find ("cupcake1"));
		
		GameObject.Find ("light_background").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("cupcake").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		
		iTween.MoveTo (GameObject.Find ("cupcake"), iTween.Hash ("x", 5.9f, "delay", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "next", "oncompletetarget", gameObject));
		Invoke ("celebrations", 0.25f);
		
	}
	
	
	/// <summary>
	/// Same as cupcake1_button, for cupcake2.
	/// </summary>
	private void cupcake2_button ()
	{
		
		foreach (GameObject button in cup_cakes) {
			
			button.GetComponent <tk2dButton> ().enabled = false;
			
			iTween.Stop (GameObject.Find ("cupcake2"));
			
		}
		
		iTween.ScaleTo (GameObject.Find ("cupcake2"), iTween.Hash ("x", 3f, "y", 3f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("cupcake2"), iTween.Hash ("x", 0.9330035f, "y", -1.403014f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "cupcake2_button_action", "oncompletetarget", gameObject));
		
	}
	
	private void cupcake2_button_action ()
	{
		
		Destroy (GameObject.Find ("cupcake2"));
		
		GameObject.Find ("light_background").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("cupcake").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		
		iTween.MoveTo (GameObject.Find ("cupcake"), iTween.Hash ("x", 5.9f, "delay", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "next", "oncompletetarget", gameObject));
		Invoke ("celebrations", 0.25f);
		
	}
	
	
	private void cupcake3_button ()
	{
		
		foreach (GameObject button in cup_cakes) {
			
			button.GetComponent <tk2dButton> ().enabled = false;
			
			iTween.Stop (GameObject.Find ("cupcake3"));
			
		}
		
		iTween.ScaleTo (GameObject.Find ("cupcake3"), iTween.Hash ("x", 3f, "y", 3f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("cupcake3"), iTween.Hash ("x", 0.9330035f, "y", -1.403014f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "cupcake3_button_action", "oncompletetarget", gameObject));
		
	}
	
	private void cupcake3_button_action ()
	{
		
		Destroy (GameObject.Find ("cupcake3"));
		
		GameObject.Find ("light_background").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("cupcake").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

		iTween.MoveTo (GameObject.Find ("cupcake"), iTween.Hash ("x", 5.9f, "delay", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "next", "oncompletetarget", gameObject));
		Invoke ("celebrations", 0.25f);
		
	}
	
	
	private void cupcake4_button ()
	{
		
		foreach (GameObject button in cup_cakes) {
			
			button.GetComponent <tk2dButton> ().enabled = false;
			
			iTween.Stop (GameObject.Find ("cupcake4"));
			
		}
		
		iTween.ScaleTo (GameObject.Find ("cupcake4"), iTween.Hash ("x", 3f, "y", 3f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("cupcake4"), iTween.Hash ("x", 0.9330035f, "y", -1.403014f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "cupcake4_button_action", "oncompletetarget", gameObject));
		
	}
	
	private void cupcake4_button_action ()
	{
		
		Destroy (GameObject.Find ("cupcake4"));
		
		GameObject.Find ("light_background").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("cupcake").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

		iTween.MoveTo (GameObject.Find ("cupcake"), iTween.Hash ("x", 5.9f, "delay", 1.5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "next", "oncompletetarget", gameObject));
		Invoke ("celebrations", 0.25f);
		
	}
	
	/// <summary>
	/// Called only after the final cupcake slide-out, so the player cannot move on before that
	/// animation ends.
	/// </summary>
	private void next ()
	{
		
		GameObject.Find ("next_button").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("next_button").GetComponent <tk2dButton> ().enabled = true;
		
	}
	
	private void celebrations ()
	{
		
		GameObject.Find ("excellent").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("task_particles").GetComponent <ParticleSystem> ().Play ();
		
	}
	
	private void next_button()
	{
		
		Application.LoadLevel (5);
		
	}
	
	private void Update ()
	{
	
	}
}
