using System;
using System.IO;
using System.Linq;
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

        protected GameTest()
        {
            PlayerPrefs.Path = prefs;
            Host.Start();
        }

        protected static string Run(params string[] commands)
        {
            return string.Concat(commands.Select(Host.Execute));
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
