/*
 * Holds two Inspector-assigned objects, OnButton and OffButton, and has no behaviour of its own.
 */
using UnityEngine;

/// <inheritdoc />
public class MusicBtnShow : MonoBehaviour
{
    public GameObject OnButton;
    public GameObject OffButton;
}
