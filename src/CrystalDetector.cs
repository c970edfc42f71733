using UnityEngine;

/// <summary>
/// Trigger relay: each crystal-tagged collider entering or staying inside this trigger becomes the
/// exact target of the SmallBirdController found in a parent.
/// </summary>
public class CrystalDetector: MonoBehaviour
{
    private SmallBirdController controller;
    private void Start()
    {
        controller = GetComponentInParent<SmallBirdController>();
    }
    
    private void Update()
    {
    }
    
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Crystal"))
        {
            // The controller is looked up in Start. OnTriggerStay repeats this call on every
            // physics step while the crystal stays inside.
            controller.SetExactTarget(other.gameObject);
        }
    }
    
    private void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Crystal"))
        {
            controller.SetExactTarget(other.gameObject);
        }
    }
}
