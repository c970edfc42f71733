// Stand-in for Unity's immediate-mode GUI: nothing is shown, so no GUI button is ever clicked.
namespace UnityEngine
{
    public class GUI
    {
        public static bool Button(Rect position, string text)
        {
            return false;
        }
    }
}
