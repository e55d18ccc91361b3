/*
 * Keeps a list of taken power-ups: Add appends one, duplicates included, and logs the new count,
 * e.g. "Power-up taken: 1".
 */
using System.Collections.Generic;
using UnityEngine;

public class PowerUpManager : MonoBehaviour
{
    public List<CustomizablePowerUp> PowerUps = new List<CustomizablePowerUp>();

    public void Add(CustomizablePowerUp powerUp)
    {
        PowerUps.Add(powerUp);
        Debug.Log("Power-up taken: " + PowerUps.Count);
    }
}
