/*
 * Plays the "Audio surface" sound whenever an object tagged Player starts colliding with this
 * object.
 */
using UnityEngine;

public class bouncysurface : MonoBehaviour
{
    private AudioSource audiosurface;

    void Start()
    {
        audiosurface = GameObject.Find("Audio surface").GetComponent<AudioSource>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            audiosurface.Play();
        }
    }
}
