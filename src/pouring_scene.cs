/*
 * Runs a pouring sequence with iTween. Start hides the tray layers and the next button, slides the
 * text and the pan into view, then adds ScaleBtnEffect and Drag to the pan once it arrives. Each
 * call to pan() raises the shared counter Pan and sends the pan to one of twelve slots; the move's
 * oncomplete runs pan_action, which drains pan_layer and grows the matching tray_layer. After
 * pours 1 to 11 the pan returns home and gets a new Drag. After pour 12 it leaves, celebrations
 * plays, the tray slides off and the next button is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pouring_scene : MonoBehaviour
{
	/// <summary>
	/// Filled once in Start and only used there to zero every layer's scale, so each slot stays
	/// invisible until pan_action scales its layer to 1.
	/// </summary>
	private GameObject[] tray_layers;

	/// <summary>
	/// Pour counter shared by pan() and pan_action. It is 0 before the first pour, and pan_action
	/// reads whatever value pan() last set.
	/// </summary>
	int Pan;
	
	void Start ()
	{
		Pan = 0;
		// If no object carries this tag, the array is empty and the loop below does nothing.
		tray_layers = GameObject.FindGameObjectsWithTag ("tray_layers");
		
		foreach (GameObject layer in tray_layers)
		{
			// The Vector2 becomes a Vector3 with z 0, so x, y and z are all zero and the layer is
			// hidden.
			layer.transform.localScale = new Vector2 (0,0);
		}
		
		// An alpha of 0 keeps these sprites in the scene but makes them invisible.
		GameObject.Find ("indication1").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
		GameObject.Find ("next_button").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
		// The button stays off until the end of pan_action's last branch turns it back on along
		// with its alpha.
		GameObject.Find ("next_button").GetComponent<tk2dButton> ().enabled = false;

		// Moves the text to y -2.805669. The final pour moves it on to -3.77.
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash("y",-2.805669f, "delay", 0.25f, "time",1f, "easetype", iTween.EaseType.easeOutBack));
		// The move ends after 1.25 s (0.25 s delay plus 1 s), and only then does Start_action run
		// on this object.
		iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",-3.045877f, "delay", 0.25f, "time",1f, "easetype", iTween.EaseType.easeOutBack,
		                                                    "oncomplete","Start_action", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Adds the components only after the entry move has finished. A second call would add a second
	/// copy of each.
	/// </summary>
	void Start_action ()
	{
		GameObject.Find ("pan").AddComponent<ScaleBtnEffect> ();
		GameObject.Find ("pan").AddComponent<Drag> ();
	}
	
	/// <summary>
	/// Raises Pan before the checks, so the first call uses branch 1. Every branch tilts the pan to
	/// the same -60.7499 and differs only in its target. The targets form a grid of three rows (y
	/// 0.579 for pours 1 to 4, 0.148 for 5 to 8, -0.378 for 9 to 12) with x rising within each row.
	/// Once Pan passes 12, no branch matches, nothing moves and pan_action is not started.
	/// </summary>
	public void pan ()
	{
		Pan++;
		
		// Example: on the first call Pan goes from 0 to 1, the pan moves to (-1.187392,
		// 0.5790032), and pan_action starts after 0.5 s.
		if (Pan == 1)
		{
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash("z",-60.7499f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",-1.187392f,"y", 0.5790032f, "time",0.5f, "easetype", iTween.EaseType.linear,
			                                                    "oncomplete","pan_action", "oncompletetarget", gameObject));
		}

		if (Pan == 2)
		{
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash("z",-60.7499f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",-0.243253f,"y", 0.5790032f, "time",0.5f, "easetype", iTween.EaseType.linear,
			                                                    "oncomplete","pan_action", "oncompletetarget", gameObject));
		}

		if (Pan == 3)
		{
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash("z",-60.7499f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",0.6760395f,"y", 0.5790032f, "time",0.5f, "easetype", iTween.EaseType.linear,
			                                                    "oncomplete","pan_action", "oncompletetarget", gameObject));
		}

		if (Pan == 4)
		{
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash("z",-60.7499f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",1.595333f,"y", 0.5790032f, "time",0.5f, "easetype", iTween.EaseType.linear,
			                                                    "oncomplete","pan_action", "oncompletetarget", gameObject));
		}

		if (Pan == 5)
		{
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash("z",-60.7499f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",-1.254029f,"y", 0.1479663f, "time",0.5f, "easetype", iTween.EaseType.linear,
			                                                    "oncomplete","pan_action", "oncompletetarget", gameObject));
		}

		if (Pan == 6)
		{
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash("z",-60.7499f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",-0.2881436f,"y", 0.1479663f, "time",0.5f, "easetype", iTween.EaseType.linear,
			                                                    "oncomplete","pan_action", "oncompletetarget", gameObject));
		}

		if (Pan == 7)
		{
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash("z",-60.7499f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",0.69f,"y", 0.1479663f, "time",0.5f, "easetype", iTween.EaseType.linear,
			                                                    "oncomplete","pan_action", "oncompletetarget", gameObject));
		}

		if (Pan == 8)
		{
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash("z",-60.7499f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",1.68f,"y", 0.1479663f, "time",0.5f, "easetype", iTween.EaseType.linear,
			                                                    "oncomplete","pan_action", "oncompletetarget", gameObject));
		}

		if (Pan == 9)
		{
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash("z",-60.7499f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",-1.36819f,"y", -0.3781039f, "time",0.5f, "easetype", iTween.EaseType.linear,
			                                                    "oncomplete","pan_action", "oncompletetarget", gameObject));
		}

		if (Pan == 10)
		{
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash("z",-60.7499f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",-0.3101869f,"y", -0.3781039f, "time",0.5f, "easetype", iTween.EaseType.linear,
			                                                    "oncomplete","pan_action", "oncompletetarget", gameObject));
		}

		if (Pan == 11)
		{
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash("z",-60.7499f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",0.7294275f,"y", -0.3781039f, "time",0.5f, "easetype", iTween.EaseType.linear,
			                                                    "oncomplete","pan_action", "oncompletetarget", gameObject));
		}

		if (Pan == 12)
		{
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash("z",-60.7499f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",1.75945f,"y", -0.3781039f, "time",0.5f, "easetype", iTween.EaseType.linear,
			                                                    "oncomplete","pan_action", "oncompletetarget", gameObject));
		}
	}

	/// <summary>
	/// Runs when a pour move in pan() completes. It waits 0.1 s, pours for 2 s, returns or sends
	/// the pan off, and for the last pour finishes the scene.
	/// </summary>
	IEnumerator pan_action ()
	{
		yield return new WaitForSeconds (0.1f);

		GameObject.Find ("pan_particles").GetComponent<ParticleSystem> ().Play ();
		
		// pan_layer's y scale falls by 0.05 per pour, from 0.95 at pour 1 to 0.4 at pour 12. From
		// pour 9 its x scale also falls by 0.05 (0.95 down to 0.8). Each tray_layerN grows from 0
		// to 1 over the same 2 s.
		if (Pan == 1)
		{
			iTween.ScaleTo (GameObject.Find ("pan_layer"), iTween.Hash("x",1f, "y", 0.95f, "time",2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("tray_layer1"), iTween.Hash("x",1f, "y",1f, "time",2f, "easetype", iTween.EaseType.linear));
		}

		if (Pan == 2)
		{
			iTween.ScaleTo (GameObject.Find ("pan_layer"), iTween.Hash("x",1f, "y",0.9f, "time",2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("tray_layer2"), iTween.Hash("x",1f, "y",1f, "time",2f, "easetype", iTween.EaseType.linear));
		}

		if (Pan == 3)
		{
			iTween.ScaleTo (GameObject.Find ("pan_layer"), iTween.Hash("x",1f, "y",0.85f, "time",2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("tray_layer3"), iTween.Hash("x",1f, "y",1f, "time",2f, "easetype", iTween.EaseType.linear));
		}

		if (Pan == 4)
		{
			iTween.ScaleTo (GameObject.Find ("pan_layer"), iTween.Hash("x",1f, "y",0.8f, "time",2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("tray_layer4"), iTween.Hash("x",1f, "y",1f, "time",2f, "easetype", iTween.EaseType.linear));
		}

		if (Pan == 5)
		{
			iTween.ScaleTo (GameObject.Find ("pan_layer"), iTween.Hash("x",1f, "y",0.75f, "time",2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("tray_layer5"), iTween.Hash("x",1f, "y",1f, "time",2f, "easetype", iTween.EaseType.linear));
		}

		if (Pan == 6)
		{
			iTween.ScaleTo (GameObject.Find ("pan_layer"), iTween.Hash("x",1f, "y",0.7f, "time",2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("tray_layer6"), iTween.Hash("x",1f, "y",1f, "time",2f, "easetype", iTween.EaseType.linear));
		}

		if (Pan == 7)
		{
			iTween.ScaleTo (GameObject.Find ("pan_layer"), iTween.Hash("x",1f,"y", 0.65f, "time",2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("tray_layer7"), iTween.Hash("x",1f, "y",1f, "time",2f, "easetype", iTween.EaseType.linear));
		}

		if (Pan == 8)
		{
			iTween.ScaleTo (GameObject.Find ("pan_layer"), iTween.Hash("x",1f,"y", 0.6f, "time",2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("tray_layer8"), iTween.Hash("x",1f, "y",1f, "time",2f, "easetype", iTween.EaseType.linear));
		}

		if (Pan == 9)
		{
			iTween.ScaleTo (GameObject.Find ("pan_layer"), iTween.Hash("x",0.95f, "y",0.55f, "time",2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("tray_layer9"), iTween.Hash("x",1f, "y",1f, "time",2f, "easetype", iTween.EaseType.linear));
		}

		if (Pan == 10)
		{
			iTween.ScaleTo (GameObject.Find ("pan_layer"), iTween.Hash("x",0.9f, "y",0.5f, "time",2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("tray_layer10"), iTween.Hash("x",1f, "y",1f, "time",2f, "easetype", iTween.EaseType.linear));
		}

		if (Pan == 11)
		{
			iTween.ScaleTo (GameObject.Find ("pan_layer"), iTween.Hash("x",0.85f, "y",0.45f, "time",2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("tray_layer11"), iTween.Hash("x",1f, "y",1f, "time",2f, "easetype", iTween.EaseType.linear));
		}

		if (Pan == 12)
		{
			iTween.ScaleTo (GameObject.Find ("pan_layer"), iTween.Hash("x",0.8f, "y",0.4f, "time",2f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("tray_layer12"), iTween.Hash("x",1f, "y",1f, "time",2f, "easetype", iTween.EaseType.linear));
		}

		// Matches the 2 s scale tweens, so the particles stop as the filling ends.
		yield return new WaitForSeconds (2f);

		// Pours 1 to 11: the pan untilts and moves back to its start (-3.045877, -0.3915931), both
		// over 0.5 s and at the same time.
		if (Pan != 12)
		{
			GameObject.Find ("pan_particles").GetComponent<ParticleSystem> ().Stop ();
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash ("z",0f, "time",0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",-3.045877f, "y",-0.3915931f, "time",0.5f, "easetype", iTween.EaseType.linear));
		}
		else
		{
			GameObject.Find ("pan_particles").GetComponent<ParticleSystem> ().Stop ();
			iTween.RotateTo (GameObject.Find ("pan"), iTween.Hash ("z",0f, "time",0.5f, "easetype", iTween.EaseType.linear));
			// On the last pour, the untilt finishes before the pan moves right to x 6.92.
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("pan"), iTween.Hash("x",6.92f, "y",-0.3915931f, "time",0.5f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("text"), iTween.Hash("y",-3.77f, "time",1f, "easetype", iTween.EaseType.easeInBack));
			// Sound and particles start as the pan begins to leave.
			celebrations ();
		}

		// Gives the 0.5 s return or exit tween time to finish.
		yield return new WaitForSeconds (0.5f);

		if (Pan != 12)
		{
			// The new Drag is added only after the pan is back at rest.
			iTween.Resume (GameObject.Find ("pan"));
			GameObject.Find ("pan").AddComponent<Drag> ();
		}
		else
		{
			// Final timeline: wait 1 s, slide the tray to x 7.33 over 1.5 s, wait for that move to
			// end, then show and enable the next button.
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash("x",7.33f, "time",1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("next_button").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
			GameObject.Find ("next_button").GetComponent<tk2dButton> ().enabled = true;
		}
	}

	/// <summary>
	/// Loads the scene at build index 4 through Application.LoadLevel.
	/// </summary>
	void next_button ()
	{
		Application.LoadLevel (4);
	}

	/// <summary>
	/// Plays the audio on "excellent" and the particles on "task_particles". In this class it is
	/// called only from the twelfth pour's branch.
	/// </summary>
	void celebrations ()
	{
		GameObject.Find ("excellent").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task_particles").GetComponent<ParticleSystem> ().Play ();
	}

	void Update ()
	{
	}
}
