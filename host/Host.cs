// The engine's part: registers the scenes, runs frames, turns typed commands into input and prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using _11SkyLegend.Scripts;
using _11SkyLegend.Scripts.Gameplay.game.interact;
using _11SkyLegend.Scripts.Gameplay.game.interact.strat;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using brilerel;
using DranoVel;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace GameHost
{
    public static class Host
    {
        const string Usage = "usage: wait SECONDS | click NAME | slide NAME VALUE | toggle NAME | drag DX DY | swipe DX DY | tap | screen | quit\n";

        public static void Start()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Engine.Reset();
            EntryLoadManager.FirstEntry = true;
            MissionConfig.instance = new MissionConfig();
            SwipeDashStrat.interact_disable = false;
            Prefabs.Register();
            Engine.RegisterScene(0, BootScene.Build);
            Engine.RegisterScene(3, () =>
            {
                World.Build();
                Ui.Build();
            });
            SceneManager.LoadScene(0);
            Engine.Step();
        }

        public static string Execute(string line)
        {
            var a = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            float x = 0, y = 0;
            if (a.Length == 0 || a[0] == "quit")
            {
                return "";
            }
            if (a[0] == "wait" && a.Length == 2 && Num(a[1], out x))
            {
                Engine.Run(x);
                return $"time {Time.realtimeSinceStartup:0.00}\n";
            }
            if (a[0] == "click" && a.Length == 2)
            {
                return Click(a[1]);
            }
            if (a[0] == "slide" && a.Length == 3 && Num(a[2], out x))
            {
                return Slide(a[1], x);
            }
            if (a[0] == "toggle" && a.Length == 2)
            {
                return Toggle(a[1]);
            }
            if ((a[0] == "drag" || a[0] == "swipe") && a.Length == 3 && Num(a[1], out x) && Num(a[2], out y))
            {
                return Touch(new Vector2(x, y), a[0] == "drag" ? 15 : 3) + $"{a[0]} {x} {y}\n";
            }
            if (a[0] == "tap" && a.Length == 1)
            {
                return Touch(Vector2.zero, 0) + "tap\n";
            }
            if (a[0] == "screen" && a.Length == 1)
            {
                return Screen();
            }
            return Usage;
        }

        static bool Num(string s, out float v)
        {
            return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v);
        }

        static string Click(string name)
        {
            var all = Shown<Button>().Where(b => b.name == name).ToList();
            if (all.Count == 0)
            {
                return $"no active button {name}\n";
            }
            if (!all.Any(b => b.Press()))
            {
                return $"button {name} cannot be pressed\n";
            }
            Engine.Step();
            return $"clicked {name}\n";
        }

        static string Slide(string name, float value)
        {
            var slider = Shown<Slider>().FirstOrDefault(s => s.name == name);
            if (slider == null)
            {
                return $"no active slider {name}\n";
            }
            Send(() => slider.value = value);
            Engine.Step();
            return $"slider {name}: {slider.value:0.###}\n";
        }

        static string Toggle(string name)
        {
            var toggle = Shown<Toggle>().FirstOrDefault(t => t.name == name);
            if (toggle == null)
            {
                return $"no active toggle {name}\n";
            }
            if (!toggle.Press())
            {
                return $"toggle {name} cannot be pressed\n";
            }
            Engine.Step();
            return $"toggle {name}: {(toggle.isOn ? "on" : "off")}\n";
        }

        static string Touch(Vector2 d, int steps)
        {
            var c = InteractController.GetInstance();
            if (c == null)
            {
                return "no active InteractController\n";
            }
            var start = new Vector2(UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f);
            var e = new PointerEventData(EventSystem.current) { position = start, pressPosition = start };
            Send(() => c.OnPointerDown(e));
            Engine.Step();
            if (steps > 0)
            {
                var first = start + d.normalized * Mathf.Min(10f, d.magnitude);
                Move(e, first);
                Send(() => c.OnBeginDrag(e));
                Send(() => c.OnDrag(e));
                Engine.Step();
                for (int i = 1; i <= steps; i++)
                {
                    Move(e, first + (start + d - first) * ((float)i / steps));
                    Send(() => c.OnDrag(e));
                    Engine.Step();
                }
            }
            Send(() => c.OnPointerUp(e));
            Send(() => c.OnPointerClick(e));
            if (steps > 0)
            {
                Send(() => c.OnEndDrag(e));
            }
            Engine.Step();
            return "";
        }

        static void Send(Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        static void Move(PointerEventData e, Vector2 to)
        {
            e.delta = to - e.position;
            e.position = to;
        }

        static string Screen()
        {
            var s = new StringBuilder();
            foreach (var go in Tree().Where(o => o.activeInHierarchy))
            {
                foreach (var t in go.GetComponents<Text>().Where(t => t.enabled))
                {
                    s.Append($"text {go.name}: {t.text?.Replace('\n', ' ')}\n");
                }
                foreach (var b in go.GetComponents<Button>().Where(b => b.enabled))
                {
                    s.Append($"button {go.name}: {(b.IsInteractable() ? "can press" : "cannot press")}\n");
                }
                foreach (var sl in go.GetComponents<Slider>().Where(b => b.enabled))
                {
                    s.Append($"slider {go.name}: {sl.value:0.###}\n");
                }
                foreach (var t in go.GetComponents<Toggle>().Where(b => b.enabled))
                {
                    s.Append($"toggle {go.name}: {(t.isOn ? "on" : "off")}\n");
                }
            }
            var player = Tree().FirstOrDefault(o => o.name == "Player");
            if (player == null || !player.activeInHierarchy)
            {
                s.Append("player: not shown\n");
            }
            else
            {
                var p = player.transform.position;
                s.Append($"player: position ({p.x:0.0}, {p.y:0.0}, {p.z:0.0})\n");
                s.Append($"player: health {player.GetComponent<PlayerSpriteHealthManager>().GetHealth()}\n");
                s.Append($"player: energy {player.GetComponent<EnegyController>().GetEnegy()}\n");
            }
            var day = Shown<DayManager>().FirstOrDefault();
            if (day != null)
            {
                s.Append($"sky: hour {day.now_hour:0.0}\n");
            }
            if (Camera.main != null)
            {
                var c = Camera.main.backgroundColor;
                s.Append($"sky: background ({c.r:0.00}, {c.g:0.00}, {c.b:0.00})\n");
            }
            foreach (var m in Shown<FadableModule>())
            {
                s.Append($"sky: {m.name}\n");
            }
            foreach (var a in Shown<AudioSource>().Where(a => a.isPlaying && a.volume > 0))
            {
                s.Append($"sound: {a.name} {(a.clip != null ? a.clip.name : "")}\n");
            }
            foreach (var a in Shown<AudioSource>().Where(a => a.PlayingOneShot != null))
            {
                s.Append($"sound: {a.name} {a.PlayingOneShot.name}\n");
            }
            return s.ToString();
        }

        static IEnumerable<T> Shown<T>() where T : Behaviour
        {
            return Tree().Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<T>()).Where(c => c.enabled);
        }

        static IEnumerable<GameObject> Tree()
        {
            var all = new List<GameObject>();
            foreach (var root in Engine.SceneObjects.Where(o => o.transform.parent == null).ToList())
            {
                Add(root, all);
            }
            return all;
        }

        static void Add(GameObject go, List<GameObject> all)
        {
            all.Add(go);
            foreach (Transform child in go.transform)
            {
                Add(child.gameObject, all);
            }
        }
    }
}
