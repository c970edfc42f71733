/*
 * Picks a random prefab path from a list, using MathUtil.Rnd over the list's count as the index.
 */
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.util;
using DranoVel;
using Random = UnityEngine.Random;

namespace _11SkyLegend.Scripts.Gameplay.game.spawn
{
    public class CompSelector : MonoSingletion<CompSelector>
    {
        private List<string> normalComp = new List<string>();

        void OnEnable()
        {
            // Each enable appends another entry, so the list grows every time the object is
            // enabled again.
            normalComp.Add("");
        }

        public string GetOnePath()
        {
            return normalComp[MathUtil.Rnd(normalComp.Count)];
        }
    }
}
