/*
 * Tracks a paused flag and sets the global time scale through TimeManager: 0 to pause and 1 to
 * resume. NoPauseForce resumes through TimeManager's forced setter instead. Taggle flips between
 * the two states based on the flag.
 */
using DranoVel;

namespace _11SkyLegend.Scripts.Gameplay.game.manager
{
    public class PauseManager : MonoSingletion<PauseManager>
    {
        public bool GetPaused()
        {
            return paused;
        }

        [UnityEngine.SerializeField] private bool paused;

        public void Taggle()
        {
            if (!paused)
            {
                Pause();
            }
            else
            {
                NoPause();
            }
        }

        public void NoPause()
        {
            TimeManager.Instance.SetTimeScale(1);
            paused = false;
        }
        
        public void NoPauseForce()
        {
            TimeManager.Instance.SetTimeScaleForce(1);
            paused = false;
        }

        public void Pause()
        {
            TimeManager.Instance.SetTimeScale(0);
            paused = true;
        }
    }
}
