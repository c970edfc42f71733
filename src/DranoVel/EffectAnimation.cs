/*
 * Sets the tail's particle emission rate to ten particles per second per grade. For example, grade
 * 3 gives 30.
 */
using UnityEngine;

namespace DranoVel
{
    public class EffectAnimation : MonoBehaviour
    {
        public GameObject tail;

        public void TailGlowRechargeUpdate(int grade)
        {
            ParticleSystem.EmissionModule emission = tail.GetComponent<ParticleSystem>().emission;
            emission.rateOverTime = new ParticleSystem.MinMaxCurve(grade * 10f);
        }

        public void BodyGlowRecharge()
        {
        }
    }
}
