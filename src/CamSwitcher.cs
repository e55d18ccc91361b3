/*
 * Each frame picks the active camera: both are off while StaticVariables.isAnimEnable is set,
 * otherwise PlayerCamera when StaticVariables.walking is true and MainCamera when it is false.
 */
using UnityEngine;

public class CamSwitcher : MonoBehaviour
{
    public GameObject MainCamera;
    public GameObject PlayerCamera;

	void Start ()
    {
		
	}

    void Update ()
    {

        if (!StaticVariables.isAnimEnable)

        {
            if (StaticVariables.walking)

            {

                PlayerCamera.SetActive(true);
                MainCamera.SetActive(false);
            }

            else
            {
                MainCamera.SetActive(true);
                PlayerCamera.SetActive(false);
            }
        }

        else
        {
            MainCamera.SetActive(false);
            PlayerCamera.SetActive(false);
        }
        

	}
}
