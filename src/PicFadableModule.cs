/*
 * Fades a material in and out by lerping its "_Alpha" float and its color alpha from zero up to
 * the configured originals over 4.5 seconds. UpdateDo moves a shared timer up or down each frame
 * depending on the inherited show flag, and DoChange turns timer divided by duration into a 0 to 1
 * ratio. A normal FadeIn waits five seconds through AsyncUtil.Delay before starting, while the
 * initial show jumps almost straight to full. FadeOut cancels any pending delayed fade-in and
 * starts the countdown.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

public class PicFadableModule : FadableModule {
    private float fadeInTime = 4.5f;

    private float fadeOutTime = 4.5f;

    [Header("range 0-1")]
    public float Ori_alpha;

    [Header("range 0-1")]
    public float Ori_color_alpha;

    public Material materials;

    public float changeDegradeWithTime ;

    private bool delayFadeIn = false;

    protected override void UpdateDo() {
        if( show) {
            // Growth stops once the timer reaches fadeInTime; Mathf.Lerp clamps the ratio, so an
            // overshooting last frame still caps at the original alpha.
            if( changeDegradeWithTime < fadeInTime) {
                changeDegradeWithTime += Time.deltaTime ;
                DoChange(changeDegradeWithTime / fadeInTime);
            }
        }else {
            if( changeDegradeWithTime > 0) {
                changeDegradeWithTime -= Time.deltaTime;
                DoChange(changeDegradeWithTime / fadeOutTime);
            }
        }
    }

    private void DoChange(float ratio) {
        float alpha = Mathf.Lerp(0, Ori_alpha, ratio);
        materials.SetFloat("_Alpha", alpha);

        float c_alpha = Mathf.Lerp(0, Ori_color_alpha, ratio);
        materials.color = new Color(materials.color.r,
                                    materials.color.g,
                                    materials.color.b,
                                    c_alpha);
    }

    public override void DoFadeIn(bool initDo) {
        this.changeDegradeWithTime = 0f;
        // don't obey the delay on initial show
        if ( initDo) {
            // Starting 0.1s short of full gives an immediate ratio of 4.4/4.5, about 0.98, and
            // UpdateDo finishes the last tenth.
            this.changeDegradeWithTime = fadeInTime - 0.1f;
            DoChange(changeDegradeWithTime / fadeInTime);
        }
    }

    public override void DoFadeOut() {
        // The countdown starts from full, so UpdateDo lowers the ratio from 1 toward 0.
        this.changeDegradeWithTime = fadeOutTime;
    }

    public override void FadeOut() {
        if (delayFadeIn) {
            delayFadeIn = false;
        }
        if ( show) {
            lastTimeFromFadeOut = 0f;
            DoFadeOut();
            show = false;
        }
    }

    public override void FadeIn(bool initDo) {
        if ( initDo) {
            FadeInStart(initDo);
            return;
        }
        
        // A fade-in that is already waiting is not scheduled a second time.
        if ( delayFadeIn) {
            return;
        }
        
        delayFadeIn = true;

        AsyncUtil.Delay(5f, ()=> {
            FadeInStart(false);
        });
    }

    private void FadeInStart(bool initDo) {
        // A delayed callback whose wait was cancelled by FadeOut finds delayFadeIn false and does
        // nothing.
        if (!initDo && !delayFadeIn) {
            return;
        }

        if (!show) {
            DoFadeIn(initDo);
            gameObject.SetActive(true);
            show = true;
            this.delayFadeIn = false;
        }
    }
}
