using DranoVel;
using UnityEngine;

/// <summary>
/// Sits on the Player and gives other scripts the player and its SpriteActManager. Instance stays
/// set while the player is inactive after a game over.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public static PlayerController Instance { get; private set; }

    public SpriteActManager m_SpriteActManager;

    private void Awake()
    {
        Instance = this;
        m_SpriteActManager = GetComponent<SpriteActManager>();
    }
}
