using UnityEngine;

public class enemyhealth : MonoBehaviour
{
    public static bool enemyisalive = true;

    public GameObject bullet;


    public GameObject enemydec;

    /// <summary>
    /// Two bullet hits of 50 each bring it to 0 or below, which the Update check looks for.
    /// </summary>
    int Enemyhealt = 100;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


        if (Enemyhealt <= 0)
        {
            // Static, so one enemy's death sets it for every enemy.
            enemyisalive = false;
            Instantiate(enemydec, transform.position, transform.rotation);
            Destroy(gameObject);

        }
    }



    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "bullet")
        {
            Enemyhealt = Enemyhealt - 50;

        }

    }


}
