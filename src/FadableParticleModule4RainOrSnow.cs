using UnityEngine;

/// <summary>
/// Eases weather particles by scaling maxParticles between 0 and MaxSize.
/// </summary>
public class FadableParticleModule4RainOrSnow : FadableModule
{
    ParticleSystem[] particleSyss;
    public float changeDegradeWithTime = 0;
    public int EmissionRateOverTime;
    public float fadeInTime = 20;
    public float fadeOutTime = 20;
    public float MaxSize = 500;
    // Start is called before the first frame update
    private void Start()
    {
        particleSyss = GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem particleSys in particleSyss)
        {
            // Only the rate of the last system is kept, and StartParticle applies it to every
            // system.
            EmissionRateOverTime = (int)particleSys.emission.rateOverTime.constant;
        }
    }

    protected override void UpdateDo()
    {
        if (show)
        {
            if (changeDegradeWithTime < fadeInTime)
            {
                changeDegradeWithTime += Time.deltaTime;
                // With fadeInTime 20, after 5 seconds the ratio is 0.25 and 125 particles are
                // allowed out of 500.
                DoChange(changeDegradeWithTime / fadeInTime);
            }
        }
        else if (changeDegradeWithTime > 0)
        {
            changeDegradeWithTime -= Time.deltaTime;
            // Fading out divides by fadeOutTime, so the ratio starts at changeDegradeWithTime /
            // fadeOutTime, not at 1.
            DoChange(changeDegradeWithTime / fadeOutTime);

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
            rate.constant = EmissionRateOverTime;
            emission.rateOverTime = rate;
        }
    }
    private void StopParticle()
    {
        // Unlike StartParticle, this loop has no null guard.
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
