/*
 * At Start, sets the ParticleSystemRenderer's sorting order to MathUtil.Range(min_layer,
 * max_layer).
 */
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

public class ParticleOptimize : MonoBehaviour
{
    public int min_layer;
    public int max_layer;

    void Start()
    {
        GetComponent<ParticleSystemRenderer>().sortingOrder = MathUtil.Range(min_layer, max_layer);
    }

    void Update()
    {
    }
}
