using UnityEngine;
using UnityEngine.UI;

public static class Extensions
{
    /// <summary>
    /// Sets the alpha of the image's colour, keeping its red, green and blue.
    /// </summary>
    public static void SetTransparency(this Image image, float transparency)
    {
        Color color = image.color;
        color.a = transparency;
        image.color = color;
    }
}
