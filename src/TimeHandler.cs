/*
 * Shows minutes and seconds as text on the attached tk2dTextMesh every frame.
 */
using UnityEngine;

public class TimeHandler : MonoBehaviour {

    tk2dTextMesh timer;
     public float f_Munites;
     public float f_Miliseconds;
    public float f_Seconds=50;

     void Start () 
	 {

        timer = gameObject.GetComponent<tk2dTextMesh>();
	}
	
	// Update is called once per frame
	void Update () {
        // Floats are printed without padding: 0 and 50 give "0:50", but 0 and 5 give "0:5".
        timer.text = string.Format("{0}:{1}", f_Munites, f_Seconds);
    }
}
