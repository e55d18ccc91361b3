/*
 * Turns UI button presses into driving input by setting StaticVariables fields and local flags.
 * Update reapplies the held forward and reverse states every frame. Start must run before any
 * button handler, because the handlers use the input component that Start finds on the chosen car.
 */
using UnityEngine;

public class TruckControls : MonoBehaviour
{
    public bool speed;
    public bool ReverseBool;
    public bool leftbool, Rightbool, brakebool;
    EVP.VehicleStandardInput InputHandler;
    GameObject PlayerCar;
    public GameObject Cars;

    void Start()
    {
        // The active car is the child of Cars at index CarId, so CarId must be less than the child
        // count; for example, 3 needs four children.
        PlayerCar = Cars.transform.GetChild(StaticVariables.CarId).gameObject;
        Debug.Log("playercar name is" + PlayerCar.name);
        InputHandler = PlayerCar.GetComponent<EVP.VehicleStandardInput>();
    }
    public void OnButtonDownPressed()
    {
        InputHandler.handbrakeInput = 0;
        StaticVariables.Speed = 1;
        speed = true;

    }
    public void OnUpPressed()
    {
        speed = false;
        StaticVariables.Speed = 0;

    }
    public void OnLeftButtonDownPressed()
    {
        InputHandler.handbrakeInput = 0;
        leftbool = true;
        StaticVariables.LeftRight = -1;
    }
    public void OnLeftUpPressed()
    {
        StaticVariables.LeftRight = 0;
    }
    public void OnRightButtonDownPressed()
    {
        InputHandler.handbrakeInput = 0;
        Rightbool = true;
        StaticVariables.LeftRight = 1;
    }
    public void OnRightUpPressed()
    {
        StaticVariables.LeftRight = 0;
    }

    public void OnBrakeButtonDownPressed()
    {
        Debug.Log("BackPressed");
        InputHandler.handbrakeInput = 0;
        ReverseBool = true; 

    }
    public void OnBrakeUpPressed()
    {
        ReverseBool = false;
        StaticVariables.IsReversing = false; 

    }

    /// <summary>
    /// Releasing the accelerator here stops Speed from staying at 1 after the controls are
    /// disabled.
    /// </summary>
    private void OnDisable()
    {
        Debug.Log("inside ondisable method");
        OnUpPressed();
    }
    void Update()
    {

        if (speed==true)
        {
            StaticVariables.Speed = 1;
        }

        if (ReverseBool == true)
        {
            StaticVariables.IsReversing = true; 
        }
    }
}
