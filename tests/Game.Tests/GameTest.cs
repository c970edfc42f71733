using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DefaultNamespace;
using GameHost;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    // Starts the game as the host does, on a fresh PlayerPrefs file, and runs the player's commands.
    public abstract class GameTest : IDisposable
    {
        readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

        // The ghosts and boosts the test placed itself.
        static readonly List<GameObject> placed = new List<GameObject>();

        protected GameTest()
        {
            placed.Clear();
            PlayerPrefs.Path = prefs;
            Host.Start();
        }

        // The world's cells and spawner place ghosts and boosts at random, and one that reaches the
        // idle bird ends the entry or the round, or charges it, by luck: waits run frame by frame, and
        // before every frame those the test did not place go back to the pool the game's own way.
        protected static string Run(params string[] commands)
        {
            var screen = "";
            foreach (var command in commands)
            {
                var wait = command.StartsWith("wait ");
                var frames = wait ? Mathf.CeilToInt(float.Parse(command.Substring(5)) / Engine.FrameTime - 0.001f) : 1;
                for (var i = 0; i < frames; i++)
                {
                    placed.RemoveAll(o => !o.activeInHierarchy);
                    foreach (var sprite in Engine.SceneObjects.Where(o => o.activeInHierarchy && !placed.Contains(o))
                        .Select(o => o.GetComponent<RootSpriteController>()).Where(s => s != null).ToList())
                    {
                        sprite.RootRecycleSelf();
                    }
                    screen += Host.Execute(wait ? "wait " + Engine.FrameTime : command);
                }
            }
            return screen;
        }

        // Places a pooled ghost, boost or crystal x to the right of the bird, as the spawners do.
        protected static GameObject Place(string prefab, float x = 0)
        {
            var placed = ObjectPool.Instance.GetObj(prefab, World.Player.transform.position + new Vector3(x, 0, 0));
            GameTest.placed.Add(placed);
            return placed;
        }

        protected static T Find<T>() where T : Component
        {
            return Engine.SceneObjects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
        }

        protected static void NoErrors()
        {
            Assert.Equal("", string.Join("\n", Engine.Errors));
        }

        public void Dispose()
        {
            File.Delete(prefs);
        }
    }
}
