/*
 * Shows timed tutorial hints on a panel. A clock adds up frame time, and each later threshold
 * overwrites the text of the earlier ones.
 */
using UnityEngine;
using TMPro;

public class bevezetotext : MonoBehaviour
{ public TextMeshProUGUI text;
    public GameObject panel;
    public GameObject jumptext;
    float time;
	// Use this for initialization
	void Start()
    {
        text = GetComponent<TextMeshProUGUI>();
        text = FindObjectOfType<TextMeshProUGUI>();
       
    }
	
	// Update is called once per frame
	void Update()
    {
        // Time.deltaTime is scaled time, so setting timeScale to 0 in the pause menu also stops
        // this clock.
        time += Time.deltaTime;

        if (time > 2)
        {


            text.text = "Use the joystick to move";
            panel.SetActive(true);
        }

        // The checks are not exclusive. At time 7 the first two blocks both run in the same frame,
        // and the second message is the one that stays.
        if (time > 6)
        {
            
            text.text = "Use the bottom button to jump";
            panel.SetActive(true);
        }

        if (time > 15)
        {
            
            text.text = "Use the upper button to shoot";
            panel.SetActive(true);
        }

        if (time > 22)
        {
           
            text.text = "Push the box to the correct place";
            panel.SetActive(true);
        }

        if (time > 32)
        {
            
            text.text = "warning! qrey ground killing you";
            panel.SetActive(true);
        }

        // Past 42 seconds, every frame blanks the text and hides the panel.
        if (time > 42)
        {
            
            text.text = string.Empty;
            panel.SetActive(false);
        }


    }
}
