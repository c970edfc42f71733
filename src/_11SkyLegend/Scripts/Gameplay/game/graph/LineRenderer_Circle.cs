/*
 * Draws a closed ellipse with a LineRenderer in local space, built once in Start from the segment
 * count and the X and Y radii.
 */
using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.graph
{
    [RequireComponent(typeof(LineRenderer))]
    public class LineRenderer_Circle : MonoBehaviour
    {
        public int segments;
        public float xradius;
        public float yradius;
        public float zradius;
        
        LineRenderer line;

        void Start()
        {
            line = gameObject.GetComponent<LineRenderer>();
            
            // One extra vertex lets the last point repeat the first and close the loop.
            line.SetVertexCount (segments + 1);
            line.useWorldSpace = false;
            CreatePoints ();
        }

        void CreatePoints ()
        {
            float x;
            float y = 0f;
            
            // Points start 20 degrees round. With segments at 4 they sit at 20, 110, 200, 290 and
            // 380 degrees, so the last matches the first.
            float angle = 20f;

            for (int i = 0; i < (segments + 1); i++)
            {
                x = Mathf.Sin (Mathf.Deg2Rad * angle) * xradius;
                y = Mathf.Cos (Mathf.Deg2Rad * angle) * yradius;

                line.SetPosition (i,new Vector2(x,y) );

                angle += (360f / segments);
            }
        }

        private void OnDrawGizmos()
        {
            Gizmos.DrawWireSphere(Vector3.zero,xradius);
        }
    }
}
