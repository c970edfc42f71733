/*
 * Forces a fullscreen 1280x720 resolution each time this component is enabled.
 */
using UnityEngine;

public class ChangeResolution : MonoBehaviour {
    void OnEnable()
    {
        Screen.SetResolution(1280, 720, true);
    }
}
