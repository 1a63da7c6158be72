/*
 * Adds one to the static Coin on player contact and saves the new total under the "coin" key. It
 * then plays the pickup sound and removes the coin after 0.1 seconds.
 */
using UnityEngine;

public class coin : MonoBehaviour
{
    public static int Coin;

    public AudioSource pickupcoin;

   

    Rigidbody rb;


    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody>();


    }

    // Update is called once per frame
    void Update()
    {




    }
    void OnTriggerEnter(Collider col)
    {
        
     

        if (col.gameObject.tag == "Player" && !movement.oldalnézet)
        {
           
            // The two branches test oldalnézet and its negation, so each contact runs exactly one
            // of them.
            Coin++;
            PlayerPrefs.SetInt("coin", Coin);
            pickupcoin.Play();
            Destroy(gameObject, 0.1f);
           
           

        }


        if (col.gameObject.tag == "Player" && movement.oldalnézet)
        {
            
            Coin++;
            PlayerPrefs.SetInt("coin", Coin);
            movement.oldalnézet = true;
            pickupcoin.Play();
            Destroy(gameObject, 0.1f);
           
            movement.oldalnézet = true;


        }


    }
}
