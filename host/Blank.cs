// Placeholder art and sound: blank clips, materials, fonts, textures and sprites standing in for the game's assets.
using UnityEngine;

namespace GameHost
{
    public static class Blank
    {
        public static AudioClip Clip(string name, float seconds = 2f)
        {
            return AudioClip.Create(name, (int)(44100 * seconds), 1, 44100, false);
        }

        public static AudioClip[] Clips(string name, int count)
        {
            var clips = new AudioClip[count];
            for (var i = 0; i < count; i++)
            {
                clips[i] = Clip(name + (i + 1));
            }
            return clips;
        }

        public static Material Material()
        {
            return new Material(Shader.Find("Standard"));
        }

        public static Material Material(Color color)
        {
            var material = Material();
            material.color = color;
            return material;
        }

        public static Font Font()
        {
            return new Font("Arial");
        }

        public static Texture2D Texture()
        {
            return new Texture2D(4, 4);
        }

        public static Sprite Sprite()
        {
            return UnityEngine.Sprite.Create(Texture(), new Rect(0, 0, 4, 4), new Vector2(0.5f, 0.5f));
        }
    }
}
