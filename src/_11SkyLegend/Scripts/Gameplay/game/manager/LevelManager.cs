using UnityEngine;

namespace _11SkyLegend.Scripts.Gameplay.game.manager
{
    /// <summary>
    /// Empty component with no behaviour.
    /// </summary>
    public class LevelManager : MonoBehaviour
    {
        // Start is called before the first frame update
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }
    }
}
