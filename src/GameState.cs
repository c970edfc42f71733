/*
 * Game phases with fixed int values 0 to 4, so casts to and from int stay stable.
 */
using UnityEngine;

public enum GameState : int
{
    Entry = 0,
    Playing = 1,
    Revive = 2,
    GameOver = 3,
    Zen = 4,
}
