/*
 * Plays an automatic wash. On Start the brush animation, water particles and two sound loops
 * begin, and the jeep chosen by GameManager.Instance.selection drives through over 20 seconds
 * while its tyres spin. When that drive tween ends, iTween calls StopMachines by name, which halts
 * the effects and sounds, plays the completion sound and stars, and slides in the next arrow.
 * nextbtn loads build index 5.
 */
using UnityEngine;

public class S4_AutoWash : MonoBehaviour {


	void Start () 
	{
		GameObject.Find ("brush").GetComponent<tk2dSpriteAnimator> ().Play ("Brushanim");
		GameObject.Find ("water").GetComponent<ParticleSystem>().Play();

		// Only selection 1 or 2 starts a jeep; any other value starts no drive tween, so
		// StopMachines never runs and the machines keep going.
		if (GameManager.Instance.selection == 1) {
			movejeep1 ();
				} else if (GameManager.Instance.selection == 2) {
			movejeep2 ();
				}

		machinesound ();
		showersound ();
	}
	
	void movejeep1()
	{
		iTween.MoveTo( GameObject.Find("jeep1"),iTween.Hash("x",8.800756f , "y", -0.4917347f, "time", 20f, "delay", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "StopMachines", "oncompletetarget", gameObject ));

		// A looping rotation to -1080 degrees at speed 200 keeps the tyres turning until
		// StopMachines stops them.
		iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", -1080f, "speed", 200f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("tyre12"), iTween.Hash ("z", -1080f, "speed", 200f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
	}

	void movejeep2()
	{
		iTween.MoveTo( GameObject.Find("jeep2"),iTween.Hash("x",8.800756f , "y", -0.5391713f, "time", 20f, "delay", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "StopMachines", "oncompletetarget", gameObject ));

		iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", -1080f, "speed", 200f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("tyre22"), iTween.Hash ("z", -1080f, "speed", 200f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
	}

	void StopMachines()
	{
		GameObject.Find ("brush").GetComponent<tk2dSpriteAnimator> ().Stop ();
		iTween.Stop (GameObject.Find("dryer"));
		GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
		// The tyres of both jeeps are stopped, whichever jeep was driven.
		iTween.Stop(GameObject.Find("tyre1"));
		iTween.Stop(GameObject.Find("tyre12"));
		iTween.Stop(GameObject.Find("tyre2"));
		iTween.Stop(GameObject.Find("tyre22"));
		stopmachinesound ();
		stopshowersound ();

		GameObject.Find ("scenesound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("shiningstars").GetComponent<ParticleSystem> ().Play ();
		movenextarrow ();
	}

	void machinesound()
	{
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
	}

	void stopmachinesound()
	{
		GameObject.Find ("machinesound").GetComponent<AudioSource> ().Stop ();
	}

	void showersound()
	{
		GameObject.Find ("showersound").GetComponent<AudioSource> ().Play ();
	}

	void stopshowersound()
	{
		GameObject.Find ("showersound").GetComponent<AudioSource> ().Stop ();
	}
	
	void movenextarrow ()
	{
		// Slides the next arrow in after a 0.5 s delay; its empty oncomplete calls nothing
		// further.
		iTween.MoveTo (GameObject.Find("nextarrow"),iTween.Hash ("x", 4.260267f, "y", -2.062294f, "time", 1.0f, "delay", 0.5f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "", "oncompletetarget", gameObject));
	}
	
	void  nextbtn (){
		Application.LoadLevel(5);
	}


	void Update () 
	{

	}
	
}
