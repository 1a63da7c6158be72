using UnityEngine;
using TMPro;

/// <summary>
/// The player's gun: the upper button ("Fire1") sends a bullet forward while any are left.
/// </summary>
public class shooting : MonoBehaviour
{
    /// <summary>
    /// Static, so Ammoholder adds to it and every death sets it back to 10.
    /// </summary>
    public static int bulletnumber = 10;

    public GameObject bullet;
    public TextMeshProUGUI textComp;
    public float bulletspeed = 30;

    void Update()
    {
        if (CnControls.CnInputManager.GetButtonDown("Fire1") && bulletnumber > 0)
        {
            GameObject shot = Instantiate(bullet, transform.position, transform.rotation);
            shot.GetComponent<Rigidbody>().velocity = transform.forward * bulletspeed;
            bulletnumber--;
            textComp.text = "Ammo:" + bulletnumber;
        }
    }
}
