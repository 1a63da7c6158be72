/*
 * Stores the TextMeshProUGUI on the same object when the scene starts.
 */
using UnityEngine;
using TMPro;

public class falldown : MonoBehaviour {
    public TextMeshProUGUI textComp;

    void Start()
    {
        textComp = GetComponent<TextMeshProUGUI>();
		
    }

	void Update()
	{
		if (movement.gameiscompletad)
		{
		}
	}
	
}
