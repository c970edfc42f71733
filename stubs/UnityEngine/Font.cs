// Stand-in for Unity's Font: a named font handle, with no glyphs.
namespace UnityEngine
{
    public class Font : Object
    {

        public Font(string name)
        {
            this.name = name;
        }
    }
}
