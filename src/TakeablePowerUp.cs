using UnityEngine;
/// <summary>
/// Takeable power-up script
/// </summary>
public class TakeablePowerUp : MonoBehaviour
{
    /// <summary>
    /// Reference of customizable power-up
    /// </summary>
    private CustomizablePowerUp customPowerUp;

	/// <summary>
    /// Start is called at the initialisation of script
    /// </summary>
    void Start ()
    {
		// The trigger sits on a child, while the parent holds the power-up settings and is the
		// object destroyed on pickup.
		customPowerUp = transform.parent.gameObject.GetComponent<CustomizablePowerUp>();
    }

    /// <summary>
    /// Add power-up and play sound and destroy obj
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        if(collider.tag == "Player")
        {
            Singleton<PowerUpManager>.Instance.Add(customPowerUp);
            
            if(customPowerUp.pickUpSound != null)
            {
                // PlayClipAtPoint lets the optional sound keep playing after this object is
                // destroyed below.
                AudioSource.PlayClipAtPoint(customPowerUp.pickUpSound, transform.position);
            }
            Destroy(transform.parent.gameObject);
        }
    }
}
