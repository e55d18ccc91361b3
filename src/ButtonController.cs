/*
 * UI button handlers: one releases every truck input and rights the player car, while the others
 * stop or show ads through AdNetwork and load another scene; the pause variants show no
 * interstitial.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonController : MonoBehaviour
{
    public GameObject Accelerator;
    

    void Start ()
    {

	}

    void Update ()
    {
		
	}

    public void ResetCar()

    {
        // Releases brake, throttle and both steering inputs so no held button stays pressed after
        // the reset.
        Accelerator.GetComponent<TruckControls>().OnBrakeUpPressed();
        Accelerator.GetComponent<TruckControls>().OnUpPressed();
        Accelerator.GetComponent<TruckControls>().OnRightUpPressed();
        Accelerator.GetComponent<TruckControls>().OnLeftUpPressed();
        // Keeps the X tilt but forces yaw to 180 and roll to 0, turning the selected car upright
        // toward one fixed heading without moving it.
        GameManager.Instance.PlayerCars[StaticVariables.CarId].transform.rotation = Quaternion.Euler(GameManager.Instance.PlayerCars[StaticVariables.CarId].transform.eulerAngles.x, 180f, 0);
        
    }

    public void NextLevelButtonPressed()

    {
        AdNetwork.stopAdMob();
        AdNetwork.showAdMobInterstitialBackStartApp();
        SceneManager.LoadScene("CarSelection");
    }

    public void RestartButton()

    {
        AdNetwork.ShowChartBoost();
        SceneManager.LoadScene("GamePlay");
    }

    public void HomeButton()

    {
        AdNetwork.stopAdMob();
        AdNetwork.ShowChartBoost();
        SceneManager.LoadScene("MainMenu");
    }

    public void RestartButtonPause()

    {
        SceneManager.LoadScene("GamePlay");
    }

    public void HomeButtonPause()

    {
        AdNetwork.stopAdMob();
        SceneManager.LoadScene("MainMenu");
    }
}
