/*
 * Static scene lookups: the player, the object and camera holders, the Zen objects and the main
 * camera are found once, cached, and found again only when the cache reads as null. Reset records
 * the player's position as the start point, and GetDistance measures the height climbed from it.
 * TagStart and ToStartPos save and restore a full 3D player position, separate from that start
 * point. GetFarAway builds a FlowPos object at the top of the float range the first time it is
 * needed.
 */
using _11SkyLegend.Scripts.Gameplay.game.item;
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.util
{
    public class GameUtil
    {
        
        static GameObject s_player;
        static GameObject _cameraholder;
        static GameObject holder;
        static GameObject scene_obj_holder;
        static Camera _camera;
        static Vector2 startPos;
        static Vector3 absStart;
        static FlowPos FarAway;
        static GameObject ZenWorldGenerator;
        static GameObject ZenTargetObj;


        public static GameObject GetPlayer()
        {
            // Unity's == treats a destroyed object as null, so after a scene change the next call
            // searches by name again.
            if (s_player == null)
            {
                s_player = GameObject.Find("Player");
            }
            return s_player;
        }


        public static Vector3 GetPlayerPos()
        {
            return GetPlayer().transform.position;
        }

        public static GameObject GetZenTargetObj()
        {
            if (ZenTargetObj == null)
            {
                ZenTargetObj = GameObject.Find("ZenTargetObj");
            }
            return ZenTargetObj;
        }


        public static GameObject GetHolder()
        {
            if (holder == null)
            {
                holder = GameObject.Find("ObjectHolder");
            }
            return holder;
        }

        public static GameObject GetCameraHolder()
        {
            if (_cameraholder == null)
            {
                _cameraholder = GameObject.Find("CameraHolder");
            }
            return _cameraholder;
        }


        public static Camera GetCamera()
        {
            if (_camera == null)
            {
                _camera = Camera.main;
            }
            return _camera;
        }

        public static float GetDistance()
        {
            // Tests the cached field, not GetPlayer, so it returns 0 until something has fetched
            // the player instead of starting a search.
            if (s_player==null)
            {
                return 0;
            }
            else
            {
                // For example, start y 2 and player y 12.5 give 10.5; GetDistanceInt truncates
                // that to 10.
                return GetPlayer().transform.position.y - GetStartPos().y;
            }
        }

        public static Vector2 GetStartPos()
        {
            return startPos;
        }


        public static int GetDistanceInt()
        {
            return (int)GetDistance();
        }


        public static void Reset()
        {
            // Clears only player, holder and camera; the camera holder and Zen caches stay.
            s_player = null;
            holder = null;
            _camera = null;
            // Runs after the clear, so the start point comes from a fresh Find; the Vector2 keeps
            // only x and y.
            startPos = GetPlayer().transform.position;
        }

        public static void TagStart()
        {
            // Keeps a full 3D position that ToStartPos moves the player back to.
            absStart = GetPlayer().transform.position;
        }

        public static void ToStartPos()
        {
            GetPlayer().transform.position = absStart;
        }

        public static FlowPos GetFarAway()
        {
            // A destroyed FarAway reads as null, so a new object is made.
            if (FarAway == null)
            {
                var farObj = new GameObject();
                farObj.transform.position = new Vector2(0, float.MaxValue);
                farObj.AddComponent<FlowPos>();
                farObj.name = "FarAway";
                FarAway = farObj.GetComponent<FlowPos>();
            }
            return FarAway;
        }

        public static GameObject GetZenWorldGen()
        {
            if (ZenWorldGenerator == null)
            {
                ZenWorldGenerator = GameObject.Find("ZenWorldGenerator");
            }

            return ZenWorldGenerator;
        }


    }
}
