using UnityEngine;

public class DownArrowEffect : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Bounces 0.2 world units down and back every half second, forever.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 0.2f, 0), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
    }
}
