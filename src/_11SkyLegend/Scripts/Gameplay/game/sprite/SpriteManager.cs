/*
 * Caches the first SpriteActManager and SpriteHealthManager found on this object or its children,
 * and refreshes both each time it is enabled.
 */
using DranoVel;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.sprite
{
    public class SpriteManager:MonoBehaviour
    {
        SpriteActManager m_SpriteActManager;
        SpriteHealthManager m_SpriteHealthManager;

        public void OnEnable()
        {
            m_SpriteActManager = GetComponentInChildren<SpriteActManager>();
            m_SpriteHealthManager = GetComponentInChildren<SpriteHealthManager>();
        }
    }
}
