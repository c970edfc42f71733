/*
 * Singleton that switches the game's UI panels on GameManager state changes and button presses,
 * and owns the shared alert and cancel popups. GameOver shows the game-over panel after 0.8 s and
 * plays game-over music, while Playing and Zen show the gameplay panel. Button handlers start or
 * restart rounds and save round distance and score before leaving a round. They also reroll the
 * weather for coins with a cooldown, reset saved data after confirmation, and refresh the volume
 * displays. Each frame it mirrors the health-bar setting onto the health and energy bar.
 */
using System.Collections;
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.interact;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.ui;
using _11SkyLegend.Scripts.Gameplay.game.util;
using DranoVel;
using UnityEngine;
using UnityEngine.UI;
using AsyncUtil = _11SkyLegend.Scripts.Gameplay.game.util.AsyncUtil;

namespace _11SkyLegend.Scripts.Gameplay.game.ui
{
    public class UIManager : MonoSingletion<UIManager>
    {
        #region 区域IU

        [SerializeField] private GameObject gameplayUI;
        [SerializeField] private GameObject gameplayingUI;
        [SerializeField] private GameObject gameShopUI;
        [SerializeField] private GameObject gameOverUI;
        [SerializeField] private GameObject pauseToPlay;
        [SerializeField] GameObject gameSettingUI;
        [SerializeField] GameObject gameEntryUI;

        [SerializeField] GameObject SoundOnButton;
        [SerializeField] GameObject SoundOffButton;
        [SerializeField] GameObject MusicOnButton;
        [SerializeField] GameObject MusicOffButton;
        [SerializeField] GameObject HealthBarOffButton;
        [SerializeField] GameObject HealthBarOnButton;

        [SerializeField] public GameObject AlertShowUI;
        [SerializeField] public GameObject CancelShowUI;

        [SerializeField] public GameObject DeleteDataArea;

        [SerializeField] public GameObject PlayStatusArea;

        [SerializeField] GameObject DiceBtn;
        [SerializeField] GameObject HealthEnegyBar;


        #endregion

        #region 声音调节

        public MusicVolumeShow MusicVolumeShow;
        public SoundVolumeShow SoundVolumeShow;
        public Font font;

        #endregion

        private AlertShow AlertShow;
        private CancelShow CancelShow;

        private void OnEnable()
        {
            // Pairs with the unsubscribe in OnDisable, so the static event never calls into a
            // disabled manager.
            GameManager.GameStateChanged += GameManager_GameStateChanged;
        }

        private void OnDisable()
        {
            GameManager.GameStateChanged -= GameManager_GameStateChanged;
        }

        private void GameManager_GameStateChanged(GameState obj)
        {
            if (obj == GameState.GameOver)
            {
                // Invoke looks up the private method by name and runs it 0.8 s later.
                Invoke("ShowGameOverUI", .8f);
                MusicManager.Instance.PlayGameOver();
            }
            else if (obj == GameState.Playing || obj == GameState.Zen)
            {
                ShowGamePlayUI();
            }
        }

        public void ShowGamePlayUI()
        {
            gameplayUI.SetActive(true);
            gameOverUI.SetActive(false);
            gameSettingUI.SetActive(false);
            gameEntryUI.SetActive(false);
            gameShopUI.SetActive(false);
        }

        /// <summary>
        /// Sets only the gameplay panel, forces the play-status area on and the delete-data area
        /// off, and leaves other panels unchanged.
        /// </summary>
        public void ShowGamePlayUI(bool active)
        {
            gameplayUI.SetActive(active);
            DeleteDataArea.SetActive(false);
            PlayStatusArea.SetActive(true);
        }

        /// <summary>
        /// Zen mode shows the in-play panel but hides both the status area and the delete-data
        /// area.
        /// </summary>
        public void ZenModeUI()
        {
            gameplayingUI.SetActive(true);
            
            DeleteDataArea.SetActive(false);
            PlayStatusArea.SetActive(false);
        }
        
        void Update()
        {
            UpdateBarUI();
        }

        /// <summary>
        /// 按钮事件
        /// </summary>
        public void PlayBtn()
        {
            GameManager.Instance.StartGamePlay();
            PauseManager.Instance.Pause();
        }

        public void PlayZen()
        {
            GameManager.Instance.StartZen();
            PauseManager.Instance.Pause();
        }


        public void RestartBtn(float delay)
        {
            // Saves the ending round before StartGamePlay begins the next one.
            UpdateRoundDataToHistory();
            GameManager.Instance.StartGamePlay();
        }

        public void NativeShareBtn()
        {
            ShareManager.Instance.NativeShare();
        }

        public void RateAppBtn()
        {
            Application.OpenURL(ShareManager.Instance.AppUrl);
        }

        private void ShowGameOverUI()
        {
            gameplayUI.SetActive(false);
            gameOverUI.SetActive(true);
            gameEntryUI.SetActive(false);
            gameSettingUI.SetActive(false);
            // Taggle flips the pause state, so the result depends on whether the game was paused
            // at game over.
            PauseManager.Instance.Taggle();
        }

        private void ShowGameEntryUI()
        {
            gameplayUI.SetActive(false);
            gameOverUI.SetActive(false);
            gameSettingUI.SetActive(false);
        }

        public void TagglePause()
        {
            // The state is read before toggling. If paused, the settings panel closes, gameplay
            // shows and the game resumes. If not paused, the settings panel opens and the game
            // pauses.
            if (PauseManager.Instance.GetPaused())
            {
                gameSettingUI.SetActive(false);
                gameplayUI.SetActive(true);
            }
            else
            {
                gameSettingUI.SetActive(true);
            }

            PauseManager.Instance.Taggle();
        }

        public void ReturnToMain()
        {
            UpdateRoundDataToHistory();
            GameManager.Instance.ToMain();
        }

        /// <summary>
        /// 更新数据到上一轮
        /// </summary>
        private void UpdateRoundDataToHistory()
        {
            // Order matters: distance and score are recorded first, and only then does init reset
            // the round score. Reversed, a zero score would be saved.
            RecordManager.Instance.UpdateDistance(GameUtil.GetDistanceInt());
            RecordManager.Instance.UpdateScore(RoundScoreManager.Instance.totalScore);
            RoundScoreManager.Instance.init();
        }

        public void ReturnToMainFromMainSetting()
        {
            gameSettingUI.SetActive(false);
            gameEntryUI.SetActive(true);
        }

        public void ReturnToMainFromMainShop()
        {
            gameShopUI.SetActive(false);
            gameEntryUI.SetActive(true);
        }

        public void ShowMainEntry()
        {
            gameplayUI.SetActive(false);
            gameOverUI.SetActive(false);
            gameSettingUI.SetActive(false);
            gameEntryUI.SetActive(true);
            gameShopUI.SetActive(false);
            DeleteDataArea.SetActive(true);
        }

        public void ShowEntryUI(bool active)
        {
            gameEntryUI.SetActive(active);
        }
        
        public void ShowShopPanel(bool status)
        {
            gameShopUI.SetActive(status);
        }

        public void RtnWeather()
        {
            // Rerolling the weather costs 20 coins. HasEnough only checks the balance; RandomDay
            // spends them once the alert is confirmed.
            int rtnFormCost = 20;

            string proceedMsg;
           
            if (CoinManager.Instance.HasEnough(rtnFormCost))
            {
                // string.Format inserts the cost into the localized confirmation text.
                proceedMsg = string.Format(LangManager.GetDesc(60003), rtnFormCost);
               
                UIManager.Instance.ShowAlertUIWithTitl(LangManager.GetDesc(60009),proceedMsg, RandomDay);
            }
            else
            {
                // Without enough coins, only a cancel popup appears and nothing is charged.
                string notEnoughMsg = LangManager.GetDesc(60005);
                UIManager.Instance.ShowCancelUIWithTitle(LangManager.GetDesc(60009), notEnoughMsg);        
            }
        }

        private void RandomDay()
        {
            // Charges ConsumeCoinController.everyDice, rerolls the day, cloud and weather
            // managers, then starts the dice button cooldown through AsyncUtil.Asyn.
            CoinManager.Instance.RemoveCoins(ConsumeCoinController.Instance.everyDice);
            DayManager.Instance.RandomTime();
            SkyCloudManage.Instance.RandomTime();
            SkyWeatherManage.Instance.RandomTime();
            AsyncUtil.Asyn(DiceBtnCooling);
        }

        private void DiceBtnCooling()
        {
            // Disables the dice button and dims it to half alpha, then Cooling restores it after
            // 10 s.
            DiceBtn.GetComponent<Button>().interactable = false;
            Image image = DiceBtn.GetComponent<Image>();
            Color c = image.color;
            c.a = 0.5f;
            image.color = c;
            StartCoroutine(Cooling(10f));
        }

        IEnumerator Cooling(float duration)
        {
            Image image = DiceBtn.GetComponent<Image>();

            // fillAmount rises linearly with elapsed time. Example: 2.5 s into a 10 s cooldown
            // gives 0.25. Time.time and WaitForSeconds both use scaled time, so the cooldown
            // stalls while Time.timeScale is 0.
            var start = Time.time;
            var factor = 0f;
            while (factor < 1)
            {
                var diff = Time.time - start;
                factor = diff / duration;
                image.fillAmount = factor;
                yield return new WaitForSeconds(0.03f);
            }

            // The last loop step can overshoot 1, so the fill is set exactly before the button is
            // re-enabled and alpha restored.
            image.fillAmount = 1;
            DiceBtn.GetComponent<Button>().interactable = true;
            Color c = image.color;
            c.a = 1f;
            image.color = c;
        }

        public void TaggleBar()
        {
            UserSettingManager.Instance.TaggleBar();
            ButtonSound();
        }

        void UpdateBarUI()
        {
            // Runs every frame from Update, so a settings change shows up immediately.
            HealthEnegyBar.SetActive(UserSettingManager.Instance.healthBarOn);
        }

        #region 弹窗区域

        void Start()
        {
            // The popup methods below use these fields, so they need Start to have run first.
            AlertShow = UIManager.Instance.AlertShowUI.GetComponent<AlertShow>();
            CancelShow = UIManager.Instance.CancelShowUI.GetComponent<CancelShow>();
            RefreshVolumn();
        }

        /// <summary>
        /// The popup is filled with title, message and confirm callback before it is activated.
        /// </summary>
        public void ShowAlertUIWithTitl(string title, string msg, AlertShow.Proceed ProceedConsume)
        {
            AlertShow.SetHead(title);
            AlertShow.SetMessage(msg);
            AlertShow.SetProceed(ProceedConsume);
            AlertShow.gameObject.SetActive(true);
        }

        public void ShowCancelUIWithTitle(string title, string msg)
        {
            CancelShow.SetHead(title);
            CancelShow.SetMessage(msg);
            CancelShow.gameObject.SetActive(true);
        }

        #endregion

        public void ResetData()
        {
            // DoClean runs only if the player confirms the alert.
            UIManager.Instance.ShowAlertUIWithTitl(LangManager.GetDesc(60001),
                LangManager.GetDesc(60002), DoClean);
            ButtonSound();
        }

        void DoClean()
        {
            RecordManager.Instance.ResetData();
            UpgradableDataProvider.Instance.ResetData();
            UserSettingManager.Instance.ResetData();
            // Volume displays are refreshed after the settings reset, so they show the reset
            // values.
            RefreshVolumn();
            CoinManager.Instance.ResetData();
        }


        public void PressPopBtn()
        {
            // Same action as a tap under the current strategy (skill 2 for SwipeDashStrat),
            // without the tap timing check.
            InteractController.GetInstance().controlStrat.OnClick();
        }

        public void TakePhoto()
        {
            ShareManager.Instance.CreateScreenshot();
            UISoundManager.Instance.PlaySound(UISoundManager.Instance.photo);
        }

        public void ButtonSound()
        {
            UISoundManager.Instance.PlaySound(UISoundManager.Instance.button);
        }

        public void RefreshVolumn()
        {
            MusicVolumeShow.Refresh();
            SoundVolumeShow.Refresh();
        }
    }
}
