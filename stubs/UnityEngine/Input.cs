// Stand-in for Unity's Input: no keyboard or axes (the host drives input through the UI).
namespace UnityEngine
{
    public static class Input
    {
        public static float GetAxis(string axisName)
        {
            return 0f;
        }

        public static bool GetKey(string name)
        {
            return false;
        }
    }
}
