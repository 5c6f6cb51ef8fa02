/*
 * Runs a repair sequence as a chain of stages, welding, then scratching, then hammering, then the
 * air pump, where each stage is unlocked only when the one before it finishes. Each stage tweens a
 * tool into place, and the tween's completion callback attaches Drag_S3_Repair so the player can
 * drag it. Progress comes back as flags on GameManager.Instance, which Update or the fade
 * coroutines watch before tweening the tool away. That move-out tween's callback enables the next
 * stage's button, so stages can only advance in this order. Finishing the pump stage shows an ad,
 * plays effects and slides in the next-scene arrow.
 */
using UnityEngine;
using System.Collections;

public class S3_repair : MonoBehaviour {

	/// <summary>
	/// Static, so it is shared by every instance of this component, and Start does not reset it.
	/// </summary>
	public static int counter;

	// Use this for initialization
	void  Start (){
		// The stage flags live on GameManager.Instance rather than on this component, so they are
		// cleared here; otherwise values left from an earlier visit could let Update skip a stage.
		TsAdsManager.InitializeAdmobInterstitial ();
		GameManager.Instance.Welder1 = false;
		GameManager.Instance.Welder2 = false;
		GameManager.Instance.Welder12 = false;
		
		GameManager.Instance.Scratcher1 = false;
		GameManager.Instance.Scratcher2 = false;
		GameManager.Instance.Scratcher3 = false;
		GameManager.Instance.Scratcher4 = false;
		GameManager.Instance.Scratcher1234 = false;
		
		GameManager.Instance.Hammer1 = false;
		GameManager.Instance.Hammer2 = false;
		GameManager.Instance.Hammer12 = false;

		
		// Only the welding button starts usable; the other three are locked below.
		GameObject.Find("weldingbtn").transform.localScale = new Vector3 (1f,1f,1f);
		
		// A disabled tk2dButton drawn at half alpha is how every locked button is shown;
		// enablescratcher, enableHammer and enablePump undo both parts.
		GameObject.Find("pumpbtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("pumpbtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);

		GameObject.Find("scratcherbtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("scratcherbtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);

		GameObject.Find("hammerbtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("hammerbtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
	}
	

	//arrow 'Down' - playscenetask
	public void  downArrow ( float  pX ,   float  pY  ){
		
		// Restarts Arrow's bounce at (pX, pY): it hides the arrow, stops its tweens, removes
		// whichever arrow effect is attached, moves it, adds a fresh DownArrowEffect and shows it
		// again.
		GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);

		iTween.Stop (GameObject.Find("Arrow"));
		if (GameObject.Find("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find("Arrow").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find("Arrow").GetComponent<LeftArrowEffect> ());
		}
		
		GameObject.Find("Arrow").transform.position = new Vector2(pX,pY);
		// Destroy is deferred to the end of the frame, so the old effect still exists for the rest
		// of this frame alongside the new one.
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		
		// Sorting order 700 draws the arrow above sprites with a lower order.
		GameObject.Find("Arrow").GetComponent<tk2dSprite> ().SortingOrder = 700;
		GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
		
	}
	
	public void  downArrow1 ( float  pX  ,  float  pY  ){
		
		// Same steps as downArrow, applied to Arrow1; downArrow2, downArrow3 and downArrow4 repeat
		// them for their own arrows.
		GameObject.Find("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		
		iTween.Stop (GameObject.Find("Arrow1"));
		if (GameObject.Find("Arrow1").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find("Arrow1").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find("Arrow1").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find("Arrow1").GetComponent<LeftArrowEffect> ());
		}
		
		GameObject.Find("Arrow1").transform.position = new Vector2(pX,pY);
		GameObject.Find("Arrow1").AddComponent<DownArrowEffect>();
		
		GameObject.Find("Arrow1").GetComponent<tk2dSprite> ().SortingOrder = 700;
		GameObject.Find("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
		
	}

	public void  downArrow2 ( float  pX  ,  float  pY  ){
		
		GameObject.Find("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		
		iTween.Stop (GameObject.Find("Arrow2"));
		if (GameObject.Find("Arrow2").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find("Arrow2").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find("Arrow2").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find("Arrow2").GetComponent<LeftArrowEffect> ());
		}
		
		GameObject.Find("Arrow2").transform.position = new Vector2(pX,pY);
		GameObject.Find("Arrow2").AddComponent<DownArrowEffect>();
		
		GameObject.Find("Arrow2").GetComponent<tk2dSprite> ().SortingOrder = 700;
		GameObject.Find("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
		
	}
	
	public void  downArrow3 ( float  pX  ,  float  pY  ){
		
		GameObject.Find("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		
		iTween.Stop (GameObject.Find("Arrow3"));
		if (GameObject.Find("Arrow3").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find("Arrow3").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find("Arrow3").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find("Arrow3").GetComponent<LeftArrowEffect> ());
		}
		
		GameObject.Find("Arrow3").transform.position = new Vector2(pX,pY);
		GameObject.Find("Arrow3").AddComponent<DownArrowEffect>();
		
		GameObject.Find("Arrow3").GetComponent<tk2dSprite> ().SortingOrder = 700;
		GameObject.Find("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
		
	}
	
	public void  downArrow4 ( float  pX  ,  float  pY  ){
		
		GameObject.Find("Arrow4").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		
		iTween.Stop (GameObject.Find("Arrow4"));
		if (GameObject.Find("Arrow4").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find("Arrow4").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find("Arrow4").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find("Arrow4").GetComponent<LeftArrowEffect> ());
		}
		
		GameObject.Find("Arrow4").transform.position = new Vector2(pX,pY);
		GameObject.Find("Arrow4").AddComponent<DownArrowEffect>();
		
		GameObject.Find("Arrow4").GetComponent<tk2dSprite> ().SortingOrder = 700;
		GameObject.Find("Arrow4").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,1f);
		
	}

	//welder
	void  movewelder (){
		// The two side arrows are placed and restarted, then set to alpha 0, so they stay hidden
		// until some other code restores their colour.
		downArrow1 (1.54f,-0.19f);
		downArrow2 (-2.28f,-0.19f);
		
		GameObject.Find("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		
		// iTween calls dragOnWelder on this object by method name once the move ends (0.5 s delay
		// plus 1 s), so renaming any callback method here silently breaks the stage chain.
		iTween.MoveTo (GameObject.Find("welder"),iTween.Hash ("x", 2.556466f, "y", 0.2670847f, "time", 1.0f, "delay", 0.5f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "dragOnWelder", "oncompletetarget", gameObject));
		GameObject.Find("weldingbtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find("weldingbtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
		// Stops any tween still running on the welding button.
		iTween.Stop(GameObject.Find("weldingbtn"));
	}

	void  dragOnWelder (){
		downArrow (3.494807f,1.095566f);
		// Drag_S3_Repair is added only after the tool arrives, so it cannot be dragged mid-tween.
		GameObject.Find("welder").AddComponent<Drag_S3_Repair>();
	}

	public void  moveoutwelder (){
		
		// Reached once from Update when both welder flags are true; its callback enablescratcher
		// unlocks the next stage.
		iTween.MoveTo (GameObject.Find("welder"),iTween.Hash ("x", 6.165314f, "y", 0.104037f, "time", 1.0f, "delay", 0.5f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "enablescratcher", "oncompletetarget", gameObject));
		// Removing the drag script and the collider ends interaction with the welder; the flare
		// and welding sound are stopped as the stage closes.
		Destroy (GameObject.Find ("welder").GetComponent<Drag_S3_Repair> ());
		Destroy (GameObject.Find ("welder").GetComponent<BoxCollider> ());
		GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("weldingsound").GetComponent<AudioSource>().Stop();
	}
	
	//scratcher
	void  enablescratcher (){
		GameObject.Find("scratcherbtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("scratcherbtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}
	
	void  movescratcher (){
		downArrow1 (2.194409f,-0.01035815f);
		downArrow2 (0.5301099f,-0.8572407f);
		
		// This stage uses the arrows at scale 0.4535, and they are hidden again straight away.
		GameObject.Find("Arrow1").transform.localScale = new Vector2(0.4535f,0.4535f);
		GameObject.Find("Arrow2").transform.localScale = new Vector2(0.4535f,0.4535f);
		GameObject.Find("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		
		// The completion callback dragOnScratcher makes the scratcher draggable.
		iTween.MoveTo (GameObject.Find("scratcher"),iTween.Hash ("x", 2.03635f, "y", -2.724716f, "time", 1.0f, "delay", 0.5f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "dragOnScratcher", "oncompletetarget", gameObject));
		GameObject.Find("scratcherbtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find("scratcherbtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
	}
	
	void  dragOnScratcher (){
		downArrow (2.085889f,-0.8912833f);
		GameObject.Find("scratcher").AddComponent<Drag_S3_Repair>();
	}
	
	void  moveOutScratcher (){
		// Update calls this once, when Scratcher1 and Scratcher2 are both true; Scratcher3 and
		// Scratcher4 are not consulted. Its callback enableHammer unlocks the hammer stage.
		iTween.MoveTo (GameObject.Find("scratcher"),iTween.Hash ("x", 6.165314f, "y", 0.104037f, "time", 1.0f, "delay", 0.5f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "enableHammer", "oncompletetarget", gameObject));
		Destroy (GameObject.Find ("scratcher").GetComponent<Drag_S3_Repair> ());
		Destroy (GameObject.Find ("scratcher").GetComponent<BoxCollider> ());
	}
	
	void  enableHammer () {
		GameObject.Find("hammerbtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("hammerbtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}
	
	void  moveHammer (){
		// Runs from the hammer stage's start and again after each crack is cleared. Each time it
		// tweens the hammer to this spot and reruns dragOnHammer.
		iTween.MoveTo (GameObject.Find("hammer"),iTween.Hash ("x", 3.271503f, "y", -0.3475286f, "time", 1.0f, "delay", 0.5f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "dragOnHammer", "oncompletetarget", gameObject));
		GameObject.Find("hammerbtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find("hammerbtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
	}
	
	void  dragOnHammer (){
		downArrow (3.06721f,0.7229131f);
		GameObject.Find("hammer").AddComponent<Drag_S3_Repair>();
	}
	
	public void  rotateHammer (){
		// Swings the hammer in a ping-pong loop, starts the crack3 fade and hides Arrow2 by zero
		// scale. arrow1 is cleared now, but check runs only when the fade ends. The pairs are
		// rotateHammer with crack3, arrow1, Hammer1 and Arrow2, and rotateHammer1 with crack4,
		// arrow2, Hammer2 and Arrow1.
		iTween.RotateTo (GameObject.Find("hammer"), iTween.Hash ("z", 20f, "speed", 400f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		GameObject.Find("hammersound").GetComponent<AudioSource>().Play();
		StartCoroutine(waitforAnimation2(0.01f));
		GameManager.Instance.arrow1 = false;
		GameObject.Find("Arrow2").transform.localScale = new Vector2(0,0);
	}

	public void  rotateHammer1 (){
		// Mirror of rotateHammer for crack4, arrow2 and Hammer2, hiding Arrow1 instead.
		iTween.RotateTo (GameObject.Find("hammer"), iTween.Hash ("z", 20f, "speed", 400f, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		GameObject.Find("Arrow1").transform.localScale = new Vector2(0,0);
		GameObject.Find("hammersound").GetComponent<AudioSource>().Play();
		StartCoroutine(waitforAnimation1(0.01f));
		GameManager.Instance.arrow2 = false;
	}

	IEnumerator waitforAnimation2(float duration)
	{
		yield return new WaitForSeconds(duration);
		// Lowers crack3's alpha by 0.05 and relaunches itself after 0.01 s while alpha is at least
		// 0; starting from 1 that is about 21 steps. Each step is a new coroutine, so only the
		// last one reaches the else branch.
		if(GameObject.Find("crack3").GetComponent<tk2dSprite>().color.a >= 0){
			GameObject.Find("crack3").GetComponent<tk2dSprite>().color = new Color(0f,10,0f,GameObject.Find("crack3").GetComponent<tk2dSprite>().color.a - 0.05f);	
		StartCoroutine(waitforAnimation2(0.01f));
		}
		else{
			Debug.Log("asd");
			iTween.Stop (GameObject.Find("hammer"));
			GameObject.Find("hammerbtn").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
			
			// Marks this crack done; moveHammer brings the hammer back for the other crack, and
			// check sends it away instead once both arrow flags are false.
			GameManager.Instance.Hammer1 = true;
			GameObject.Find("Arrow2").transform.localScale = new Vector2(0,0);
			GameManager.Instance.arrow1 = false;
			moveHammer ();
			check();
			GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
			GameObject.Find("shiningstars2").GetComponent<ParticleSystem>().Play();
		}
	}

	IEnumerator waitforAnimation1(float duration)
	{
		yield return new WaitForSeconds(duration);
		// Same fade loop as waitforAnimation2, for crack4, ending with Hammer2 and arrow2.
		if(GameObject.Find("crack4").GetComponent<tk2dSprite>().color.a >= 0){
			GameObject.Find("crack4").GetComponent<tk2dSprite>().color = new Color(0f,10,0f,GameObject.Find("crack4").GetComponent<tk2dSprite>().color.a - 0.05f);	
			StartCoroutine(waitforAnimation1(0.01f));
		}
		else{
			Debug.Log("asd");
			iTween.Stop (GameObject.Find("hammer"));
			GameObject.Find("hammerbtn").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
			
			GameManager.Instance.Hammer2 = true;
			GameObject.Find("Arrow1").transform.localScale = new Vector2(0,0);
			GameManager.Instance.arrow2 = false;
			moveHammer ();
			check();
			GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
			GameObject.Find("shiningstars2").GetComponent<ParticleSystem>().Play();
		}
	}
	
	public void  moveOutHammer (){
		// The completion callback enablePump unlocks the last stage.
		iTween.MoveTo (GameObject.Find("hammer"),iTween.Hash ("x", 7.56f, "y", 0.44f, "time", 1.0f, "delay", 0.5f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "enablePump", "oncompletetarget", gameObject));
	}
	
	void  check (){
		// Both cracks must be cleared. For example, with arrow1 false and arrow2 still true,
		// nothing happens and the hammer stays for the other crack.
		if(GameManager.Instance.arrow1 == false && GameManager.Instance.arrow2 == false){
			moveOutHammer();
		}
	}

	
	//air pump
	void  enablePump () {
		GameObject.Find("pumpbtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("pumpbtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}
	
	void  movePump (){
		// Same hidden-arrow setup as movescratcher, at the pump stage positions.
		downArrow1 (2.42f,-1.2f);
		downArrow2 (-1.56f,-1.17f);
		
		GameObject.Find("Arrow1").transform.localScale = new Vector2(0.4535f,0.4535f);
		GameObject.Find("Arrow2").transform.localScale = new Vector2(0.4535f,0.4535f);
		GameObject.Find("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		Debug.Log("1234......");
		// The completion callback dragOnPump makes the pump draggable.
		iTween.MoveTo (GameObject.Find("airpump1"),iTween.Hash ("x", 4.3322f, "y", -1.071f, "time", 1.0f, "delay", 0.5f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "dragOnPump", "oncompletetarget", gameObject));
		GameObject.Find("pumpbtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find("pumpbtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
	}
	
	void  dragOnPump (){
		downArrow (4.295879f,1.109432f);
		GameObject.Find("airpump1").AddComponent<Drag_S3_Repair>();
	}
	
	public void  movepumphandle (){
		// Pumps the airpump handle back and forth in local space; waitforhandle stops it after 6 s
		// while tyre4 fades in, and Arrow1 is hidden at once.
		iTween.MoveTo (GameObject.Find("airpump"), iTween.Hash ("x", 0.03916311f, "y", 0.2441189f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		StartCoroutine(waitforhandle(6));
		GameObject.Find("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		StartCoroutine(waitaforvisible(0.1f));
	}
	
	IEnumerator waitforhandle(int duration)
	{
		yield return new WaitForSeconds(duration);
		iTween.Stop (GameObject.Find("airpump"));
	}
	
	IEnumerator waitaforvisible(float duration)
	{
		yield return new WaitForSeconds(duration);
		// Adds 0.005 alpha and relaunches every 0.03 s while alpha is at most 1. From 0 that is
		// about 201 steps, so six seconds or more, timed apart from the 6 s handle stop. The loop
		// ends on the first value above 1.
		if(GameObject.Find("tyre4").GetComponent<tk2dSprite>().color.a <= 1f){
			GameObject.Find("tyre4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("tyre4").GetComponent<tk2dSprite>().color.a + 0.005f);	
			StartCoroutine(waitaforvisible(0.03f));
		}
		else{
			Debug.Log("Done....");
			// Clears arrow3, reruns movePump so the pump comes back for the other tyre, and check1
			// moves it out once arrow4 is also false.
			GameManager.Instance.arrow3 = false;
			movePump();
			check1();
			GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
			GameObject.Find("shiningstars2").GetComponent<ParticleSystem>().Play();
		}
	}
	
	public void  movepumphandle1 (){
		// Mirror of movepumphandle for tyre3, arrow4 and Arrow2.
		iTween.MoveTo (GameObject.Find("airpump"), iTween.Hash ("x", 0.03916311f, "y", 0.2441189f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		StartCoroutine(waitforhandle1(6));
		GameObject.Find("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		StartCoroutine(waitaforvisible1(0.1f));
	}
	
	
	IEnumerator waitforhandle1(int duration)
	{
		yield return new WaitForSeconds(duration);
		iTween.Stop (GameObject.Find("airpump"));
	}
	
	IEnumerator waitaforvisible1(float duration)
	{
		yield return new WaitForSeconds(duration);
		if(GameObject.Find("tyre3").GetComponent<tk2dSprite>().color.a <= 1f){
			GameObject.Find("tyre3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("tyre3").GetComponent<tk2dSprite>().color.a + 0.005f);	
			StartCoroutine(waitaforvisible1(0.03f));
		}
		else{
			Debug.Log("Done....");
			GameManager.Instance.arrow4 = false;
			movePump();
			check1();
			GameObject.Find("tasksound").GetComponent<AudioSource>().Play();
			GameObject.Find("shiningstars2").GetComponent<ParticleSystem>().Play();
		}
	}
	
	void  moveOutPump (){
		// The completion callback movenextarrow ends the scene.
		iTween.MoveTo (GameObject.Find("airpump1"),iTween.Hash ("x", 7.56f, "y", 0.44f, "time", 1.0f, "delay", 0.5f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "movenextarrow", "oncompletetarget", gameObject));
	}
	
	void  check1 (){
		// Both tyres must be filled before the pump leaves; with only one done, it stays.
		if(GameManager.Instance.arrow3 == false && GameManager.Instance.arrow4 == false){
			moveOutPump();
		}
	}
	
	void  movenextarrow (){
		// Final step of the chain: shows an ad, plays the completion stars and sound, and slides
		// in the next arrow.
		TsAdsManager.ShowUnityAd ();
		GameObject.Find("shiningstars").GetComponent<ParticleSystem>().Play();
		GameObject.Find("scenesound").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find("nextarrow"),iTween.Hash ("x", 4.205996, "y", -2.360785f, "time", 1.0f, "delay", 0.5f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "", "oncompletetarget", gameObject));
	}
	
	void  nextbtn (){
		// Loads the scene at build index 4 through the legacy Application.LoadLevel call.
		Application.LoadLevel(4);
	}
	
	public void weldingSound(){
		// Public start and stop for the welding loop; moveoutwelder also stops it directly.
		GameObject.Find("weldingsound").GetComponent<AudioSource>().Play();
	}
	
	public void 
		stopWeldingSound(){
		GameObject.Find("weldingsound").GetComponent<AudioSource>().Stop();
	}
		
	void  Update (){
		// Polled every frame; Welder12 latches true so moveoutwelder fires once rather than each
		// frame, and Scratcher1234 does the same for the scratcher. Hammer and pump progress are
		// driven by the coroutines instead.
		if(!GameManager.Instance.Welder12){
			if(GameManager.Instance.Welder1 && GameManager.Instance.Welder2){
				moveoutwelder();
				GameManager.Instance.Welder12 = true;
			}
		}
		if(!GameManager.Instance.Scratcher1234){
			if(GameManager.Instance.Scratcher1 && GameManager.Instance.Scratcher2){
				moveOutScratcher();
				GameManager.Instance.Scratcher1234 = true;
			}
		}
	}
		
}
