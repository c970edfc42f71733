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
            position.x = (float)(System.Math.Sin(Time.time * frequence) * range);
            transform.position = position;
        }
    }
}
