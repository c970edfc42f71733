/*
 * Fades by starting or stopping every child ParticleSystem found in Start. The null checks mean
 * that a FadeIn or FadeOut issued before Start has run leaves the particles untouched.
 */
using UnityEngine;

public class FadableParticleModule : FadableModule
{
    ParticleSystem[] particleSyss;
    // Start is called before the first frame update
    private void Start()
    {
        particleSyss = GetComponentsInChildren<ParticleSystem>();
    }
    public override void DoFadeIn(bool initDo)
    {
        if (particleSyss == null)
        {
            return;
        }
        for (int i = 0; i < particleSyss.Length; i++) particleSyss[i].Play();
    }

    public override void DoFadeOut()
    {
        if (particleSyss == null)
        {
            return;
        }
        for (int i = 0; i < particleSyss.Length; i++) particleSyss[i].Stop();
    }
}
