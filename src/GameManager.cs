using System;
using _11SkyLegend.Scripts.Gameplay.game.ui;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the game state and switches between entry, play, zen and game over. Every set of
/// GameState raises GameStateChanged.
/// </summary>
public class GameManager : MonoSingletion<GameManager>
{
    public static event Action<GameState> GameStateChanged;

    public GameObject player;
    /// <summary>
    /// Holds GamePlayStateManager; inactive until a round starts.
    /// </summary>
    public GameObject gamePlayState;
    /// <summary>
    /// Holds the zen world; inactive until zen starts.
    /// </summary>
    public GameObject zenState;

    private GameState gameState;

    public GameState GameState
    {
        get
        {
            return gameState;
        }
        set
        {
            gameState = value;
            if (GameStateChanged != null)
            {
                GameStateChanged(value);
            }
        }
    }

    public bool IsPlaying()
    {
        return gameState == GameState.Playing;
    }

    public bool IsZen()
    {
        return gameState == GameState.Zen;
    }

    /// <summary>
    /// The player is activated first, because GamePlayStateManager.OnEnable finds it by name.
    /// Turning the player and the play state off and on again runs their OnEnable for every new
    /// round, so the player starts with full health.
    /// </summary>
    public void StartGamePlay()
    {
        player.SetActive(false);
        player.SetActive(true);
        gamePlayState.SetActive(false);
        gamePlayState.SetActive(true);
    }

    public void StartZen()
    {
        player.SetActive(true);
        zenState.SetActive(true);
        GameState = GameState.Zen;
        MonoSingletion<UIManager>.Instance.ZenModeUI();
    }

    public void GameOver()
    {
        GameState = GameState.GameOver;
    }

    /// <summary>
    /// Reloads the main scene; its entry state runs again from Start.
    /// </summary>
    public void ToMain()
    {
        SceneManager.LoadSceneAsync(3);
    }
}
