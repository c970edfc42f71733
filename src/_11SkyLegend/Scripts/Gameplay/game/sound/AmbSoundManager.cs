/*
 * Singleton that gathers the four ambient weather sound components from its children and stops
 * them as a group. SoundOn does not play anything itself: it hands off to the cloud and weather
 * managers' ActiveSound.
 */
namespace _11SkyLegend.Scripts.Gameplay.game.sound
{
    public class AmbSoundManager: MonoSingletion<AmbSoundManager>
    {

        public RainSound rain;
        public WindSound wind;
        public HeavyWindSound heavyWind;
        public ThunderSound thunderSound;

        private void Awake()
        {
            Init();
        }
        
        public void Init()
        {
            // Each lookup searches this object and its children, so each sound must sit somewhere
            // below this object for Stop to reach it.
            rain = GetComponentInChildren<RainSound>();
            wind = GetComponentInChildren<WindSound>();
            heavyWind = GetComponentInChildren<HeavyWindSound>();
            thunderSound = GetComponentInChildren<ThunderSound>();
        }

        public void Stop()
        {
            rain.Stop();
            wind.Stop();
            heavyWind.Stop();
            thunderSound.Stop();
        }

        public void SoundOn()
        {
            MonoSingletion<SkyCloudManage>.Instance.ActiveSound();
            MonoSingletion<SkyWeatherManage>.Instance.ActiveSound();
            
        }
    }
}
