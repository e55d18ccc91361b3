/*
 * Turns this object each frame to face a tagged target, and it deactivates the object once no
 * target is left. If Player is set, it looks for GetInCar and then Finish. If Car is set, it looks
 * for GetOutCar and then PickFriend. The tag lookup runs again every frame.
 */
using UnityEngine;

public class LookAt : MonoBehaviour {
    public bool Player;
    public bool Car;
    GameObject target;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Player)
        {
            target = GameObject.FindWithTag("GetInCar");
            if (target)
                gameObject.transform.LookAt(target.transform);
            else
            {
                target = GameObject.FindWithTag("Finish");
                if (target)
                    gameObject.transform.LookAt(target.transform);
                else
                    gameObject.SetActive(false);
            }

        }
        // Car is checked after Player, so when both flags are set and both find a target, the car
        // target sets the final rotation.
        if (Car)
        {
            target = GameObject.FindWithTag("GetOutCar");
            if (target)
                gameObject.transform.LookAt(target.transform);
            else
            {
                target = GameObject.FindWithTag("PickFriend");
                if (target)
                    gameObject.transform.LookAt(target.transform);
                else
                    gameObject.SetActive(false);
            }
        }
    }
}
