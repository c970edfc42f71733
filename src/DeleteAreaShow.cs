using UnityEngine;

/// <summary>
/// Each time it is enabled, shows DeleteArea only when GameManager reports that no game is being
/// played, and hides it otherwise.
/// </summary>
public class DeleteAreaShow : MonoBehaviour
{
    public GameObject DeleteArea;
    void Start()
    {
        
    }

    void OnEnable()
    {
        if (MonoSingletion<GameManager>.Instance.IsPlaying())
        {
            DeleteArea.SetActive(false);
        }
        else
        {
            DeleteArea.SetActive(true);
        }
    }
}
