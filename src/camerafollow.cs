/*
 * Moves the camera toward target plus Offset and aims it at the target. Offset is picked each
 * frame from the vertical stick axis and movement.oldalnézet.
 */
using UnityEngine;

public class camerafollow : MonoBehaviour {
	public Transform target;
	public Vector3 Offset;
	float time;
	public float smoothspeed = 1f;


    void Start()
    {
        
        
    }

    void LateUpdate ()
	{
		Vector3 destination = target.position + Offset;
		// Each frame covers a fixed fraction of the gap. At 60 fps that fraction is 1.5/60 =
		// 0.025, so the camera trails and settles.
		Vector3 smooth = Vector3.Lerp(transform.position, destination , Time.deltaTime * 1.5f);
		transform.position = smooth;


        transform.LookAt(target);

        if (CnControls.CnInputManager.GetAxis("Vertical") == 0 && !movement.oldalnézet)
        {
            time = 0;
            Offset = new Vector3(3, 6, -19);
        }

        if (CnControls.CnInputManager.GetAxis("Vertical") > 0 && !movement.oldalnézet)
        {
            {
                Offset = new Vector3(3, 6, -19);
                time = 0;
            }
            }


        if (CnControls.CnInputManager.GetAxis("Vertical") < 0)
        {
            // This counts how long the stick is held back. The farther offset applies only after
            // 0.7 seconds, and a neutral or forward reading outside side view resets the count.
            time += Time.deltaTime;
        }

        if (CnControls.CnInputManager.GetAxis("Vertical") < 0 && time > 0.7f && !movement.oldalnézet)
        {
            {
                Offset = new Vector3(10, 5, -30);
               
            }

        }
        if (movement.oldalnézet)
        {
            Offset = new Vector3(20, 5, 3);
        }

        if (!movement.oldalnézet && CnControls.CnInputManager.GetAxis("Vertical") > 0)
        {
            Offset = new Vector3(3, 6, -19);
        }
   

    }
    
}
