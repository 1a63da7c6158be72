/*
 * A pushable box that locks its rotation and plays a slide sound while the player touches it. It
 * frees its constraints and pauses the sound when contact ends, and breaks into a debris object
 * when a bullet enters its trigger.
 */
using UnityEngine;

public class boxscript : MonoBehaviour
{
    public GameObject boxdestruction;


    private Rigidbody rb;

    public AudioSource audioslide;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        audioslide = GameObject.Find("Audio slide").GetComponent<AudioSource>();
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "bullet")
        {
            Instantiate(boxdestruction, transform.position, transform.rotation);
            Destroy(gameObject, 0.1f);

           
        }
    }

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Player")
		{
			audioslide.Play();
            // Locking all three rotation axes lets the box slide without turning while it is
            // pushed.
            rb.constraints = RigidbodyConstraints.FreezeRotationY
            | RigidbodyConstraints.FreezeRotationZ
            | RigidbodyConstraints.FreezeRotationX;
            
		}


	}


	void OnCollisionExit(Collision col)
	{
		if (col.gameObject.tag == "Player")
		{

			audioslide.Pause();
            rb.constraints = RigidbodyConstraints.None;

        }
	}
}
