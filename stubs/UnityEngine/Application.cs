// Stand-in for Unity's Application: OpenURL prints the address.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("open URL: " + url);
        }
    }
}
