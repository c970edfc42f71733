/*
 * Drives an Animator through bool parameters. Start turns on Run and re-rolls Glide every second
 * while Run is set. The movement methods set one state and clear the ones that conflict with it.
 * TryPrepare and Act set flags that AsyncUtil.Delay clears after 0.4 s and 0.5 s.
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.player
{
    public class AnimationController : MonoBehaviour
    {
        #region Attribute

        private float hardRate = 0.5f; //默认动力
        private Animator anim;

        private CharacterController controller;

        #endregion

        // Use this for initialization
        private void Start()
        {
            anim = GetComponent<Animator>();
            anim.SetBool("Run", true);
            // InvokeRepeating calls the method by name, first after 1 s and then every 1 s.
            InvokeRepeating("UpdateFlyAndGlide", 1, 1);
        }

        private void UpdateFlyAndGlide()
        {
            FlyHard(hardRate);
        }

        private void FlyHard(float hardRate)
        {
            if (anim.GetBool("Run"))
            {
                // With hardRate 0.5, a roll above 0.5 turns Glide on, which happens on about half
                // of the ticks. A higher hardRate means gliding less often.
                if (Random.Range(0f, 1f) > hardRate)
                {
                    anim.SetBool("Glide", true);
                }
                else
                {
                    anim.SetBool("Glide", false);
                }
            }
        }

        public void Dash()
        {
            anim.SetBool("Dash", true);
            anim.SetBool("TurnLeft", false);
            anim.SetBool("TurnRight", false);
            anim.SetBool("Run", false);
        }

        public void Run()
        {
            // Run is the only method that tolerates a call before Start has fetched the Animator.
            if (anim == null)
            {
                return;
            }

            anim.SetBool("Run", true);
            anim.SetBool("TurnLeft", false);
            anim.SetBool("TurnRight", false);
            anim.SetBool("Dash", false);
        }


        private void TurnLeft()
        {
            anim.SetBool("TurnLeft", true);
            anim.SetBool("Dash", false);
            anim.SetBool("TurnRight", false);
            anim.SetBool("Run", true);
        }


        private void TurnRight()
        {
            anim.SetBool("TurnRight", true);
            anim.SetBool("Dash", false);
            anim.SetBool("TurnLeft", false);
            anim.SetBool("Run", true);
        }

        public void Turn(float turn)
        {
            // Positive values above 5 turn left and values below -5 turn right. Example: 7 gives
            // TurnLeft, while -3 and exactly 5 clear both turn flags.
            if (turn > 5) TurnLeft();
            else if (turn < -5) TurnRight();
            else
            {
                anim.SetBool("TurnLeft", false);
                anim.SetBool("TurnRight", false);
            }
        }

        public void TryPrepare()
        {
            // PrepareAct resets itself 0.4 s later through CancelPrepare.
            anim.SetBool("PrepareAct", true);
            AsyncUtil.Delay(0.4f, CancelPrepare);
        }

        public void Act()
        {
            anim.SetBool("Act", true);
            AsyncUtil.Delay(0.5f, CancelAct);
        }

        public void CancelPrepare()
        {
            anim.SetBool("PrepareAct", false);
        }

        public void CancelAct()
        {
            anim.SetBool("Act", false);
        }


        /// <summary>
        /// Only Run and Dash are cleared, and any turn flag stays as it was.
        /// </summary>
        public void Stop()
        {
            anim.SetBool("Run", false);
            anim.SetBool("Dash", false);
        }
    }
}
