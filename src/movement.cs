/*
 * Player controller. FixedUpdate moves the rigidbody from the stick axes and applies a jump that
 * Update records. Collisions and triggers handle ground contact, deaths, spawn zones and level
 * completion. A death lowers buttonmanager.Life, saves it under "life", resets
 * shooting.bulletnumber to 10 and reloads the scene. Completion sets the static gameiscompletad
 * and ad flags, then Levelcomp moves on after two seconds.
 */
using System.Collections;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class movement : MonoBehaviour
{
    public Renderer rend;
    public Renderer rendeye;
    public Rigidbody rb;
    bool isgrounded;
    public TextMeshProUGUI text;
    

    public float speed = 18;
    

     public GameObject panel;

     public GameObject Coin;

    /// <summary>
    /// Static fields keep their value across scene reloads. The camera, the coins and this class
    /// all share this one flag, and a death in side view restarts in side view.
    /// </summary>
    public static bool oldalnézet = false;

    public GameObject chanegecamera;

    public GameObject secondunit;

    public GameObject playerdec;

    public static bool gameiscompletad;

    public AudioSource audiojump;
    public AudioSource audiodie;
    public AudioSource audiolevel;

    /// <summary>
    /// This is set on falls and on completion. admanager polls it every frame to schedule an
    /// interstitial.
    /// </summary>
    public  static bool ad = false;



    // Use this for initialization
    void Start()
    {
        audiodie = GameObject.Find("Audio die").GetComponent<AudioSource>();
        audiojump = GameObject.Find("Audio jump").GetComponent<AudioSource>();
        audiolevel = GameObject.Find("Audio level").GetComponent<AudioSource>();

        rend = GetComponent<Renderer>();
        rendeye = GetComponent<Renderer>();

        rb = GetComponent<Rigidbody>();
        text = GetComponent<TextMeshProUGUI>();
    }


    float x;
    public int target = 300;

    /// <summary>
    /// A press of "Jump", read in Update: a frame may run no physics step, so FixedUpdate alone
    /// would miss it. FixedUpdate uses it up at its next step.
    /// </summary>
    bool jumppressed;

    void Update()
    {
        if (CnControls.CnInputManager.GetButtonDown("Jump"))
        {
            jumppressed = true;
        }
    }

	void FixedUpdate()
	{
		// Assigning only when the value differs avoids rewriting the global frame rate on every
		// physics step.
		if (target != Application.targetFrameRate)
		{
			Application.targetFrameRate = target;
		}

		if (!oldalnézet)
        {
            float moveHorizontal = CnControls.CnInputManager.GetAxis("Horizontal");
            float moveVertical = CnControls.CnInputManager.GetAxis("Vertical");

            // Speed times deltaTime gives units per second. Full stick at speed 18 moves 18 × 0.02
            // = 0.36 units per step at the default fixed step.
            Vector3 movement = new Vector3(moveHorizontal, 0.0f, moveVertical) * speed * Time.deltaTime;
            rb.MovePosition(transform.position + movement);
			
		}

        if (oldalnézet)
        {
            // The axes are swapped and negated, so pushing the stick up moves the player along −x,
            // away from a camera offset +20 on x.
            float moveHorizontal = -CnControls.CnInputManager.GetAxis("Vertical");
            float moveVertical = CnControls.CnInputManager.GetAxis("Horizontal");

            Vector3 movement = new Vector3(moveHorizontal, 0.0f,moveVertical) * speed * Time.deltaTime;
            rb.MovePosition(transform.position + movement);
			

        }

       
        // A jump needs both the recorded press and isgrounded. isgrounded is cleared at once, so
        // extra presses add no more upward speed until the next Ground collision.
        if (jumppressed && isgrounded)
        {
            audiojump.Play();
            Vector3 jump = new Vector3(0, 8, 0);
            isgrounded = false;
            rb.velocity = rb.velocity + jump;
        }
        // Cleared every step, so a press made in the air is dropped and does not fire on landing.
        jumppressed = false;

        // When Life is exactly 0, this raises nulllife.okunderstand so nulllife shows its panel,
        // and loads the shop scene.
        if (buttonmanager.Life == 0)
        {
            nulllife.okunderstand = true;

            SceneManager.LoadScene("shop");
        }

    }




    public void Changecamera()
    {
        oldalnézet = !oldalnézet;

    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Ground")
        {
            isgrounded = true;
        }

        if (col.gameObject.tag == "enemy")
        {
            audiodie.Play();

            shooting.bulletnumber = 10;
            
            // For example, Life 3 becomes 2 and is saved, and the reloaded scene starts with 10
            // bullets.
            buttonmanager.Life--;

            PlayerPrefs.SetInt("life", buttonmanager.Life);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }







        if (col.gameObject.tag == "2ndground")
        {
            ad = true;
            
            audiodie.Play();
            buttonmanager.Life--;

            PlayerPrefs.SetInt("life", buttonmanager.Life);

            shooting.bulletnumber = 10;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
    }




    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "falldown")
        {
            ad = true;
            audiodie.Play();

            shooting.bulletnumber = 10;
            
            buttonmanager.Life--;

            PlayerPrefs.SetInt("life", buttonmanager.Life);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }


        else
        {

        }



        if (col.gameObject.tag == "enemyspwan")
        {
            enemyspwan.enemyspwanactivator = true;
        }

        if (col.gameObject.tag == "levelcompletad")
        {
            ad = true;
            
            audiolevel.Play();
            gameiscompletad = true;

            panel.SetActive(true);

            chanegecamera.SetActive(false);

            StartCoroutine("Levelcomp");

        }

        if (col.gameObject.tag == "Enemybullet")
        {
            audiodie.Play();

            Instantiate(playerdec, transform.position, transform.rotation);

            rend.enabled = false;
            rendeye.enabled = false;
            // The life is taken and the scene reloaded only after retry waits one second, while
            // the debris object stays visible.
            StartCoroutine(retry());

        }

        if (col.gameObject.tag == "forceplane")
        {
            rb.AddForce(transform.forward * 10);
        }

        if (col.gameObject.tag == "2nd unit")
        {
            secondunit.SetActive(true);
        }
    }





    /// <summary>
    /// Exit clears the spawn flag and Stay sets it again on each physics step. The flag therefore
    /// stays true while the player remains inside a spawn zone.
    /// </summary>
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "enemyspwan")
        {
            enemyspwan.enemyspwanactivator = false;
        }
    }

    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "enemyspwan")
        {
            enemyspwan.enemyspwanactivator = true;

        }

    }







    IEnumerator retry()
    {
        yield return new WaitForSeconds(1f);
        


        buttonmanager.Life--;
      
        shooting.bulletnumber = 10;

        PlayerPrefs.SetInt("life", buttonmanager.Life);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);



      
    }
    IEnumerator Levelcomp()
    {

	 // After Level3, Level6 or Level9, the matching story scene loads two seconds after
	 // completion. Other levels get only the final wait and go to level selection.
	 if (gameiscompletad && Application.loadedLevelName == "Level3")
        {
		yield return new WaitForSeconds(2f);

                Debug.Log(gameiscompletad);
                gameiscompletad = false;
                shooting.bulletnumber = 10;
                Debug.Log(gameiscompletad);
                SceneManager.LoadScene("story1");
	}
        else if (gameiscompletad && Application.loadedLevelName == "Level6")
        {
		yield return new WaitForSeconds(2f);
                shooting.bulletnumber = 10;
                gameiscompletad = false;
                Debug.Log(gameiscompletad);
                SceneManager.LoadScene("story2");
            }
        else if (gameiscompletad && Application.loadedLevelName == "Level9")
        {
		yield return new WaitForSeconds(2f);
                shooting.bulletnumber = 10;
                gameiscompletad = false;
                Debug.Log(gameiscompletad);
                SceneManager.LoadScene("story3");
	  }

  	yield return new WaitForSeconds(2f);
        shooting.bulletnumber = 10;
        gameiscompletad = false;
        Debug.Log(gameiscompletad);
        SceneManager.LoadScene("select level");      
    }

}
