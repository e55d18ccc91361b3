/*
 * Main menu handlers. Start resets StaticVariables.NetConnected and sets it again from the
 * device's reachability state. NetworkCheck later requires this flag before it grants the
 * rewarded-video cash.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuUIControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StaticVariables.NetConnected = false;
        InternetCheck();
    }

	// Update is called once per frame
	void Update () {
		

	}
    public void PlayButtonPressed()
    {
        // The ad call comes before the scene load in the same handler, so the CarSelection scene
        // loads whatever the ad call does.
        AdNetwork.ShowUnityVideoAdd();
        SceneManager.LoadScene("CarSelection");
    }

    public void RateusButton()
    {
        Application.OpenURL(AdNetwork.rateUsLink());
    }
    public void MoreAppsButton()
    {
        Application.OpenURL(AdNetwork.moreAppsLink());
    }
    public void InternetCheck()
    {
        // Reachability only reports whether a carrier or local network is in use; it does not test
        // an actual connection to a server.
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            StaticVariables.NetConnected = true;
        else
        {
            StaticVariables.NetConnected = false;
        }
    }
}
