// Stand-in for Unity's RenderSettings: the scene's ambient light colour.
namespace UnityEngine
{
    public sealed class RenderSettings : Object
    {
        private RenderSettings()
        {
        }

        public static Color ambientLight { get; set; } = new Color(0.212f, 0.227f, 0.259f, 1f);
    }
}
