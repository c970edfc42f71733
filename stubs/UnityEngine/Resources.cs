// Stand-in for Unity's Resources: returns the prefabs the host registered, paths matched ignoring case.
namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            return Engine.FindPrefab(path);
        }
    }
}
