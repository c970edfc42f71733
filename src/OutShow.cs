/*
 * An empty marker component; GenOneAtPos finds it to scale the land's visual.
 */
using UnityEngine;

/// <inheritdoc />
public class OutShow : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
