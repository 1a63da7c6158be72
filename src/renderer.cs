/*
 * Hides its object's renderer when an enemy bullet enters its trigger. This class never turns it
 * back on.
 */
using UnityEngine;

public class renderer : MonoBehaviour { 
    public Renderer rend;

    // Use this for initialization
    void Start () {
        rend = GetComponent<Renderer>();
       
    }
	
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Enemybullet")
        {
            rend.enabled = false;
        }
    }
}
