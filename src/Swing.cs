using UnityEngine;

public class Swing : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }
    public bool x = true;
    public int range = 20;
    public float frequence = 1;
    // Update is called once per frame
    void Update()
    {
        if (x)
        {
            var position = transform.position;
            // The position is computed on a copy and never assigned back to the transform.
            position.x = (float)(System.Math.Asin(Time.deltaTime * frequence) * range);
        }
    }
}
