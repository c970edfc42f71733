/*
 * Tracks a whole-number energy pool capped by the upgradable maximum, plus a fractional part that
 * slowly refills it. Awake sets energy to the cap and schedules increaseDot through AsyncUtil.
 * Each call adds 0.01 to the fraction, which turns into one whole point once it passes 1.
 */
using _11SkyLegend.Scripts.Gameplay;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.sprite.move;
using _11SkyLegend.Scripts.Gameplay.game.ui;
using _11SkyLegend.Scripts.Gameplay.game.util;
using _11SkyLegend.Scripts.Gameplay.store;
using DranoVel;
using UnityEngine;

namespace _11SkyLegend.Scripts
{
    public class EnegyController : MonoBehaviour
    {
        private int m_enegy=30000000;

        public float dotEnegy { get; private set; }

        private EffectAnimation m_EffectAnimation;

        void Awake()
        {
            // Replaces the field's starting value with the stored cap, so play begins at full
            // energy.
            m_enegy = GetMaxEnegy();
            AsyncUtil.ScheduleDo(1,1,increaseDot);
        }

        public float GetEnegyRatio(int offset)
        {
            return (m_enegy+dotEnegy-offset) / (GetMaxEnegy()-offset);
        }

        private void increaseDot()
        {
            addDot(0.01f);
        }

        public void Charge(int num)
        {
            this.m_enegy += num;
            if (this.m_enegy>GetMaxEnegy())
            {
                this.m_enegy = GetMaxEnegy();
            }
        }

        public bool Consume(int num)
        {
            // A failed consume still drains energy: 5 minus 8 becomes 0 and returns false.
            m_enegy -= num;
            if (m_enegy<0)
            {
                m_enegy = 0;
                return false;
            }
            return true;
        }

        public int GetEnegy()
        {
            return m_enegy;
        }

        public float GetEnegyWithDot()
        {
            return m_enegy+dotEnegy;
        }

        public void addDot(float add)
        {
            // At full energy the fraction is thrown away instead of being banked.
            if (m_enegy>=GetMaxEnegy())
            {
                dotEnegy = 0;
                return;
            }
            dotEnegy += add;
            // With 0.01 steps, about a hundred calls pass before one point is charged, and any
            // part above 1 is dropped.
            if (dotEnegy>1)
            {
                Charge(1);
                dotEnegy = 0;
            }
        }

        public int GetMaxEnegy()
        {
            return UpgradableDataProvider.Instance.getMaxEnegy();
        }
    }
    
}
