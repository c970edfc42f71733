/*
 * Fades rain or snow by scaling how many particles each child system may hold, rather than
 * stopping the systems. Start records each system's emission rate; DoFadeIn restores those rates
 * and DoFadeOut sets them to zero, so new particles stop at once. UpdateDo ramps
 * changeDegradeWithTime up to fadeInTime while shown and back toward zero while hidden, and
 * DoChange sets maxParticles to MaxSize times that ratio.
 */
using UnityEngine;

public class FadableParticleModule4RainOrSnow : FadableModule
{
    ParticleSystem[] particleSyss;
    public float changeDegradeWithTime = 0;
    public int[] EmissionRateOverTime;
    public float fadeInTime = 20;
    public float fadeOutTime = 20;
    public float MaxSize = 500;
    // Start is called before the first frame update
    private void Start()
    {
        particleSyss = GetComponentsInChildren<ParticleSystem>();
        EmissionRateOverTime = new int[particleSyss.Length];
        for (int i = 0; i < particleSyss.Length; i++)
        {
            // Each system's own rate is kept, and StartParticle gives it back to that system.
            EmissionRateOverTime[i] = (int)particleSyss[i].emission.rateOverTime.constant;
        }
    }

    protected override void UpdateDo()
    {
        if (show)
        {
            if (changeDegradeWithTime < fadeInTime)
            {
                changeDegradeWithTime += Time.deltaTime;
                // Example: with fadeInTime 20 and MaxSize 500, ten seconds after showing the ratio
                // is 0.5 and each system holds at most 250 particles.
                DoChange(changeDegradeWithTime / fadeInTime);
            }
        }
        else if (changeDegradeWithTime > 0)
        {
            // The base class deactivates the object after Constant.FadableChangeTime hidden
            // seconds, so a fadeOutTime longer than that stops the ramp before it reaches zero.
            changeDegradeWithTime -= Time.deltaTime * fadeInTime / fadeOutTime;
            // Fading out steps by fadeInTime / fadeOutTime, so the ratio starts at 1 and reaches 0
            // after fadeOutTime.
            DoChange(changeDegradeWithTime / fadeInTime);

        }
    }

    private void StartParticle()
    {
        if (particleSyss == null || particleSyss.Length == 0)
        {
            return;
        }
        for (int i = 0; i < particleSyss.Length; i++)
        {
            var emission = particleSyss[i].emission;
            var rate = emission.rateOverTime;
            rate.constant = EmissionRateOverTime[i];
            emission.rateOverTime = rate;
        }
    }
    private void StopParticle()
    {
        for (int i = 0; i < particleSyss.Length; i++)
        {
            var emission = particleSyss[i].emission;
            var rate = emission.rateOverTime;
            rate.constant = 0;
            emission.rateOverTime = rate;
        }
    }

    private void DoChange(float ratio)
    {
        for (int i = 0; i < particleSyss.Length; i++)
        {
            var main = particleSyss[i].main;
            main.maxParticles = (int)(MaxSize * ratio);
        }
    }



    public override void DoFadeIn(bool initDo)
    {
        base.DoFadeIn(initDo);
        StartParticle();
    }

    public override void DoFadeOut()
    {
        base.DoFadeOut();
        StopParticle();
    }
}
