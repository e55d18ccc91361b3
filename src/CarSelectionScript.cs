/*
 * Lets the player browse five cars, buy locked ones with saved cash and go on with an unlocked
 * one. The forward and backward handlers swap the active car, copy its index into
 * StaticVariables.CarId and refresh the lock overlay, while Update keeps the price label and
 * StaticVariables.CarPrice matched to that index. PlayerPrefs hold ownership, 1 under
 * StaticVariables.CarPrefs plus the index, and the balance under StaticVariables.Cash.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarSelectionScript : MonoBehaviour
{
    public GameObject[] Cars;

    public GameObject ForwardButtonSprite;
    public GameObject BackWardButtonSprite;
    public GameObject CarSelectButton;
    public GameObject LockImage;
    public GameObject PriceTag;
    public GameObject UnlockButton;

    public Text PriceText;

    /// <summary>
    /// Price per car by index; it needs an entry for every index the navigation can reach, 0
    /// through 4.
    /// </summary>
    public int[] PriceTagsValue;

    /// <summary>
    /// Shown, with CarSelectionButtons hidden, when an unlock lacks cash; UnlockOkButton undoes
    /// both.
    /// </summary>
    public GameObject NotEnoughCashScreen;

    public GameObject CarSelectionButtons;

    public GameObject CarLockedScreen;

    /// <summary>
    /// The index of the car on display. Every navigation copies it into StaticVariables.CarId.
    /// </summary>
    private int ShownCar;
    void Start ()
    {
        // Starting at car 0 hides the backward button and resets CarId, which is static and may
        // hold an earlier choice.
        ShownCar = 0;

        if (ShownCar == 0)

        {
            BackWardButtonSprite.SetActive(false);
            StaticVariables.CarId = 0;
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Runs every frame so the label and CarPrice follow CarId right after a button press;
        // UnlockButtonPress charges this price.
        PriceText.text = PriceTagsValue[StaticVariables.CarId].ToString();
        StaticVariables.CarPrice = PriceTagsValue[StaticVariables.CarId];
	}

    public void ForWardButton()

    {
        Debug.Log("InsideNext");
        // The index is not range-checked here; hiding ForwardButtonSprite at index 4 is what keeps
        // ShownCar inside five cars.
        Cars[ShownCar].SetActive(false);
        ShownCar++;
        StaticVariables.CarId = ShownCar;
        Debug.Log("Car ID : " + StaticVariables.CarId);
        Cars[ShownCar].SetActive(true);
        BackWardButtonSprite.SetActive(true);

        // Only the pass where i equals CarId acts: a stored flag of 1 hides the lock image, price
        // tag and unlock button, any other value shows them.
        for (int i = 0;  i < 5; i ++)

        {
            
            if (i == StaticVariables.CarId)

            {
                if (PlayerPrefs.GetInt(StaticVariables.CarPrefs + i) == 1)
                {
                    LockImage.SetActive(false);
                    PriceTag.SetActive(false);
                    UnlockButton.SetActive(false);
                }

                else
                {
                    LockImage.SetActive(true);
                    PriceTag.SetActive(true);
                    UnlockButton.SetActive(true);
                }
            }
        }
        // Index 4 is the last car, so forward navigation is turned off there.
        if (ShownCar == 4)
        {
            ForwardButtonSprite.SetActive(false);

        }
    }
    public void BackWardButton()

    {

        Cars[ShownCar].SetActive(false);
        // Mirrors ForWardButton; hiding the backward button at index 0 keeps ShownCar from going
        // negative.
        ShownCar--;
        StaticVariables.CarId = ShownCar;
        Debug.Log("Car ID : " + StaticVariables.CarId);
        Cars[ShownCar].SetActive(true);
        ForwardButtonSprite.SetActive(true);
        for (int i = 0; i < 5; i++)

        {
         
            if (i == StaticVariables.CarId)

            {
                if (PlayerPrefs.GetInt(StaticVariables.CarPrefs + i) == 1)
                {
                    LockImage.SetActive(false);
                    PriceTag.SetActive(false);
                    UnlockButton.SetActive(false);
                }

                else
                {
                    LockImage.SetActive(true);
                    PriceTag.SetActive(true);
                    UnlockButton.SetActive(true);
                }
            }
        }

        if (ShownCar == 0)

        {
            BackWardButtonSprite.SetActive(false);
            ForwardButtonSprite.SetActive(true);
        }

    }

    public void SelectButton()

    {
        for(int i = 0; i < 5; i++)

        {
            if (i == StaticVariables.CarId)

            {
                // Loads LevelSelection only when the current car's flag is 1; otherwise the
                // locked-car screen replaces the selection buttons.
                if(PlayerPrefs.GetInt(StaticVariables.CarPrefs + i) == 1)

                {
                    SceneManager.LoadScene("LevelSelection");
                    Debug.Log("CarID From Car Selection is : " + StaticVariables.CarId);
                }

                else
                {
                    CarLockedScreen.SetActive(true);
                    CarSelectionButtons.SetActive(false);
                }
            }
        }
    }
    public void BackButton()

    {
        SceneManager.LoadScene("MainMenu");
    }

    public void UnlockButtonPress()

    {
        for (int i = 0; i < 5; i++)

        {
            if (i == StaticVariables.CarId) {
                // Only a car still stored as 0 can be bought, so pressing unlock on an owned car
                // does nothing.
                if (PlayerPrefs.GetInt(StaticVariables.CarPrefs + i) == 0)

                {
                    if (PlayerPrefs.GetInt(StaticVariables.Cash) >= StaticVariables.CarPrice)

                    {

                        // Deducts the price from saved cash, e.g. 5000 cash and a 3000 price leave
                        // 2000, then marks the car unlocked.
                        PlayerPrefs.SetInt(StaticVariables.Cash, (PlayerPrefs.GetInt(StaticVariables.Cash) - StaticVariables.CarPrice));
                        Debug.Log("Player Cash : " + PlayerPrefs.GetInt(StaticVariables.Cash));
                        PlayerPrefs.SetInt(StaticVariables.CarPrefs + i, 1);

                        // Refreshes the overlay so the newly unlocked car hides its lock, price
                        // and unlock button at once.
                        UnlockClearButtons();
                        Debug.Log("Index at car prefs" + i + " : " + PlayerPrefs.GetInt(StaticVariables.CarPrefs + i));
                        
                    }

                    else
                    {
                        CarSelectionButtons.SetActive(false);
                        NotEnoughCashScreen.SetActive(true);
                    }
                }
            }
        }
    }

    public void UnlockOkButton()

    {
        CarSelectionButtons.SetActive(true);
        NotEnoughCashScreen.SetActive(false);
    }

    public void CharacterLockOkButton()

    {
        CarSelectionButtons.SetActive(true);
        CarLockedScreen.SetActive(false);
    }

    public void UnlockClearButtons()

    {
        for (int i = 0; i < 5; i++)

        {

            if (i == StaticVariables.CarId)

            {
                if (PlayerPrefs.GetInt(StaticVariables.CarPrefs + i) == 1)
                {
                    LockImage.SetActive(false);
                    PriceTag.SetActive(false);
                    UnlockButton.SetActive(false);
                }

                else
                {
                    LockImage.SetActive(true);
                    PriceTag.SetActive(true);
                    UnlockButton.SetActive(true);
                }
            }
        }
    }

}
