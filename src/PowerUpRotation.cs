using UnityEngine;

/// <summary>
/// Script for power-up rotation
/// </summary>
public class PowerUpRotation : MonoBehaviour
{
    public bool reverse = false;
    /// <summary>
    /// rotationSpeed is in degrees per second around local Z. Multiplying by Time.deltaTime keeps
    /// the spin rate the same at any frame rate.
    /// </summary>
    public float rotationSpeed = 99f;
    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {
        // reverse only flips the axis sign, so the speed stays the same in both directions.
        if (reverse)
        {
            transform.Rotate(new Vector3(0, 0, -1) * Time.deltaTime * rotationSpeed);
        }
        else
        {
            transform.Rotate(new Vector3(0, 0, 1) * Time.deltaTime * rotationSpeed);
        }
    }

    /// <summary>
    /// Set rotation speed
    /// </summary>
    /// <param name="speed">Value of speed</param>
    public void SetRotationSpeed(float speed)
    {
        rotationSpeed = speed;
    }

    /// <summary>
    /// Set bool value for reverse direction of rotation
    /// </summary>
    /// <param name="reverse">Value of bool reverse</param>
    public void SetReverse(bool reverse)
    {
        this.reverse = reverse;
    }
}
