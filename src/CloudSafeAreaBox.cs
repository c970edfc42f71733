using UnityEngine;

/// <summary>
/// Empty marker for the safe area inside a land piece; GenOneAtPos finds it to set its scale.
/// </summary>
public class CloudSafeAreaBox : MonoBehaviour
{
}
