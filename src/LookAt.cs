using UnityEngine;

public class LookAt : MonoBehaviour {
    public bool Player;
    public bool Car;
    GameObject parkings;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Player)
        {
            parkings = GameObject.FindWithTag("GetInCar");
            if (parkings)
                gameObject.transform.LookAt(parkings.transform);
            else
            {
                parkings = GameObject.FindWithTag("Finish");
                if (parkings)
                    gameObject.transform.LookAt(parkings.transform);
                else
                    gameObject.SetActive(false);
            }

        }
        if (Car)
        {
            parkings = GameObject.FindWithTag("GetOutCar");
            if (parkings)
                gameObject.transform.LookAt(parkings.transform);
            else
            {
                parkings = GameObject.FindWithTag("PickFriend");
                if (parkings)
                    gameObject.transform.LookAt(parkings.transform);
                else
                    gameObject.SetActive(false);
            }
        }
    }
}
