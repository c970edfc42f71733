using UnityEngine;

/// <summary>
/// Keeps one persistent instance across scene loads. Any later copy destroys its whole GameObject
/// at once during Awake.
/// </summary>
public class DontDestroyOnLoad : MonoBehaviour
{
    public static DontDestroyOnLoad Instance { get; private set; }

    private void Awake()
    {
        // Unity's bool conversion treats a destroyed Instance as absent, so a new copy would then
        // take over.
        if (Instance)
        {
            DestroyImmediate(gameObject);
        }
        else
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }
}
