// Stand-in for Unity's Sprite: a texture region, with no pixels.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        private Sprite()
        {
        }

        public Texture2D texture { get; private set; }

        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            var sprite = new Sprite();
            sprite.texture = texture;
            sprite.rect = rect;
            return sprite;
        }
    }
}
