// Stand-in for Unity's UI RawImage: a MaskableGraphic; holds no texture.
namespace UnityEngine.UI
{
    public class RawImage : MaskableGraphic
    {
    }
}
