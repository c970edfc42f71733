/*
 * Connects three UI buttons to Unity Ads rewarded placements and grants coins when a video is
 * watched to the end. A button click first opens a localized alert through UIManager and passes
 * the matching show method as its callback, which calls Advertisement.Show. The class registers as
 * the ads listener in Start and removes itself in OnDestroy. OnUnityAdsReady enables a placement's
 * button once the placement is ready, and OnUnityAdsDidFinish pays out only for Finished results.
 * Both straight placements add a fixed amount from BackGroundInit, while the multi placement
 * scales the current run's collected amount.
 */
using _11SkyLegend.Scripts.Gameplay.game.ui;
using DranoVel;
using brilerel;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class RewardedAdsManager : MonoSingletion<RewardedAdsManager>, IUnityAdsListener
{
    private string gameId = "YOUR_GAME_ID";

    public bool testMode;

    [SerializeField] private Button MultiButton;
    [SerializeField] private Button StraightButton;
    [SerializeField] private Button StraightButtonGameOver;
    

    public const string MultiReward = "MultiReward";
    public const string StraightReward = "StraightReward";
    public const string StraightRewardGameOver = "StraightRewardGameOver";

    void Start()
    {
        // Test mode follows the BackGroundInit Test flag, so every placement uses the same mode.
        testMode = BackGroundInit.Instance.Test;
        // The listener is registered before Initialize so that readiness events raised during
        // startup reach OnUnityAdsReady.
        Advertisement.AddListener(this);
        Advertisement.Initialize(gameId, testMode);
        
        // A button starts enabled only if its placement is already ready; otherwise
        // OnUnityAdsReady enables it later.
        MultiButton.interactable = Advertisement.IsReady(MultiReward);
        StraightButton.interactable = Advertisement.IsReady(StraightReward);
        StraightButtonGameOver.interactable = Advertisement.IsReady(StraightRewardGameOver);

        if (MultiButton)
        {
            MultiButton.onClick.AddListener(PrepareAds4showMultiRewardedVideo);
        }
        
        if (StraightButton)
        {
            StraightButton.onClick.AddListener(PrepareAds4ShowStraightRewardedVideo);
        }
        
        if (StraightButtonGameOver)
        {
            StraightButtonGameOver.onClick.AddListener(PrepareAds4ShowGameOverStraightRewardedVideo);
        }
    }

    void OnDestroy()
    {
        Advertisement.RemoveListener(this);
    }

    private void PrepareAds4ShowStraightRewardedVideo()
    {
        // The title and message come from LangManager, and the show method is passed to the alert,
        // so the ad plays only if the alert invokes it.
        UIManager.Instance.ShowAlertUIWithTitl(LangManager.GetDesc(700001),LangManager.GetDesc(700002),ShowStraightRewardedVideo);
    }
    private void PrepareAds4ShowGameOverStraightRewardedVideo()
    {
        UIManager.Instance.ShowAlertUIWithTitl(LangManager.GetDesc(700001),LangManager.GetDesc(700002),ShowGameOverStraightRewardedVideo);
    }
    private void PrepareAds4showMultiRewardedVideo()
    {
        UIManager.Instance.ShowAlertUIWithTitl(LangManager.GetDesc(700001),LangManager.GetDesc(700002),ShowMultiRewardedVideo);
    }
    
    void ShowGameOverStraightRewardedVideo()
    {
        Advertisement.Show(StraightRewardGameOver);
    }
    void ShowStraightRewardedVideo()
    {
        Advertisement.Show(StraightReward);
    }
    void ShowMultiRewardedVideo()
    {
        Advertisement.Show(MultiReward);
    }

    /// <summary>
    /// Only enables buttons; nothing here disables one again.
    /// </summary>
    public void OnUnityAdsReady(string placementId)
    {
        if (placementId == MultiReward) {
            MultiButton.interactable = true;
        }
        
        if (placementId == StraightReward) {
            StraightButton.interactable = true;
        }
        if (placementId == StraightRewardGameOver) {
            StraightButtonGameOver.interactable = true;
        }
    }

    public void OnUnityAdsDidFinish(string placementId, ShowResult showResult)
    {
        // Only a Finished result grants a reward; Skipped returns silently and Failed only logs a
        // warning.
        if (showResult == ShowResult.Finished) {
            //check if video finished then allow to get the reward
            if (placementId.Equals(MultiReward)) {
                RewardMulti();
            }
            if (placementId.Equals(StraightReward)) {
                RewardStraight();
            }
            if (placementId.Equals(StraightRewardGameOver)) {
                RewardStraightGameOver();
            }

            return;
        }
        if (showResult == ShowResult.Skipped) {
            return;
        }
        if (showResult == ShowResult.Failed) {
            Debug.LogWarning("The ad did not finish due to an error.");
        }
    }

    public void OnUnityAdsDidError(string message)
    {
    }

    public void OnUnityAdsDidStart(string placementId)
    {
    }

    void RewardStraight() {
        CoinManager.Instance.AddCoins(BackGroundInit.Instance.StraightReward);
    }
    /// <summary>
    /// Grants the same fixed amount as RewardStraight.
    /// </summary>
    void RewardStraightGameOver() {
        CoinManager.Instance.AddCoins(BackGroundInit.Instance.StraightReward);
    }

    void RewardMulti() {
        var tmp_amount = CurrentPlayRecordManager.instance.collect;
        // A run with nothing collected still counts as 1, so with a multiplier of 3 it pays 3
        // coins, and 12 collected pays 36.
        if (tmp_amount == 0) {
            tmp_amount = 1;
        }
        tmp_amount *= MultiRewardManager.Instance.multi;
        CoinManager.Instance.AddCoins( tmp_amount);
        // After paying, the multi button is disabled through MultiRewardManager.
        MultiRewardManager.Instance.MultiButtonDisInteract();
    }
}
