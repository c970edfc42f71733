/*
 * Each frame, sets the local position on one axis (x if isXPatrol, else y) to a sine wave with
 * amplitude scale, period 2/frequncy seconds and phase rnd. The other two axes are held at zero.
 */
using System;
using UnityEngine;

//< 平滑的上下巡航
public class PatrolMove : MonoBehaviour
{
    public bool rndBool;
    public float rnd;
    public float scale = 20f;
    public float frequncy = 0.2f;
    public bool isXPatrol;

    void Start()
    {
        if (rndBool)
        {
            // Range with int arguments returns an integer from 0 to 179, which is then used
            // directly as a phase in radians.
            rnd = UnityEngine.Random.Range(0, 180);
        }
    }

    void Update()
    {
        if (isXPatrol)
        {
            transform.localPosition = new Vector3(Mathf.Sin(Mathf.PI * Time.time * frequncy + rnd) * scale, 0, 0);
        }
        else
        {
            transform.localPosition = new Vector3(0, Mathf.Sin(Mathf.PI * Time.time * frequncy + rnd) * scale, 0);
        }
    }

    public void Param(float scale, float frequncy, float phase)
    {
        this.scale = scale;
        this.frequncy = frequncy;
        rnd = phase;
    }
}
