/*
 * Drives a day–night cycle. A game hour advances with time and is looked up in 25 hourly keyframes
 * of sun colour, background colour and sun intensity, interpolated between neighbouring hours.
 * FixedUpdate throttles the work, then advances the hour and sets light intensity, light colour
 * and camera background, in that order. GraduallyChange blends from the current hour to a target
 * hour over change_need_sec. Force2DarkIn blends to hour 0 and then freezes the clock.
 * Force2DarkOut unfreezes the clock and blends back to the remembered hour.
 */
using System;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.manager
{
    public class DayManager : MonoSingletion<DayManager>
    {
        public Light sunLight;

        public Color DawnLight;

        public Color DuskLight;

        public Color DayLight;

        public Color DawnBackgroud;

        public Color DuskBackgroud;

        public Color DayBackgroud;

        public Color NightLight;

        public Color NightBackgroud;

        /// <summary>
        /// Seconds per game hour. At 30, a full 24-hour day takes 720 seconds.
        /// </summary>
        public int _2_innerTimeInHour = 30;

        /// <summary>
        /// Integer hour a gradual change ends at. It indexes the colour tables directly, so it must
        /// stay within 0 to 24.
        /// </summary>
        public int target_hour = 0;

        public int change_need_sec = 10;

        public float now_hour;

        public bool StopFlag;

        public bool ChangeFlag;

        /// <summary>
        /// Hour the current blend starts from. While the clock is frozen, it instead holds the hour
        /// Force2DarkOut returns to.
        /// </summary>
        public float start_change_hour;

        public float start_change_time;

        public Color[] colors_sun;
        public Color[] colors_bak;
        public float[] sunIntensity;

        /// <summary>
        /// Time of the last processed update. It drives both the throttle and the clock's elapsed
        /// time.
        /// </summary>
        private float lastUptime = 0;

        private Coroutine forceDark;

        private void FixedUpdate()
        {
            // Work runs at most once per 0.05 seconds. With the fixed step, that is usually every
            // third FixedUpdate.
            if (Time.time - lastUptime < 0.05f)
            {
                return;
            }

            UpdateSky();
            lastUptime = Time.time;
            Refresh4Debug();
        }

        [SerializeField] public Color Debug_SunLightColor;

        [SerializeField] public Color Debug_BackColor;

        private void Refresh4Debug()
        {
            Debug_SunLightColor = sunLight.color;
            Debug_BackColor = util.GameUtil.GetCamera().backgroundColor;
        }

        void OnEnable()
        {
            // The tables are rebuilt from the inspector colours on each enable, so colour edits
            // take effect only after re-enabling. lastUptime is reset so the first clock step does
            // not count the time since the game started.
            colors_sun = new Color[size];
            colors_bak = new Color[size];
            sunIntensity = new float[size];
            Prepare();
            lastUptime = Time.time;
        }

        #region Daycontroller

        /// <summary>
        /// Sets only the target; the fraction is truncated, so 5.7 becomes 5. Without a change in
        /// progress, the running clock ignores it.
        /// </summary>
        public void Force2ChangeOnce(float target)
        {
            target_hour = (int) target;
        }

        public void GraduallyChange(int target)
        {
            if (StopFlag)
            {
                // While frozen, the request only records the hour to return to after
                // Force2DarkOut.
                start_change_hour = target;
                return;
            }

            ChangeFlag = true;
            start_change_hour = now_hour;
            target_hour = target;
            start_change_time = Time.time;
        }

        private void ChangeDone()
        {
            ChangeFlag = false;
        }

        public bool darking;

        public void Force2DarkIn()
        {
            // A second dark-in while one is active is ignored, so the remembered hour is not
            // overwritten with 0.
            if (darking)
            {
                return;
            }

            
            darking = true;
            GraduallyChange(0);
        }

        public void Force2DarkOut()
        {
            if (!darking)
            {
                return;
            }

            darking = false;
            // StopFlag must be cleared before GraduallyChange, or the call would just store the
            // target again and no blend would start.
            StopFlag = false;
            GraduallyChange((int) start_change_hour);
        }

        #endregion

        #region private details

        void Prepare()
        {
            for (int i = 0; i < size; i++)
            {
                // Hours 0–5 and 21–24 are night, 6–7 dawn, 8–18 day and 19–20 dusk. Intensity goes
                // 0.3, 0.5, 0.8, 0.5, 0.3 across those bands.
                if (i <= 5)
                {
                    colors_sun[i] = NightLight;
                    colors_bak[i] = NightBackgroud;
                    sunIntensity[i] = 0.3f;
                }
                else if (i <= 7)
                {
                    colors_sun[i] = DawnLight;
                    colors_bak[i] = DawnBackgroud;
                    sunIntensity[i] = 0.5f;
                }
                else if (i <= 18)
                {
                    colors_sun[i] = DayLight;
                    colors_bak[i] = DayBackgroud;
                    sunIntensity[i] = 0.8f;
                }
                else if (i <= 20)
                {
                    colors_sun[i] = DuskLight;
                    colors_bak[i] = DuskBackgroud;
                    sunIntensity[i] = 0.5f;
                }
                else if (i <= 24)
                {
                    colors_sun[i] = NightLight;
                    colors_bak[i] = NightBackgroud;
                    sunIntensity[i] = 0.3f;
                }
            }
        }

        /// <summary>
        /// Twenty-five slots make index 24 valid, which the ceiling of any hour above 23 needs. For
        /// example, 23.5 reads slots 23 and 24.
        /// </summary>
        private int size = 25;

        private void UpdateHour()
        {
            if (StopFlag)
            {
                return;
            }

            if (ChangeFlag)
            {
                TargetUpdateTime();
            }
            else
            {
                NormalUpdateTime();
            }
        }

        private void TargetUpdateTime()
        {
            // Mathf.Lerp clamps its factor, so the hour lands exactly on the target after
            // change_need_sec. Worked example: from 14 to 0 over 10 seconds, the hour is 7 after 5
            // seconds.
            if (Math.Abs(target_hour - now_hour) > 0.001f)
            {
                now_hour = Mathf.Lerp(start_change_hour, target_hour,
                    (Time.time - start_change_time) / change_need_sec);
            }
            else
            {
                // A change that finishes while darkening freezes the clock at that hour until
                // Force2DarkOut.
                if (darking)
                {
                    StopFlag = true;
                }

                ChangeDone();
            }
        }

        private  void NormalUpdateTime()
        {
            // Adds the time since the last update, as updates are throttled: 0.06 seconds with 30
            // seconds per hour adds 0.002 hours.
            float addtime = (Time.time - lastUptime) / _2_innerTimeInHour;
            now_hour += addtime;
            // The wrap keeps the hour in table range: 24.01 becomes 0.01.
            if (now_hour > 24)
            {
                now_hour -= 24;
            }
        }

        private void UpdateSky()
        {
            UpdateHour();
            UpdateSunIntensity();
            UpdateSunColor();
            UpdateBackGroundColor();
        }



        private void UpdateSunLight()
        {
            sunLight.transform.localRotation = Quaternion.Euler(new Vector3(0, -now_hour / 24 * 360 + 180, 0));
        }

        private Color GetSunColorByTime(float hour)
        {
            TimePair timePair = new TimePair(hour);
            Color colorBefore = colors_sun[timePair.floor];
            Color colorAfter = colors_sun[timePair.ceiling];
            return Color.Lerp(colorBefore, colorAfter, timePair.dot);
        }

        private  void UpdateSunColor()
        {
            Color target = GetSunColorWithChange();
            if (sunLight.color.Equals(target))
            {
                if (RenderSettings.ambientLight.Equals(target))
                {
                    return;
                }
            }

            sunLight.color = target;
        }

        private Color GetSunColorWithChange()
        {
            Color target;

            if (ChangeFlag)
            {
                // During a change, colours blend straight from the start-hour colour to the target
                // colour by elapsed fraction. Color.Lerp clamps the fraction at 1.
                Color colorBefore = GetSunColorByTime(start_change_hour);
                Color colorAfter = colors_sun[target_hour];
                target = Color.Lerp(colorBefore, colorAfter, changeRatio());
            }
            else
            {
                target = GetSunColorByTime(now_hour);
            }

            return target;
        }

        private float changeRatio()
        {
            return (Time.time - start_change_time) / change_need_sec;
        }

        private float GetSunIntensity()
        {
            // Intensity follows now_hour even during a change. Because that hour moves linearly, a
            // change from 22 to 0 passes through midday intensities.
            TimePair timePair = new TimePair(now_hour);
            float intensityBefore = sunIntensity[timePair.floor];
            float intensityAfter = sunIntensity[timePair.ceiling];
            return Mathf.Lerp(intensityBefore, intensityAfter, timePair.dot);
        }

        private  void UpdateSunIntensity()
        {
            sunLight.intensity = GetSunIntensity();
        }

        private Color GetBackGroundColorByTime(float hour)
        {
            TimePair tp = new TimePair(hour);
            Color colorBefore = colors_bak[tp.floor];
            Color colorAfter = colors_bak[tp.ceiling];
            return Color.Lerp(colorBefore, colorAfter, tp.dot);
        }

        private Color GetBackGroundColorWithChange()
        {
            Color target;
            if (ChangeFlag)
            {
                Color colorBefore = GetBackGroundColorByTime(start_change_hour);
                Color colorAfter = colors_bak[target_hour];
                target = Color.Lerp(colorBefore, colorAfter, changeRatio());
            }
            else
            {
                target = GetBackGroundColorByTime(now_hour);
            }

            return target;
        }

        private void UpdateBackGroundColor()
        {
            Color target = GetBackGroundColorWithChange();
            // The background is reassigned only when its colour differs.
            if (target.Equals(util.GameUtil.GetCamera().backgroundColor))
            {
                return;
            }

            util.GameUtil.GetCamera().backgroundColor = target;
        }

        #endregion

        public void RandomTime()
        {
            // Starts a gradual change to an hour from MathUtil.Rnd(24). While the clock is frozen,
            // it only records that hour.
            GraduallyChange(util.MathUtil.Rnd(24));
        }
    }

    /// <summary>
    /// Splits an hour for table lookups. For 6.25, floor is 6, ceiling is 7 and dot is 0.25. A
    /// whole hour gives equal indices and dot 0.
    /// </summary>
    public class TimePair
    {
        public int ceiling;
        public int floor;
        public float dot;

        public TimePair(float time)
        {
            floor = (int) Mathf.Floor(time);
            ceiling = (int) Math.Ceiling(time);
            dot = time - floor;
        }
    }
}
