using UnityEngine;

public class nulllife : MonoBehaviour {

    public GameObject panel;

    public static bool okunderstand = false;


	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        // The panel shows only while lives are zero and movement has raised the flag; Okunderstand
        // clears it.
        if (buttonmanager.Life == 0 && okunderstand)
        {
            panel.SetActive(true);
        }
        else
        {
            panel.SetActive(false);
        }
    }

    public void Okunderstand()
    {
        okunderstand = false;
    }
}
