/*
 * Destroys the bullet on its first trigger contact with any collider.
 */
using UnityEngine;

public class bullet : MonoBehaviour {

	void OnTriggerEnter(Collider col)
    {
        Destroy(gameObject);
    }
}
