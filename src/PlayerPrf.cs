/*
 * Seeds first-run save data and resets the time scale to normal. Each key is written only when it
 * is missing, so saved progress is never overwritten.
 */
using UnityEngine;

public class PlayerPrf : MonoBehaviour
{

    
    void Start()
    {
        Time.timeScale = 1;
        if (!PlayerPrefs.HasKey(StaticVariables.LevelPrefs))
        {
            // A value of 1 makes only level 1 playable under the unlock checks in the level
            // selection code.
            PlayerPrefs.SetInt(StaticVariables.LevelPrefs, 1);
            Debug.Log("Player Prefs Set For Levels: " + PlayerPrefs.GetInt(StaticVariables.LevelPrefs));
        }
        if (!PlayerPrefs.HasKey(StaticVariables.Cash))
        {
            PlayerPrefs.SetInt(StaticVariables.Cash, 0);   
            Debug.Log("Player Prefs Set for Cash : " + PlayerPrefs.GetInt(StaticVariables.Cash));
        }
        // Car keys are CarPrefs joined with the index, which gives five slots from 0 to 4. Slot 0
        // is seeded as 1 and slots 1 to 4 as 0.
        if (!PlayerPrefs.HasKey(StaticVariables.CarPrefs + 0))
        {
            PlayerPrefs.SetInt(StaticVariables.CarPrefs + 0, 1);
            Debug.Log("Player Prefs Set for character 0 : " + PlayerPrefs.GetInt(StaticVariables.CarPrefs + 0));
        }

        for (int i = 1; i < 5; i++)
        {
            if (!PlayerPrefs.HasKey(StaticVariables.CarPrefs + i))
            {
                PlayerPrefs.SetInt(StaticVariables.CarPrefs + i, 0);
                Debug.Log("Player Prefs Set for character " + i +" : " + PlayerPrefs.GetInt(StaticVariables.CarPrefs + i));
            }
        }
    }

    void Update()
    {
        
    }
}
