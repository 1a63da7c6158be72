using UnityEngine;
using TMPro;

/// <summary>
/// A pickup that adds ammo to the shared count in shooting and is used up on touch.
/// </summary>
public class Ammoholder : MonoBehaviour
{
    public TextMeshProUGUI textComp;
    public AudioSource audioammo;
    void Start()
    {
        textComp = GetComponent<TextMeshProUGUI>();
        // The ammo label is the one the player's gun writes to, not the first text in the scene.
        textComp = FindObjectOfType<shooting>().textComp;
        audioammo = GameObject.Find("Audio ammo").GetComponent<AudioSource>();
    }

    void Update()
    {
    }
    private void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Player")
        {
            audioammo.Play();
            // Each pickup adds 5 to the shared static count, so 10 becomes 15.
            shooting.bulletnumber = shooting.bulletnumber + 5;
            textComp.text = "Ammo:" + shooting.bulletnumber;
            // Removes the pickup once the ammo is granted.
            Destroy(gameObject);
        }


    }


}
