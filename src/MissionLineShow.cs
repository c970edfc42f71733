/*
 * Every frame, shows the description of TaskManager's current task line at missionLineIndex. The
 * first time that line reports complete, it sets Completed and turns the text green.
 */
using brilerel;
using UnityEngine;
using UnityEngine.UI;

/// <inheritdoc />
public class MissionLineShow : MonoBehaviour
{
    private Text text;
    public int missionLineIndex;
    public bool Completed = false;

    void Start()
    {
        text = GetComponent<Text>();
    }

    void Update()
    {
        text.text = MonoSingletion<TaskManager>.Instance.GetCurrentTaskLineDesc(missionLineIndex);
        if (!Completed)
        {
            if (MonoSingletion<TaskManager>.Instance.GetCurrentTaskLineComplete(missionLineIndex))
            {
                Completed = true;
                text.color = new Color(0, 255, 0, 100);
            }
        }
    }
}
