using UnityEngine;

public class GameManager : Singleton<GameManager>
{
    public GameObject[] PlayerCars;

    /// <summary>
    /// Gives the number as at least two digits: "01" for 1, "10" for 10.
    /// </summary>
    public string ToDualDigit(int number)
    {
        return number.ToString("00");
    }
}
