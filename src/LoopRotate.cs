using UnityEngine;

public class LoopRotate : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        gameObject.transform.Rotate(new Vector3(0f, 0f, 0f));

        // Loops a spin to -1080 degrees (three turns) at 400 degrees per second, about 2.7 seconds
        // per loop.
        iTween.RotateTo(gameObject, iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 400f, "easeType", iTween.EaseType.linear));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
