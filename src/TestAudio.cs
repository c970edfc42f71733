using UnityEngine;

public class TestAudio : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        var component = GetComponent<AudioSource>();
        var aClip = component.clip;
        // Plays the source's own clip once at start.
        component.PlayOneShot(aClip);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
