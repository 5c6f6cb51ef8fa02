/*
 * Runs a fixed repair sequence in a Unity scene: weld, then scratch, then hammer two cracks, then
 * pump two tyres, then show a next arrow. Each stage ends with an iTween move whose "oncomplete"
 * callback names a method on this component, such as enablescratcher or enableHammer, which turns
 * on the next stage's button. Progress is shared through GameManager.Instance flags. Update waits
 * for the Welder and Scratcher flags, which this class never sets true. The hammer and pump
 * coroutines clear arrow1 to arrow4, and check and check1 move a tool off once both of its flags
 * are false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class S2_repair : MonoBehaviour
{
	
	
	public static int counter = 0;
	/// <summary>
	/// Resets the welder, scratcher and hammer flags so that each latch in Update can fire once per
	/// scene entry. It does not touch arrow1 to arrow4, but check and check1 need those to be true
	/// beforehand.
	/// </summary>
	private void Start()
	{
		// Load the Admob interstitial
		TsAdsManager.InitializeAdmobInterstitial();
		
		//...........welder......

		GameManager.Instance.Welder1 = false;
		GameManager.Instance.Welder2 = false;
		GameManager.Instance.Welder12 = false;

		//...........scratcher......

		GameManager.Instance.Scratcher1 = false;
		GameManager.Instance.Scratcher2 = false;
		GameManager.Instance.Scratcher3 = false;
		GameManager.Instance.Scratcher4 = false;
		GameManager.Instance.Scratcher1234 = false;

		//...........Hammer....
		GameManager.Instance.Hammer1 = false;
		GameManager.Instance.Hammer2 = false;
		GameManager.Instance.Hammer12 = false;

		// Only the welding button stays usable. The pump, scratcher and hammer buttons lose their
		// tk2dButton and are dimmed to half alpha until an oncomplete callback turns them on.
		GameObject.Find("weldingbtn").transform.localScale = new Vector3(1f,1f,1f);
		GameObject.Find("pumpbtn").GetComponent<tk2dButton>().enabled = false ;
		GameObject.Find("pumpbtn").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);
		GameObject.Find("scratcherbtn").GetComponent<tk2dButton>().enabled = false ;
		GameObject.Find("scratcherbtn").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);
		GameObject.Find("hammerbtn").GetComponent<tk2dButton>().enabled = false ;
		GameObject.Find("hammerbtn").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);



	}
	/// <summary>
	/// Reuses the single "Arrow" object. It hides the arrow, stops any running iTween on it and
	/// removes either arrow effect. Then it moves the arrow, attaches a fresh DownArrowEffect and
	/// shows it at sorting order 700. Without the removal step, repeated calls would stack effect
	/// components.
	/// </summary>
	public void downArrow (float pX,float pY){
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("Arrow").transform.position = new Vector2 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().SortingOrder = 700;
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
	}
	/// <summary>
	/// Same reset as downArrow, but on Arrow1. downArrow2 to downArrow4 repeat it on their own
	/// arrows, so a change to this routine must be copied into all five methods.
	/// </summary>
	public void downArrow1 (float pX,float pY){
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		iTween.Stop (GameObject.Find ("Arrow1"));
		if (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow1").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow1").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow1").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("Arrow1").transform.position = new Vector2 (pX, pY);
		GameObject.Find ("Arrow1").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().SortingOrder = 700;
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
	}
	public void downArrow2 (float pX,float pY){
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		iTween.Stop (GameObject.Find ("Arrow2"));
		if (GameObject.Find ("Arrow2").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow2").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow2").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow2").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("Arrow2").transform.position = new Vector2 (pX, pY);
		GameObject.Find ("Arrow2").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().SortingOrder = 700;
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
	}
	public void downArrow3 (float pX,float pY){
		GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		iTween.Stop (GameObject.Find ("Arrow3"));
		if (GameObject.Find ("Arrow3").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow3").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow3").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow3").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("Arrow3").transform.position = new Vector2 (pX, pY);
		GameObject.Find ("Arrow3").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().SortingOrder = 700;
		GameObject.Find ("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}
	public void downArrow4 (float pX , float pY){
		GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		iTween.Stop(GameObject.Find("Arrow4"));
		if(GameObject.Find("Arrow4").GetComponent<DownArrowEffect>()!=null){
			Destroy(GameObject.Find("Arrow4").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("Arrow4").GetComponent<LeftArrowEffect>()!=null){
			Destroy(GameObject.Find("Arrow4").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow4").transform.position = new Vector2(pX,pY);
		GameObject.Find("Arrow4").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow4").GetComponent<tk2dSprite>().SortingOrder  = 700;
		GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}
	/// <summary>
	/// Places Arrow1 and Arrow2, then sets Arrow1 to Arrow4 to alpha 0 straight after. They keep
	/// their position and DownArrowEffect but start out invisible.
	/// </summary>
	private void movewelder (){
		downArrow1(2.689308f,0.258616f);
		downArrow2(0.5100002f,-0.566415f);
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		// The welder takes one second to settle after a 0.5 second delay. iTween then calls
		// dragOnWelder by name on this gameObject, so renaming that method breaks the chain.
		iTween.MoveTo (GameObject.Find ("welder"), iTween.Hash ("x", 2.556466f, "y", 0.2670847f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "dragOnWelder", "oncompletetarget", gameObject));
		GameObject.Find("weldingbtn").GetComponent<tk2dButton>().enabled = false ;
		GameObject.Find("weldingbtn").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);
		iTween.Stop (GameObject.Find("weldingbtn"));
	}
	/// <summary>
	/// Drag_S2_Repair is added only after the welder has landed, so the tool cannot be dragged
	/// while it is still tweening in.
	/// </summary>
	private void dragOnWelder(){
		downArrow(3.494807f,1.095566f);
		GameObject.Find("welder").AddComponent<Drag_S2_Repair>();
	}
	/// <summary>
	/// Update calls this once, when both Welder flags are true. Removing the drag component and the
	/// BoxCollider stops the welder from being picked up again during its exit. When the exit ends,
	/// enablescratcher runs.
	/// </summary>
	public void moveoutwelder (){
		iTween.MoveTo (GameObject.Find ("welder"), iTween.Hash ("x", 6.165314f, "y", 0.104037f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "enablescratcher", "oncompletetarget", gameObject));
		Destroy(GameObject.Find("welder").GetComponent<Drag_S2_Repair>());
		Destroy(GameObject.Find("welder").GetComponent<BoxCollider>());
		GameObject.Find("Flare").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("weldingsound").GetComponent<AudioSource>().Stop();
	}
	private void enablescratcher(){
		GameObject.Find("scratcherbtn").GetComponent<tk2dButton>().enabled = true ;
		GameObject.Find("scratcherbtn").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
	}
	/// <summary>
	/// Marks four scratch spots. Each arrow is scaled to 0.4535 and hidden the same way as in
	/// movewelder.
	/// </summary>
	private void movescratcher (){
		downArrow3(-2.319309f,1.09717f);
		downArrow4(0.38f,2f);
		downArrow1(0.56f,-0.93f);
		downArrow2(2.74f,-0.14f);
		GameObject.Find("Arrow1").transform.localScale =  new Vector2(0.4535f,0.4535f);
		GameObject.Find("Arrow2").transform.localScale =  new Vector2(0.4535f,0.4535f);
		GameObject.Find("Arrow3").transform.localScale =  new Vector2(0.4535f,0.4535f);
		GameObject.Find("Arrow4").transform.localScale =  new Vector2(0.4535f,0.4535f);
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		iTween.MoveTo (GameObject.Find ("scratcher"), iTween.Hash ("x", 2.03635f, "y", -2.724716f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "dragOnScratcher", "oncompletetarget", gameObject));
		GameObject.Find("scratcherbtn").GetComponent<tk2dButton>().enabled = false ;
		GameObject.Find("scratcherbtn").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);
	}
	private void dragOnScratcher(){
		downArrow(2.085889f,-0.8912833f);
		GameObject.Find("scratcher").AddComponent<Drag_S2_Repair>();
	}
	/// <summary>
	/// Sends the scratcher to the same off-screen point as the welder (6.165314, 0.104037). The
	/// hammer button is enabled only after this move ends.
	/// </summary>
	private void moveOutScratcher(){
		iTween.MoveTo (GameObject.Find ("scratcher"), iTween.Hash ("x", 6.165314f, "y", 0.104037f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "enableHammer", "oncompletetarget", gameObject));
		Destroy(GameObject.Find("scratcher").GetComponent<Drag_S2_Repair>());
		Destroy(GameObject.Find("scratcher").GetComponent<BoxCollider>());
	}
	private void enableHammer(){

		GameObject.Find("hammerbtn").GetComponent<tk2dButton>().enabled = true ;
		GameObject.Find("hammerbtn").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
	}
	/// <summary>
	/// Runs from the hammer button path and again at the end of each crack fade. Each finished move
	/// calls dragOnHammer, which points the main arrow at the hammer and adds another
	/// Drag_S2_Repair.
	/// </summary>
	private void moveHammer(){
		iTween.MoveTo (GameObject.Find("hammer"), iTween.Hash("x", 3.271503f, "y", -0.3475286f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "dragOnHammer", "oncompletetarget", gameObject));
		GameObject.Find("hammerbtn").GetComponent<tk2dButton>().enabled = false ;
		GameObject.Find("hammerbtn").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);
	}
	private void dragOnHammer(){
		downArrow(3.06721f,0.7229131f);
		GameObject.Find("hammer").AddComponent<Drag_S2_Repair>();
	}
	/// <summary>
	/// Starts the crack5 session with a looping ping-pong swing to z = 20 and the hammer sound.
	/// arrow1 is cleared here, when the session starts, not when the fade ends. Arrow2 is collapsed
	/// to zero scale.
	/// </summary>
	public void rotateHammer(){
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("z",20f,"speed",400f,"time",1f,"delay",0f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		GameObject.Find("hammersound").GetComponent<AudioSource>().Play();
		StartCoroutine(waitforAnimation2(0.01f));
		GameManager.Instance.arrow1 = false;
		GameObject.Find("Arrow2").transform.localScale = new Vector2();
		
	}
	/// <summary>
	/// Mirror of rotateHammer. It pairs crack6 with arrow2 and Arrow1, and its coroutine sets
	/// Hammer2.
	/// </summary>
	public void rotateHammer1(){
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("z",20f,"speed",400f,"time",1f,"delay",0f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		GameObject.Find("hammersound").GetComponent<AudioSource>().Play();
		StartCoroutine(waitforAnimation1(0.01f));
		GameObject.Find("Arrow1").transform.localScale = new Vector2();
		GameManager.Instance.arrow2 = false;
	}
	/// <summary>
	/// Each pass waits at least one frame, then lowers crack5's alpha by 0.05 and starts a new copy
	/// of itself. If the alpha starts at 1, it falls through 0.95, 0.90 and so on to about 0. That
	/// value still passes "&gt;= 0", so one more step takes it to about -0.05. After roughly 21
	/// passes the else branch runs. The real time depends on frame rate.
	/// </summary>
	IEnumerator waitforAnimation2(float duration){
		yield return new WaitForSeconds(duration);
		if (GameObject.Find ("crack5").GetComponent<tk2dSprite> ().color.a >= 0) {
			GameObject.Find ("crack5").GetComponent<tk2dSprite>().color = new Color (0, 10, 0, GameObject.Find ("crack5").GetComponent<tk2dSprite> ().color.a - 0.05f);
			
			StartCoroutine(waitforAnimation2(0.01f));

		}else{
			// Finishes the crack. The swing and sound stop, Hammer1 is set, the hammer returns to
			// its rest spot, and check may send it off-screen.
			print ("asd");
			iTween.Stop(GameObject.Find("hammer"));
			GameObject.Find("hammerbtn").GetComponent<tk2dButton>().enabled = false ;
			GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
			GameManager.Instance.Hammer1 = true;
			GameObject.Find("Arrow2").transform.localScale = new Vector2();
			GameManager.Instance.arrow1 = false;
			moveHammer();

			check();

			GameObject.Find ("tasksound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("shiningstars2").GetComponent<ParticleSystem> ().Play ();
		}
		
	}
	/// <summary>
	/// Same fade loop as waitforAnimation2, applied to crack6. On finishing it sets Hammer2 and
	/// clears arrow2.
	/// </summary>
	IEnumerator waitforAnimation1(float duration){
		yield return new WaitForSeconds(duration);
		if (GameObject.Find ("crack6").GetComponent<tk2dSprite> ().color.a >= 0) {
			GameObject.Find ("crack6").GetComponent<tk2dSprite>().color = new Color (0, 10, 0, GameObject.Find ("crack6").GetComponent<tk2dSprite> ().color.a - 0.05f);
			
			StartCoroutine(waitforAnimation1(0.01f));
			
		}else{
			print ("asd");
			iTween.Stop(GameObject.Find("hammer"));
			GameObject.Find("hammerbtn").GetComponent<tk2dButton>().enabled = false ;
			GameObject.Find("hammersound").GetComponent<AudioSource>().Stop();
			GameManager.Instance.Hammer2 = true;
			GameObject.Find("Arrow1").transform.localScale = new Vector2();
			GameManager.Instance.arrow2 = false;
			moveHammer();

			check();
			GameObject.Find ("tasksound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("shiningstars2").GetComponent<ParticleSystem> ().Play ();
		}
		
	}
	/// <summary>
	/// Sends the hammer off at (7.56, 0.44). When it arrives, enablePump turns on the pump button.
	/// </summary>
	public void moveOutHammer(){
		iTween.MoveTo (GameObject.Find("hammer"), iTween.Hash("x", 7.56f, "y", 0.44f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "enablePump", "oncompletetarget", gameObject));
		GameObject.Find("hammersound").GetComponent<AudioSource> ().Stop ();
	}
	/// <summary>
	/// Passes only when both arrow1 and arrow2 are false. Each rotate method clears its flag as
	/// soon as it starts, so after one crack finishes, this succeeds if the other swing has at
	/// least begun.
	/// </summary>
	private void check(){
		if (GameManager.Instance.arrow1 == false && GameManager.Instance.arrow2 == false) {
			moveOutHammer();
			
		}
	}
	private void enablePump(){
		GameObject.Find("pumpbtn").GetComponent<tk2dButton>().enabled = true ;
		GameObject.Find("pumpbtn").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
	}
	/// <summary>
	/// Places Arrow1 and Arrow2 at the two tyre spots, at the smaller scale and hidden. It then
	/// tweens airpump1 in, and dragOnPump attaches the drag component. It is also called again
	/// after each tyre finishes, which brings the pump back for the second tyre.
	/// </summary>
	private void movePump(){
		downArrow1(2.42f , -1.2f);
		downArrow2(-1.56f ,-1.17f);
		GameObject.Find("Arrow1").transform.localScale =  new Vector2(0.4535f,0.4535f);
		GameObject.Find("Arrow2").transform.localScale =  new Vector2(0.4535f,0.4535f);
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		iTween.MoveTo (GameObject.Find ("airpump1"), iTween.Hash ("x", 4.3322f, "y", -1.071f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "dragOnPump", "oncompletetarget", gameObject));
		GameObject.Find("pumpbtn").GetComponent<tk2dButton>().enabled = false ;
		GameObject.Find("pumpbtn").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);
	}
	private void dragOnPump(){
		downArrow(4.295879f,1.109432f);
		GameObject.Find ("airpump1").AddComponent<Drag_S2_Repair> ();
	}
	/// <summary>
	/// The handle bounces in local space from its current spot to the given point. waitforhandle
	/// stops it after 6 seconds, while the tyre4 fade runs separately.
	/// </summary>
	public void movepumphandle (){
		iTween.MoveTo(GameObject.Find("airpump"), iTween.Hash("x", 0.03916311f, "y", 0.2441189f, "time", 1f,"islocal",true, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
		StartCoroutine(waitforhandle(6));
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		StartCoroutine(waitaforvisible(0.1f));
	}
	IEnumerator waitforhandle(int duration){
		yield return new WaitForSeconds(duration);
		iTween.Stop(GameObject.Find("airpump"));
	}
	/// <summary>
	/// Adds 0.005 alpha to tyre4 every 0.03 seconds until the alpha exceeds 1. Starting from 0,
	/// that takes about 201 passes, about 0.1 + 200 × 0.03 = 6.1 seconds. This roughly matches the
	/// 6-second handle stop. Only after that is arrow3 cleared.
	/// </summary>
	IEnumerator waitaforvisible(float duration){
		yield return new WaitForSeconds(duration);
		if (GameObject.Find ("tyre4").GetComponent<tk2dSprite> ().color.a <= 1) {
			GameObject.Find ("tyre4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("tyre4").GetComponent<tk2dSprite> ().color.a + 0.005f);
			StartCoroutine (waitaforvisible (0.03f));
		} else {
			print("Done....");
			GameManager.Instance.arrow3 = false;
			movePump();
			check1();
			GameObject.Find ("tasksound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("shiningstars2").GetComponent<ParticleSystem> ().Play ();
		}
	}
	/// <summary>
	/// Mirror of movepumphandle for tyre3. It hides Arrow2, and its fade clears arrow4.
	/// </summary>
	public void movepumphandle1 (){
		iTween.MoveTo(GameObject.Find("airpump"), iTween.Hash("x", 0.03916311f,"islocal",true,"y",0.2441189f, "time", 1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
		StartCoroutine(waitforhandle1(6));
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		StartCoroutine(waitaforvisible1(0.1f));
	}
	IEnumerator waitforhandle1(int duration){
		yield return new WaitForSeconds(duration);
		iTween.Stop(GameObject.Find("airpump"));
	}
	/// <summary>
	/// Same fade-in as waitaforvisible, applied to tyre3. At the end it clears arrow4 and then runs
	/// movePump and check1.
	/// </summary>
	IEnumerator waitaforvisible1(float duration){
		yield return new WaitForSeconds(duration);
		if (GameObject.Find ("tyre3").GetComponent<tk2dSprite> ().color.a <= 1) {
			GameObject.Find ("tyre3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("tyre3").GetComponent<tk2dSprite> ().color.a + 0.005f);
			StartCoroutine (waitaforvisible1 (0.03f));
		} else {
			print("Done....");
			GameManager.Instance.arrow4 = false;
			movePump();
			check1();
			GameObject.Find ("tasksound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("shiningstars2").GetComponent<ParticleSystem> ().Play ();
		}
	}
	/// <summary>
	/// The pump's exit completes the repair, and iTween then calls movenextarrow.
	/// </summary>
	private void moveOutPump(){
		iTween.MoveTo (GameObject.Find ("airpump1"), iTween.Hash ("x", 7.56f, "y", 0.44f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "movenextarrow", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Unlike check, both flags are cleared only when a tyre fade completes. So the pump leaves
	/// only after both tyres are fully shown.
	/// </summary>
	private void check1(){
		if (GameManager.Instance.arrow3 == false && GameManager.Instance.arrow4 == false) {
			moveOutPump();
			
		}
	}
	/// <summary>
	/// Final step. It shows a Unity ad, plays the celebration effects and slides the next arrow
	/// onto the screen.
	/// </summary>
	private void movenextarrow(){
		TsAdsManager.ShowUnityAd();
		GameObject.Find ("shiningstars").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("scenesound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("nextarrow"), iTween.Hash ("x", 4.205996, "y", -2.360785f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Loads the scene at build index 4.
	/// </summary>
	private void nextbtn(){
		Application.LoadLevel (4);
	}

	/// <summary>
	/// Polls every frame. Welder12 and Scratcher1234 act as latches: once set, the same condition
	/// cannot call moveoutwelder or moveOutScratcher again. Clearing a latch mid-scene would
	/// restart that exit move.
	/// </summary>
	private void Update(){
		if (GameManager.Instance.Welder12 == false && GameManager.Instance.Welder1 == true && GameManager.Instance.Welder2 == true) {
			moveoutwelder ();
			GameManager.Instance.Welder12 = true;
		}
		if (GameManager.Instance.Scratcher1234 == false && GameManager.Instance.Scratcher1 == true && GameManager.Instance.Scratcher2 == true && GameManager.Instance.Scratcher3 == true && GameManager.Instance.Scratcher4 == true) {
			moveOutScratcher ();
			GameManager.Instance.Scratcher1234 = true;
		}

	}
}
