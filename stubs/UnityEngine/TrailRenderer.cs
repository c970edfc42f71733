// Stand-in for Unity's TrailRenderer: emitting flag and colours; keeps and draws no trail.
namespace UnityEngine
{
    public class TrailRenderer : Renderer
    {
        public bool emitting { get; set; } = true;

        public Color startColor { get; set; } = new Color(1f, 1f, 1f, 1f);

        public Color endColor { get; set; } = new Color(1f, 1f, 1f, 1f);

        public void Clear()
        {
        }
    }
}
