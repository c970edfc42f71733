/*
 * Spins the object at speed degrees per second around one local axis: Y if y is set, otherwise X
 * if x is set, otherwise Z.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {

    public int speed = 20;

    public bool y;

    public bool x;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // y wins when both flags are set.
        if (y)
        {
            transform.Rotate(new Vector3(0, (Time.deltaTime * speed ), 0));
        }
        else if (x)
        {
            transform.Rotate(new Vector3(Time.deltaTime * speed , 0, 0));
        }
        else
        {
            transform.Rotate(new Vector3(0, 0, Time.deltaTime * speed));
        }
    }
}
