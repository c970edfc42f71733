// Stand-in for Unity's Screen: a fixed 720x1280 portrait screen.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; private set; } = 720;
        public static int height { get; private set; } = 1280;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
        }
    }
}
