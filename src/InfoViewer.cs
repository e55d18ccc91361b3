/*
 * Fills a profile panel once, when the object starts, from values held in StaticVariables. The
 * photo comes from the Photos array at index DateId, and the level label comes from levelId passed
 * through GameManager.Instance.ToDualDigit. A switch on levelId then writes a fixed name, age and
 * gender for levels 1 to 8, and it writes the objective text only when ParkingCounter is zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class InfoViewer : MonoBehaviour {

    public Text Name,Age,Gender,ObjectiveText,LevelNo;
    /// <summary>
    /// Indexed by StaticVariables.DateId rather than by levelId, so it needs more than DateId
    /// entries or the sprite lookup throws.
    /// </summary>
    public Sprite[] Photos;
    public Image Photo;

    void Start () {
        Photo.sprite = Photos[StaticVariables.DateId];
        LevelNo.text = GameManager.Instance.ToDualDigit(StaticVariables.levelId);
        // Only levels 1 to 8 have a case, so any other levelId, such as 9 or 10 from the level
        // buttons, leaves all four text fields as they were set in the scene.
        switch (StaticVariables.levelId)
        {
            case 1:
                Name.text = "Sophia Jayden";
                Age.text = "27";
                Gender.text = "Female";
                // When ParkingCounter is not zero the objective line is not written, and
                // ObjectiveText keeps whatever text it already had.
                if (StaticVariables.ParkingCounter == 0)
                {
                    ObjectiveText.text = "Hi, Welcome to the Blind Date.. Here is the Profile of Sophia Jayden, She Wants to See You... Go & Pick Her From Her Home!";

                }
                break;
            case 2:
                Name.text = "Emma William";
                Age.text = "25";
                Gender.text = "Female";
                if (StaticVariables.ParkingCounter == 0)
                {
                    ObjectiveText.text = "Hi, Welcome to the Blind Date.. Here is the Profile of Emma William, She Wants to See You... Go & Pick Her From Her Home!";

                }
                break;
            case 3:
                Name.text = "Ethan LucLucas";
                Age.text = "27";
                Gender.text = "Male";
                if (StaticVariables.ParkingCounter == 0)
                {
                    ObjectiveText.text = "Hi, Welcome to the Blind Date.. Here is the Profile of Ethan LucLucas, He Wants to See You... Go & Pick Him!";

                }
                break;
            case 4:
                Name.text = "James Charles";
                Age.text = "28";
                Gender.text = "Male";
                if (StaticVariables.ParkingCounter == 0)
                {
                    ObjectiveText.text = "Hi, Welcome to the Blind Date.. Here is the Profile of James Charles, He Wants to See You... Go & Pick Him!";

                }
                break;
            case 5:
                Name.text = "Lily Liam";
                Age.text = "24";
                Gender.text = "Female";
                if (StaticVariables.ParkingCounter == 0)
                {
                    ObjectiveText.text = "Hi, Welcome to the Blind Date.. Here is the Profile of Lily Liam, She Wants to See You... Go & Pick Her!";

                }
                break;
            case 6:
                Name.text = "David Elijah";
                Age.text = "29";
                Gender.text = "Male";
                if (StaticVariables.ParkingCounter == 0)
                {
                    ObjectiveText.text = "Hi, Welcome to the Blind Date.. Here is the Profile of David Elijah, He Wants to See You... Go & Pick Him!";

                }
                break;
            case 7:
                Name.text = "Gabriel Logan";
                Age.text = "28";
                Gender.text = "Male";
                if (StaticVariables.ParkingCounter == 0)
                {
                    ObjectiveText.text = "Hi, Welcome to the Blind Date.. Here is the Profile of Gabriel Logan Who Wants to See You... Go & Pick Him!";

                }
                break;
            case 8:
                Name.text = "Ava James";
                Age.text = "23";
                Gender.text = "Female";
                if (StaticVariables.ParkingCounter == 0)
                {
                    ObjectiveText.text = "Hi, Welcome to the Blind Date.. Here is the Profile of Ava James Who Wants to See You... Go & Pick Her!";

                }
                break;
          
        }
	}

	// Update is called once per frame
	void Update () {

    }


}
