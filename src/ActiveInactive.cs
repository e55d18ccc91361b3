/*
 * Blinks the Clock object once after start: hidden, shown, hidden, shown, hidden, then shown, one
 * second apart, so it ends visible about six seconds in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActiveInactive : MonoBehaviour
{

    public GameObject Clock;

	void Start ()
    {
        // Started once here, and Update is empty, so the blink never repeats.
        StartCoroutine(ActiveInactiveSub());
	}
	
	void Update ()
    {
		
	}

    IEnumerator ActiveInactiveSub()

    {
        yield return new WaitForSeconds(1f);
        Clock.SetActive(false);
        yield return new WaitForSeconds(1f);
        Clock.SetActive(true);
        yield return new WaitForSeconds(1f);
        Clock.SetActive(false);
        yield return new WaitForSeconds(1f);
        Clock.SetActive(true);
        yield return new WaitForSeconds(1f);
        Clock.SetActive(false);
        yield return new WaitForSeconds(1f);
        Clock.SetActive(true);
    }
}
