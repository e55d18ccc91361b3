/*
 * Runs four release handlers of TruckControls whenever this object is disabled. The release calls
 * happen even if no pointer-up event reaches the controls after the object is hidden.
 */
using UnityEngine;

public class OnDisableButton : MonoBehaviour {

    public GameObject AccelerateButton;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnDisable()
    {
        Debug.Log("inside ondisable method");

        // Each line calls GetComponent again; if AccelerateButton has no TruckControls component,
        // the result is null and the call throws.
        AccelerateButton.GetComponent<TruckControls>().OnUpPressed();
        AccelerateButton.GetComponent<TruckControls>().OnRightUpPressed();
        AccelerateButton.GetComponent<TruckControls>().OnLeftUpPressed();
        AccelerateButton.GetComponent<TruckControls>().OnBrakeUpPressed();
    }
}
