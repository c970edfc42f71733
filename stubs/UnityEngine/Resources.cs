// Stand-in for Unity's Resources: returns the prefabs the host registered, paths matched ignoring case.
using System;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            return Engine.FindPrefab(path);
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            GameObject root = Engine.FindPrefab(path);
            if (root == null)
            {
                return null;
            }
            if (systemTypeInstance.IsInstanceOfType(root))
            {
                return root;
            }
            if (typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                return root.GetComponent(systemTypeInstance);
            }
            return null;
        }
    }
}
