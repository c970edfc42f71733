using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Writes GetStr() into the Text on the same object every frame. The Text is fetched in Update,
/// so subclasses may declare their own Start.
/// </summary>
public abstract class BaseTxtUpdateShow : MonoBehaviour
{
    private Text text;

    protected abstract string GetStr();

    void Update()
    {
        if (text == null)
        {
            text = GetComponent<Text>();
        }
        text.text = GetStr();
    }
}
