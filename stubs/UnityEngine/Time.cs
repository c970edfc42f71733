// Stand-in for Unity's Time: frame clock driven by Engine.Step with a fixed frame time.
namespace UnityEngine
{
    public static class Time
    {
        internal static double unscaled;
        static double scaled;

        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;

        /// <summary>
        /// Advances only with the simulated frame times and stands still within a frame, unlike
        /// Unity, where it reads the real clock.
        /// </summary>
        public static float realtimeSinceStartup
        {
            get { return (float)unscaled; }
        }

        internal static void BeginFrame(float frameTime)
        {
            frameCount++;
            unscaled += frameTime;
            unscaledDeltaTime = frameTime;
            unscaledTime = (float)unscaled;
            deltaTime = frameTime * timeScale;
            scaled += deltaTime;
            time = (float)scaled;
        }

        internal static void Reset()
        {
            unscaled = 0;
            scaled = 0;
            deltaTime = 0f;
            time = 0f;
            unscaledDeltaTime = 0f;
            unscaledTime = 0f;
            frameCount = 0;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
        }
    }
}
