// Stand-in for Unity's Gizmos: editor drawing calls that draw nothing.
namespace UnityEngine
{
    public sealed class Gizmos
    {
        public static Color color { get; set; } = new Color(1f, 1f, 1f, 1f);

        public static void DrawWireCube(Vector3 center, Vector3 size)
        {
        }

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }
    }
}
