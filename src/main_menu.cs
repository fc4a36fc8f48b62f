/*
 * Plays the animated main menu intro: the title drops in, the car drives on with spinning tyres
 * and a skid sound, and when its move completes, Start_action stops the tyres, opens the door and
 * slides the play and rate buttons in. Both buttons are disabled in Start and enabled only at the
 * end of that sequence, so they cannot be pressed mid-animation.
 */
using UnityEngine;
using System.Collections;

public class main_menu : MonoBehaviour
{
	
	
	private void Start ()
	{
		
		StartCoroutine ("light");
		GameObject.Find ("play_button").GetComponent <tk2dButton> ().enabled = false;
		GameObject.Find ("rateus_button").GetComponent <tk2dButton> ().enabled = false;
		
		Invoke ("title_sound", 0.25f);
		
		
		iTween.MoveTo (GameObject.Find ("title"), iTween.Hash ("y", 1.13f, "delay", 0.25f, "time", 2f, "easetype", iTween.EaseType.easeOutElastic));
		
		iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", -720f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", -720f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

		// The car starts at 1.5 s and moves for 1 s, so it stops at 2.5 s. The skid sound at 2.25
		// s lands just before it stops, and the stop triggers Start_action.
		iTween.MoveTo (GameObject.Find ("car"), iTween.Hash ("x", -4.58f, "delay", 1.5f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "Start_action", "oncompletetarget", gameObject));

		Invoke ("car_skid", 2.25f);
		
		
	}
	
	/// <summary>
	/// Flickers the light between 0.75 and full alpha every 0.25 s. It restarts itself each cycle,
	/// so it runs for as long as the object lives.
	/// </summary>
	private IEnumerator light ()
	{

		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("light").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0.75f);
		yield return new WaitForSeconds (0.25f);
		GameObject.Find ("light").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		StartCoroutine ("light");

	}
	
	private IEnumerator Start_action ()
	{
		
		yield return new WaitForSeconds (0.1f);
		
		
		iTween.Stop (GameObject.Find ("tyre1"));
		iTween.Stop (GameObject.Find ("tyre2"));

		// Moves tyre1 under main_menu so it no longer inherits its previous parent's transform.
		GameObject.Find ("tyre1").transform.parent = GameObject.Find ("main_menu").transform;

		iTween.RotateFrom (GameObject.Find ("car"), iTween.Hash ("z", 1f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none));
		
		yield return new WaitForSeconds (1);
		
		GameObject.Find ("door_sound").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("door").GetComponent <tk2dSprite> ().SetSprite (GameObject.Find ("door").GetComponent <tk2dSprite> ().GetSpriteIdByName ("door-opened"));
		GameObject.Find ("door").transform.localPosition = new Vector2 (2.325f, -0.09751388f);
		
		yield return new WaitForSeconds (1.25f);
		
		GameObject.Find ("buttons_sound").GetComponent <AudioSource> ().Play ();
		
		iTween.MoveTo (GameObject.Find ("play_button"), iTween.Hash ("y", -1.995f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo (GameObject.Find ("rateus_button"), iTween.Hash ("x", 3.985f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));

		yield return new WaitForSeconds (1);
		
		// Enabled 1 s after the slide starts, which matches the 1 s tween time, so input opens
		// only once the buttons have settled.
		GameObject.Find ("play_button").GetComponent <tk2dButton> ().enabled = true;
		GameObject.Find ("rateus_button").GetComponent <tk2dButton> ().enabled = true;


	}
	
	private void car_skid ()
	{
		
		GameObject.Find ("car_skid").GetComponent <AudioSource> ().Play ();
	}
	
	private void title_sound ()
	{
		
		GameObject.Find ("title_sound").GetComponent <AudioSource> ().Play ();
	}
	
	private void buttons_sound ()
	{
		
		GameObject.Find ("buttons_sound").GetComponent <AudioSource> ().Play ();
	}


	private void play_button ()
	{
		Application.LoadLevel (1);
	}
	
	private void rateus_button ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.daltalix.cupcake.maker.and.factory");
	}
	
	
	private void Update ()
	{
		
		
	}
}
