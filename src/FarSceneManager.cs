using UnityEngine;

/// <summary>
/// Holds a reference to starView and has no behaviour.
/// </summary>
public class FarSceneManager : MonoBehaviour
{
    public GameObject starView;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
