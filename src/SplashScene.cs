/*
 * Shows the splash screen: it loads the ad network, stops AdMob, keeps the screen awake, then
 * opens MainMenu after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScene : MonoBehaviour
{
	void Start ()
    {
        AdNetwork.loadAdNetwork();
        AdNetwork.stopAdMob();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        StartCoroutine(SplashCo());
        
	}


	void Update ()
    {
		
	}

    IEnumerator SplashCo()
    {
        yield return new WaitForSeconds(1.5f);
        SceneManager.LoadScene("MainMenu");
    }


    
}
