/*
 * Plays or stops an AudioSource found by GameObject name, through a lazily created shared
 * instance.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{

    private static SoundController inst;
    private SoundController()
    {
    }
    public static SoundController Inst
    {
        get
        {
            if ((object)inst == null)
            {
                inst = new SoundController();
            }
            return inst;
        }
    }
    /// <summary>
    /// The isPlaying check means a repeated call does not restart a clip that is already playing.
    /// If no object has this name, Find returns null and the call throws.
    /// </summary>
    public void SoundPlaying(string SName)
    {
        if (!GameObject.Find(SName).GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find(SName).GetComponent<AudioSource>().Play();
        }
    }
    public void SoundStop(string SName)
    {
        if (GameObject.Find(SName).GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find(SName).GetComponent<AudioSource>().Stop();
        }
    }


}
