/*
 * Starts the currently selected level or shows a lock notice in its place. PlayButtonPressed uses
 * the levelId already set elsewhere and checks it against LevelPrefs. When the level is locked, it
 * hides the play, back and watch-video buttons and shows the notice;
 * CompletePreviousLevelInstOKPressed undoes exactly those four changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelectionUIControl : MonoBehaviour {

    public GameObject LoadingScreen, CompletePreviousLevelToUnlockInst,BackButton,WatchVideoButton,PlayButton;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void PlayButtonPressed()
    {
        // The same unlock rule as the level buttons: levelId 4 is blocked while LevelPrefs holds
        // 3.
        if (StaticVariables.levelId <= PlayerPrefs.GetInt(StaticVariables.LevelPrefs))
        {
            LoadingScreen.SetActive(true);
            SceneManager.LoadScene("GamePlay");
        }
        else
        {
            PlayButton.SetActive(false);
            BackButton.SetActive(false);
            WatchVideoButton.SetActive(false);
            CompletePreviousLevelToUnlockInst.SetActive(true);
        }

    }
    public void CompletePreviousLevelInstOKPressed()
    {
        PlayButton.SetActive(true);
        BackButton.SetActive(true);
        WatchVideoButton.SetActive(true);
        CompletePreviousLevelToUnlockInst.SetActive(false);
    }
    /// <summary>
    /// Goes back to the CarSelection scene and shows the loading screen first.
    /// </summary>
    public void BackButtonPressed()
    {
        LoadingScreen.SetActive(true);
        SceneManager.LoadScene("CarSelection");
    }
}
