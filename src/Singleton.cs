using UnityEngine;

/// <summary>
/// One shared script of type T: the loaded scene's T, else T on a new GameObject. After that
/// object is destroyed (a scene load), the next call finds or makes a new one.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
                if (instance == null)
                {
                    instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
            }
            return instance;
        }
    }
}
