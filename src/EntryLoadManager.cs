/*
 * Starts the asynchronous load of build index 3 at the first end of frame after Start, and sets
 * BaseSpawnCubeManager.instant, which GameMainEntryStateManager later clears. Delay sets scene
 * activation again after one second if the load has begun. Update exposes load progress as an
 * integer from 0 to 100.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using _11SkyLegend.Scripts.Gameplay.game.spawn.combine;

public class EntryLoadManager : MonoBehaviour
{
    /// <summary>
    /// Static, so it survives the scene change; GameMainEntryStateManager clears it on its first
    /// Start.
    /// </summary>
    public static bool FirstEntry = true;
    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("xxxxxxxxxxxxx====start====xxxxxxxxxxxxxxx");
        BaseSpawnCubeManager.instant = true;
        StartCoroutine(loadScene());

        StartCoroutine(Delay());
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(1);
        if (async != null)
        {
            async.allowSceneActivation = true;
        }
        else
        {
            Debug.Log("async load is null");
        }

    }

    AsyncOperation async;
    IEnumerator loadScene()
    {
        yield return new WaitForEndOfFrame();
        async = SceneManager.LoadSceneAsync(3);
        async.allowSceneActivation = true;

        yield return null;
    }
    public int progress;
    private void OnGUI()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (async != null)
        {
            progress = (int)(async.progress * 100);

        }

    }
}
