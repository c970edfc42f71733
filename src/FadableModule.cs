/*
 * Base for effects shown and hidden through FadeIn and FadeOut, with subclasses hooking DoFadeIn,
 * DoFadeOut and UpdateDo. The show flag turns a repeated call in the same direction into a no-op.
 * After FadeOut the object stays active and counts lastTimeFromFadeOut, then deactivates itself
 * once that exceeds Constant.FadableChangeTime.
 */
using UnityEngine;

public class FadableModule : MonoBehaviour
{
    public bool show = false;
    public Coroutine startDelayClean;
    public float lastTimeFromFadeOut = 0;
    public virtual void FadeIn(bool initDo)
    {
        if (!show)
        {
            // DoFadeIn runs before SetActive(true), so the hook may run while the object is still
            // inactive.
            DoFadeIn(initDo);
            gameObject.SetActive(true);
            show = true;
        }
    }

    public virtual void DoFadeIn(bool initDo)
    {
    }

    public virtual void FadeOut()
    {

        if (show)
        {
            lastTimeFromFadeOut = 0;
            DoFadeOut();
            show = false;
        }
    }

    public virtual void DoFadeOut()
    {
    }

    public void Update()
    {
        if (!show)
        {
            lastTimeFromFadeOut += Time.deltaTime;
        }

        if (lastTimeFromFadeOut > Constant.FadableChangeTime)
        {
            lastTimeFromFadeOut = 0;
            gameObject.SetActive(false);
        }
        UpdateDo();
    }
    protected virtual void UpdateDo()
    {

    }
    public void OnEnable()
    {
    }
}
