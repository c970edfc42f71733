// Stand-in for Unity's Texture and Texture2D: a size, with no pixels.
namespace UnityEngine
{
    public class Texture : Object
    {
        protected Texture()
        {
        }

        public virtual int width { get; set; }

        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            base.width = width;
            base.height = height;
        }
    }
}
