/*
 * Moves the object along a looping curve built from the sine and cosine of time, drawing a
 * TrailRenderer with the Sprites/Default shader; an on-screen button clears the trail.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExampleClass : MonoBehaviour
{
    TrailRenderer tr;

    void Start()
    {
        tr = GetComponent<TrailRenderer>();
        tr.material = new Material(Shader.Find("Sprites/Default"));
    }

    void Update()
    {
        transform.position = new Vector3(Mathf.Sin(Time.time * 1.51f) * 7, Mathf.Cos(Time.time * 1.27f) * 4, 0);
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(25, 25, 200, 30), "Clear"))
        {
            tr.Clear();
        }
    }
}
