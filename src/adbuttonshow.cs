/*
 * Shows the ad button only once the ad panel has stayed active for more than five seconds, and
 * hides it otherwise.
 */
using UnityEngine;

public class adbuttonshow : MonoBehaviour
{
    public GameObject adpanel;
    public GameObject adbutton;
    private float time;
    void Start()
    {
        
    }

    void Update()
    {
        if(adpanel.activeSelf)
        {
            time += Time.deltaTime;
        }
        else
        {
            // Resetting while hidden restarts the five-second wait each time the panel reopens.
            time = 0;
        }
        if(adpanel.activeSelf && time > 5)
        {
            adbutton.SetActive(true);
        }
        else
        {
            adbutton.SetActive(false);
        }
        if (!adpanel.activeSelf)
        {
            adbutton.SetActive(false);
        }
    }

    public void minussix()
    {
        time = 0; 
    }

}
