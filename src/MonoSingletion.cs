using UnityEngine;

/// <summary>
/// Lazily finds the scene's T, or makes one on a new GameObject when the scene has none, and
/// caches it. A destroyed instance compares equal to null, so it is looked up again.
/// </summary>
public class MonoSingletion<T> : MonoBehaviour where T : MonoBehaviour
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
