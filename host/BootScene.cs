// Scene 0 (boot) built in code: the loader of the main scene and the UI sound player that outlives it.
using DranoVel;
using UnityEngine;

namespace GameHost
{
    public static class BootScene
    {
        public static void Build()
        {
            new GameObject("EntryLoadManager").AddComponent<EntryLoadManager>();
            var go = new GameObject("UISoundManager");
            go.AddComponent<AudioSource>();
            var sound = go.AddComponent<UISoundManager>();
            sound.button = new UISoundManager.Sound { clip = Blank.Clip("button") };
            sound.photo = new UISoundManager.Sound { clip = Blank.Clip("photo") };
        }
    }
}
