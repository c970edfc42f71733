// Stand-in for Unity's Application: OpenURL prints the address; the game's files are kept beside the PlayerPrefs file.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath
        {
            get { return System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(PlayerPrefs.Path)); }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open URL: " + url);
        }
    }
}
