using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLockControl : MonoBehaviour {

    public GameObject[] LockImages;
    int UnlockedLevels = 1;
    // Use this for initialization
    void Start () {

        Time.timeScale = 1;
        UnlockedLevels = PlayerPrefs.GetInt(StaticVariables.LevelPrefs);
        for(int i = 0; i < UnlockedLevels; i++)
        {
            LockImages[i].SetActive(false);
        }
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
