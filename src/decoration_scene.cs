/*
 * Runs a three-step decorating screen: icing, then fruit/candy and decoration pieces, then a
 * finish sequence that reloads the first scene. Start hides the pieces and locks the buttons, then
 * slides the side and lower bars in, and the lower bar's tween callback unlocks the icing button.
 * The category handlers show one button panel and hide the other two. The item handlers raise a
 * per-category counter and show or animate a piece. Update reads those counters to unlock the
 * other category buttons and the next button, and next_button hands off to timed Invoke calls that
 * end with done_button.
 */
using UnityEngine;
public class decoration_scene : MonoBehaviour {
	/// <summary>
	/// Filled once in Start by tag lookup. Only ever written, never read again.
	/// </summary>
	private GameObject[] buttons;
	private GameObject[] fruitcandies;

	/// <summary>
	/// Panels are set in the inspector and held by reference. That lets SetActive switch them back
	/// on later, which GameObject.Find could not do because it skips inactive objects.
	/// </summary>
	public GameObject icing_buttons;
	public GameObject fruitscandy_buttons;
	public GameObject decoration_buttons;
	
	/// <summary>
	/// These are used only as "anything picked yet" flags, since Update just tests them for being
	/// above zero. Repeat presses keep raising them with no other effect.
	/// </summary>
	private int icing = 0;
	private int fruit_candy = 0;
	private int decoration = 0;

	void Start () {
		icing = fruit_candy = decoration = 0;
		// The sprite is hidden through alpha rather than SetActive(false), so
		// GameObject.Find("icing") still finds it in the icing handlers.
		GameObject.Find("icing").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("next_button").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("next_button").GetComponent<tk2dButton>().enabled = false;
		// The done button is only disabled, not faded, so it stays visible but unresponsive until
		// next_button_action.
		GameObject.Find("done_button").GetComponent<tk2dButton>().enabled = false;
		// Tag lookup returns only active objects, so it runs before the panels are deactivated
		// below. Any tagged object under them is still found.
		buttons = GameObject.FindGameObjectsWithTag("buttons");
		foreach (GameObject button in buttons) {
            button.GetComponent<tk2dButton>().enabled=false;
        }
		fruitcandies = GameObject.FindGameObjectsWithTag("fruitcandies");
		foreach (GameObject fruitcandy in fruitcandies) {
            // Alpha 0 hides each piece while leaving it active, so the fruitscandyN handlers can
            // still locate it by name.
            fruitcandy.GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
        }
		icing_buttons.SetActive(false);
		fruitscandy_buttons.SetActive(false);
		decoration_buttons.SetActive(false);
		iTween.MoveTo(GameObject.Find("side_bar"), iTween.Hash("x",-3.697528f, "delay",.25f, "time",1f, "easetype", iTween.EaseType.easeOutBack));
		// Both bars start after 0.25 s and run for 1 s, but only this tween has oncomplete. iTween
		// therefore calls Start_action on this object about 1.25 s after Start, which is the first
		// moment any button can be pressed.
		iTween.MoveTo(GameObject.Find("lower_bar"), iTween.Hash("y",-2.654318f, "delay",.25f, "time",1f, "easetype", iTween.EaseType.easeOutBack, "oncomplete","Start_action", "oncompletetarget",gameObject));
	}
	
	/// <summary>
	/// Nothing in this class calls these handler methods directly; they are reached by name, as
	/// iTween's oncomplete does here.
	/// </summary>
	void Start_action() {
		GameObject.Find("icing_button").GetComponent<tk2dButton>().enabled = true;
		// A fresh PlayButtonTween is added with each call. This one is added only once because the
		// lower-bar tween completes once.
		GameObject.Find("icing_button").AddComponent<PlayButtonTween>();
	}
	
	void icing_button()
	{
		fruitscandy_buttons.SetActive(false);
		decoration_buttons.SetActive(false);
		icing_buttons.SetActive(true);
	}

	/// <summary>
	/// The four icing handlers differ only in sprite name. Each press makes the icing fully opaque
	/// (alpha 0 to 1 on the first press), swaps its sprite, and raises icing, which lets Update
	/// unlock the next steps.
	/// </summary>
	void icing1_button()
	{  
		icing++;
		GameObject.Find("icing").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
		GameObject.Find("icing").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("icing").GetComponent<tk2dSprite>().GetSpriteIdByName("sff"));
		GameObject.Find("task_particles1").GetComponent<ParticleSystem>().Play();
	}
	void icing2_button()
	{
		icing++;
		GameObject.Find("icing").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
		GameObject.Find("icing").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("icing").GetComponent<tk2dSprite>().GetSpriteIdByName("fsdd"));
		GameObject.Find("task_particles1").GetComponent<ParticleSystem>().Play();
	}
	void icing3_button()
	{
		icing++;
		GameObject.Find("icing").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
		GameObject.Find("icing").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("icing").GetComponent<tk2dSprite>().GetSpriteIdByName("sd"));
		GameObject.Find("task_particles1").GetComponent<ParticleSystem>().Play();
	}
	void icing4_button()
	{	
		icing++;
		GameObject.Find("icing").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
		GameObject.Find("icing").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("icing").GetComponent<tk2dSprite>().GetSpriteIdByName("on-cake"));
		GameObject.Find("task_particles1").GetComponent<ParticleSystem>().Play();
	}
	
	void fruitscandy_button()
	{		
		icing_buttons.SetActive(false);
		decoration_buttons.SetActive(false);
		fruitscandy_buttons.SetActive(true);
	}

	void fruitscandy1_button()
	{ 
		fruit_candy++;
		// The piece is snapped to a fixed local start point before the tween. A second press
		// replays the 0.25 s path from the same spot instead of starting where the last run ended.
		GameObject.Find("fruitscandy1").transform.localPosition = new Vector2(-4.074915f, 2.264638f);		
		GameObject.Find("fruitscandy1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		// The path comes from an iTweenPath named in the scene. The six fruit handlers pair
		// fruitscandyN with fruitcandyN_path and each have their own start point.
		iTween.MoveTo(GameObject.Find("fruitscandy1"), iTween.Hash("path",iTweenPath.GetPath("fruitcandy1_path"),"time", .25f ,"easetype", iTween.EaseType.linear));
		GameObject.Find("task_particles1").GetComponent<ParticleSystem>().Play();
	}
	void fruitscandy2_button()
	{
		fruit_candy++;
		GameObject.Find("fruitscandy2").transform.localPosition = new Vector2(-4.047782f, 1.514638f);
		GameObject.Find("fruitscandy2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("fruitscandy2"), iTween.Hash("path",iTweenPath.GetPath("fruitcandy2_path"),"time", .25f ,"easetype", iTween.EaseType.linear));
		GameObject.Find("task_particles1").GetComponent<ParticleSystem>().Play();
	}
	void fruitscandy3_button()
	{ 
		fruit_candy++;
		GameObject.Find("fruitscandy3").transform.localPosition = new Vector2(-4.007977f, 1.004638f);
		GameObject.Find("fruitscandy3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("fruitscandy3"), iTween.Hash("path",iTweenPath.GetPath("fruitcandy3_path"),"time", .25f ,"easetype", iTween.EaseType.linear));
		GameObject.Find("task_particles1").GetComponent<ParticleSystem>().Play();
	}
	void fruitscandy4_button()
	{
		fruit_candy++;
		GameObject.Find("fruitscandy4").transform.localPosition = new Vector2(-4.068975f, 0.1646379f);
		GameObject.Find("fruitscandy4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("fruitscandy4"), iTween.Hash("path",iTweenPath.GetPath("fruitcandy4_path"),"time", .25f ,"easetype", iTween.EaseType.linear));
		GameObject.Find("task_particles1").GetComponent<ParticleSystem>().Play();
	}
	void fruitscandy5_button()
	{ 
		fruit_candy++;		
		GameObject.Find("fruitscandy5").transform.localPosition = new Vector2(-4.054303f, -0.5953621f);
		GameObject.Find("fruitscandy5").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("fruitscandy5"), iTween.Hash("path",iTweenPath.GetPath("fruitcandy5_path"),"time", .25f ,"easetype", iTween.EaseType.linear));
		GameObject.Find("task_particles1").GetComponent<ParticleSystem>().Play();		
	}
	void fruitscandy6_button()
	{
		fruit_candy++;
		GameObject.Find("fruitscandy6").transform.localPosition = new Vector2(-4.014915f, -1.505362f);		
		GameObject.Find("fruitscandy6").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("fruitscandy6"), iTween.Hash("path",iTweenPath.GetPath("fruitcandy6_path"),"time", .25f ,"easetype", iTween.EaseType.linear));			
		GameObject.Find("task_particles1").GetComponent<ParticleSystem>().Play();
	}
	
	void decoration_button()
	{
		icing_buttons.SetActive(false);
		fruitscandy_buttons.SetActive(false);
		decoration_buttons.SetActive(true);
	}
	/// <summary>
	/// All five decoration handlers share one "decoration" object. Each press swaps its sprite,
	/// resets it to local y 4.2, and drops it to y 1.81 over 0.5 s with a bounce, so only the
	/// latest choice is shown.
	/// </summary>
	void decoration1_button()
	{   
		decoration++;
		GameObject.Find("decoration").transform.localPosition = new Vector2(0.003853858f,4.2f);
		GameObject.Find("decoration").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("decoration").GetComponent<tk2dSprite>().GetSpriteIdByName("Vector-Smart-Object11"));
		iTween.MoveTo(GameObject.Find("decoration"), iTween.Hash("y",1.81f,"islocal",true,"time",.5f,"easetype", iTween.EaseType.easeOutBounce));
		GameObject.Find("task_particles2").GetComponent<ParticleSystem>().Play();
	}
	void decoration2_button()
	{
		decoration++;
		GameObject.Find("decoration").transform.localPosition = new Vector2(0.003853858f,4.2f);
		GameObject.Find("decoration").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("decoration").GetComponent<tk2dSprite>().GetSpriteIdByName("Vector-Smart-Object14"));
		iTween.MoveTo(GameObject.Find("decoration"), iTween.Hash("y",1.81f,"islocal",true,"time",.5f,"easetype", iTween.EaseType.easeOutBounce));
		GameObject.Find("task_particles2").GetComponent<ParticleSystem>().Play();
	}
	void decoration3_button()
	{ 
		decoration++;
		GameObject.Find("decoration").transform.localPosition = new Vector2(0.003853858f,4.2f);
		GameObject.Find("decoration").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("decoration").GetComponent<tk2dSprite>().GetSpriteIdByName("Vector-Smart-Object12"));
		iTween.MoveTo(GameObject.Find("decoration"), iTween.Hash("y",1.81f,"islocal",true,"time",.5f,"easetype", iTween.EaseType.easeOutBounce));
		GameObject.Find("task_particles2").GetComponent<ParticleSystem>().Play();
	}
	void decoration4_button()
	{ 
		decoration++;
		GameObject.Find("decoration").transform.localPosition = new Vector2(0.003853858f,4.2f);
		GameObject.Find("decoration").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("decoration").GetComponent<tk2dSprite>().GetSpriteIdByName("Vector-Smart-Object13"));
		iTween.MoveTo(GameObject.Find("decoration"), iTween.Hash("y",1.81f,"islocal",true,"time",.5f,"easetype", iTween.EaseType.easeOutBounce));
		GameObject.Find("task_particles2").GetComponent<ParticleSystem>().Play();		
	}
	void decoration5_button()
	{ 
		decoration++;
		GameObject.Find("decoration").transform.localPosition = new Vector2(0.003853858f, 4.2f);
		GameObject.Find("decoration").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("decoration").GetComponent<tk2dSprite>().GetSpriteIdByName("Vector-Smart-Object 4"));
		iTween.MoveTo(GameObject.Find("decoration"), iTween.Hash("y",1.81f,"islocal",true, "time", .5f, "easetype", iTween.EaseType.easeOutBounce));
		GameObject.Find("task_particles2").GetComponent<ParticleSystem>().Play();
	}
	void next_button()
	{
		GameObject.Find("next_button").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("next_button").GetComponent<tk2dButton>().enabled = false;
		// The counters are zeroed here so that Update stops showing and enabling the next button
		// after the finish sequence starts.
		icing = fruit_candy = decoration = 0;
		// Destroy takes effect at the end of this frame, so objects under "bars" can still be
		// found during the rest of this method.
		Destroy(GameObject.Find("bars"));
		iTween.MoveTo(GameObject.Find("cup_cake"), iTween.Hash("x",1.540911f,"y",-0.5176464f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("welldone"), iTween.Hash("y",.7732216f, "delay",.5f, "time",1f, "easetype", iTween.EaseType.easeOutElastic));
		// Timeline from the press: the cup cake moves for 1 s, and "welldone" starts at 0.5 s and
		// lands at 1.5 s. well_done runs at 1 s and next_button_action at 3 s.
		Invoke("well_done",1f);
		Invoke("next_button_action",3);
	}
	
	void well_done()
	{
		ShowAds.Instance.ShowChartboost();
		// Music is lowered to 0.1 while the well-done clip plays. next_button_action raises it to
		// 0.25 about 2 s later.
		GameObject.Find("background_music").GetComponent<AudioSource>().volume = .1f;
		GameObject.Find("well_done").GetComponent<AudioSource>().Play();
	}
	
	void next_button_action()
	{
		GameObject.Find("background_music").GetComponent<AudioSource>().volume=0.25f;
		GameObject.Find("congratulations").GetComponent<AudioSource>().Play();
		// Enabling done_button here, 3 s after next, is the only path to done_button and the scene
		// reload.
		GameObject.Find("done_button").GetComponent<tk2dButton>().enabled = true;
	}
	
	/// <summary>
	/// Plays the "excellent" sound and the "task_particles" burst. Like the other handlers, it has
	/// no caller in this class and is reached by name.
	/// </summary>
	void celebrations()
	{
		GameObject.Find("excellent").GetComponent<AudioSource>().Play();
		GameObject.Find("task_particles").GetComponent<ParticleSystem>().Play();
	}
	
	void done_button()
	{
		// Loads the scene at build index 0, which creates a new instance of this component whose
		// Start resets everything.
		Application.LoadLevel(0);
	}

	/// <summary>
	/// Once icing is above zero it enables both step buttons and adds a PlayButtonTween to each,
	/// only on the frame when fruitscandy_button is still disabled, so each gets one.
	/// </summary>
	void Update () {
		if(icing > 0 && !GameObject.Find("fruitscandy_button").GetComponent<tk2dButton>().enabled) {
			GameObject.Find("fruitscandy_button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("fruitscandy_button").AddComponent<PlayButtonTween>();
			GameObject.Find("decoration_button").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("decoration_button").AddComponent<PlayButtonTween>();
		}

		// The check runs every frame, and it requires icing above zero. Fruit and decoration can
		// therefore be picked in either order once icing is set, but the next button can't appear
		// before icing.
		if(icing > 0 && fruit_candy > 0 && decoration > 0){
			GameObject.Find("next_button").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("next_button").GetComponent<tk2dButton>().enabled = true;
		} 
	}
}
