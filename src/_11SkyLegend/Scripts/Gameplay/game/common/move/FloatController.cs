/*
 * Sways its object along local z on a sine wave every frame, keeping local y and pinning local x
 * to 0.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.common.move
{
    /// <summary>
    /// float controller
    /// </summary>
    public class FloatController : MonoBehaviour
    {

        public float scale = 1;
        public float frequncy = 1;
        private float rnd;

        private void Start()
        {
            // Random integer phase from 0 to 179, so objects started together do not sway in step.
            rnd = Random.Range(0, 180);
        }


        // Update is called once per frame
        private void Update()
        {
            // The period is 2 / frequncy seconds (frequncy 1 gives one full swing every 2 s), and
            // scale is the peak z offset.
            transform.localPosition = new Vector3(0, transform.localPosition.y, Mathf.Sin(Mathf.PI * Time.time * frequncy + rnd) * scale);
        }
    }
}
