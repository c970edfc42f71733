using UnityEngine;

/// <summary>
/// Moves the object along its local Y axis at a constant rate, independent of frame rate.
/// </summary>
public class SlowMove : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
       
    }
    public int speed;
    // Update is called once per frame
    void Update () {
	    transform.Translate(new Vector3(0, speed, 0)*Time.deltaTime);
    }
}
