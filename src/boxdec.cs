using UnityEngine;

public class boxdec : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

        // The debris removes itself two seconds after spawning.
        Destroy(gameObject, 2f);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
