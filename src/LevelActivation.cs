/*
 * Shows only the child object that matches the selected level and hides the rest. Start fills
 * levels from this object's children by index, and Update then sets the active state of every
 * entry each frame from StaticVariables.levelId.
 */
using UnityEngine;

public class LevelActivation : MonoBehaviour {

    public GameObject[] levels;
    
	// Use this for initialization
	void Start () {
       
		for(int i = 0; i < levels.Length; i++)
        {
            // The array's size comes from the Inspector, so the object needs at least that many
            // children or GetChild throws.
            levels[i] = this.gameObject.transform.GetChild(i).gameObject;
        }
	
	}
	
	// Update is called once per frame
	void Update () {
        for (int i = 0; i < levels.Length; i++)
        {
            // levelId counts from 1, so level 3 shows entry 2; a levelId of 0 or above the array
            // size hides every entry.
            if (i == StaticVariables.levelId-1)
            {
                levels[i].SetActive(true);
            }
            else
            {
                levels[i].SetActive(false);
            }
        }


    }
}
