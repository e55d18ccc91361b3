/*
 * Ten button handlers that pick a level and open the GamePlay scene if that level is unlocked.
 * Each handler stores its level number in StaticVariables.levelId first and then compares it with
 * the highest unlocked level saved under LevelPrefs. When the level is allowed, the loading screen
 * is shown and then the scene is loaded. When the check fails, nothing else happens, but levelId
 * keeps the new value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelectionUI : MonoBehaviour {

    public GameObject LoadingScreen;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// With LevelPrefs at 3, Level1 through Level3 load GamePlay, while Level4 only sets levelId to
    /// 4.
    /// </summary>
    public void Level1()
    {
        StaticVariables.levelId = 1;
        // The stored value acts as the highest playable level number, and PlayerPrf seeds it to 1
        // the first time it runs.
        if(StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
    }

    public void Level2()
    {
        StaticVariables.levelId = 2;
        if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
    }

    public void Level3()
    {
        StaticVariables.levelId = 3;
        if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
    }

    public void Level4()
    {
        StaticVariables.levelId = 4;
        if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
    }

    public void Level5()
    {
        StaticVariables.levelId = 5;
        if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
    }

    public void Level6()
    {
        StaticVariables.levelId = 6;
        if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
    }

    public void Level7()
    {
        StaticVariables.levelId = 7;
        if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
    }

    public void Level8()
    {
        StaticVariables.levelId = 8;
        if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
    }

    public void Level9()
    {
        StaticVariables.levelId = 9;
        if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
    }

    /// <summary>
    /// Level10 follows the same pattern; InfoViewer has no profile case for levels 9 and 10.
    /// </summary>
    public void Level10()
    {
        StaticVariables.levelId = 10;
        if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
    }



}
