/*
 * Fades a ghost's particles over the last fadeTime seconds of its countdown, using the mesh
 * renderer's colour scaled down. When the time runs out, it hands death to the ghost controller's
 * explosion. Init refills the lifetime and resets the particle colour to the mesh colour at full
 * opacity.
 */
using _11SkyLegend.Scripts.Gameplay.game.spawn;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.common
{
    /**
     * 幽灵怪物 应该慢慢变透明
     */
    public class GhostCountDown : CountDownLiftCycle
    {
        private  int fadeTime = 5;

        public MeshRenderer _MeshRenderer;
        public ParticleSystem _ParticleSystem;

        private  Renderer _particleSystemRender;

        protected  override void UpdateShow()
        {
            if (leftLifeTime < fadeTime)
            {
                // Worked example: with 2 seconds left and fadeTime 5, alpha is 0.4. This
                // multiplies the mesh colour's own alpha.
                float alpha = leftLifeTime / fadeTime;
                Color meshRendererColor = _MeshRenderer.material.color;
                _particleSystemRender = _ParticleSystem.GetComponent<Renderer>();
                _particleSystemRender.material.color =  new Color(meshRendererColor.r,meshRendererColor.g,meshRendererColor.b,meshRendererColor.a*alpha);
            }
        }

        public override void Init()
        {
            base.Init();
            Color meshRendererColor = _MeshRenderer.material.color;
            _particleSystemRender = _ParticleSystem.GetComponent<Renderer>();
            _particleSystemRender.material.color =  new Color(meshRendererColor.r,meshRendererColor.g,meshRendererColor.b,1);
        }

        public override void Die()
        {
            GetComponent<GhostSpriteController>().ExplosionDie();
        }
    }
}
