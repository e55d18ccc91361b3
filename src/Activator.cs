/*
 * Each frame keeps only the child indexed by StaticVariables.ParkingCounter active, and hides
 * every child once StaticVariables.CountDownTimer reaches zero.
 */
using UnityEngine;

public class Activator : MonoBehaviour

{

    public GameObject[] Parkings;

    void Start ()

    {
        for (int i = 0; i < Parkings.Length; i++)

        {
            // Overwrites inspector entries with the first Parkings.Length children, so the array
            // size must not exceed the child count.
            Parkings[i] = gameObject.transform.GetChild(i).gameObject;
        }
	}

    void Update()

    {
        for (int i = 0; i < Parkings.Length; i++)

        {

            if (StaticVariables.CountDownTimer > 0)

            {
                if (i == StaticVariables.ParkingCounter)

                {
                    Parkings[i].SetActive(true);
                }

                else
                {
                    Parkings[i].SetActive(false);
                }
            }

            else
            {
                Parkings[i].SetActive(false);
            }

        }
       
	}
}
