using UnityEngine;

public class TireRotation : MonoBehaviour
{

    public bool CarDisplay;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Rotation is per frame, not per second: 1 degree about Y on display, else 15 about X.
        if (CarDisplay==true)
        {
            transform.Rotate(0, 1, 0);
        }
        
       else
        {
            transform.Rotate(15, 0, 0);
        }

	}
}
