/*
 * Keeps the music player alive across scene loads and starts playback if music is enabled, using
 * audio1 after a win. Changemusictrack stops the current track. It then plays audio1 or audio2 at
 * a set volume, as GlobalVariable.changemusictrack selects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playmusicscript : MonoBehaviour
{
    public AudioClip audio1;
    public AudioClip audio2;

    void Start()
    {
        DontDestroyOnLoad(transform.gameObject);
        if (GlobalVariable.enablemusic == 1)
        {
            if(GlobalVariable.havewon == 1)
            {
                gameObject.GetComponent<AudioSource>().clip = audio1;
            }
            gameObject.GetComponent<AudioSource>().Play();
        }
    }

    public void Changemusictrack()
    {
        gameObject.GetComponent<AudioSource>().Stop();
        // Any changemusictrack value other than 1 or 2 leaves the music stopped.
        if (GlobalVariable.changemusictrack == 1)
        {
            gameObject.GetComponent<AudioSource>().volume = .65f;
            gameObject.GetComponent<AudioSource>().clip = audio1;
            gameObject.GetComponent<AudioSource>().Play();
        }
        if (GlobalVariable.changemusictrack == 2)
        {
            gameObject.GetComponent<AudioSource>().volume = .505f;
            gameObject.GetComponent<AudioSource>().clip = audio2;
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
}
