/*
 * Runs the main lobby. Start may first sync the bankroll over the network, then restores music,
 * sound, hand-speed and dealer settings from PlayerPrefs and fills the coin, name and
 * daily-challenge labels. Button clicks go through gotButtonClick and gotGettingsClick, which
 * switch on the clicked GameObject's name. The play buttons check the coin balance, write static
 * setup into GameControllerInHandsScene, TennesseHandHelper and GameTypeChoiceContreller, then
 * load the Loading scene with a target name. Later scenes read these statics, so every one of them
 * must be set before loadScene is called. Settings and dealer choice round-trip through
 * PlayerPrefs keys and are saved when their canvases close.
 */
using System.Collections;
using System.Collections.Generic;
using GallaDex.CardsUtility;
using GallaDex.CoinsSystem;
using GallaDex.LoginSystem;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class TennesseeMainMenuController : MonoBehaviour
{
    public MassagesController massagesController;
    public PlayerWebDataManagement playerWebDataManagement;
    /// <summary>
    /// Read only by the free-play cases, which copy its state into the static
    /// SaveScreenShotShowDown.
    /// </summary>
    public Toggle ToggleSaveScreenShotShowDown;
    /// <summary>
    /// Static, so it outlives this scene. Only the free-play cases set it; the daily challenge
    /// cases leave whatever value it already had.
    /// </summary>
    public static bool SaveScreenShotShowDown;
    /// <summary>
    /// Receives the gotMainMenuEnabled and gotActivateSettings messages. DontRequireReceiver means
    /// no error is raised if it has no handler for them.
    /// </summary>
    public GameObject PanelHelpRoot;

    /// <summary>
    /// Serializable, so the inspector shows these references as one nested group.
    /// executeInviteAFriend reads the three toggles independently, so any combination of channels
    /// can be sent in one click.
    /// </summary>
    [System.Serializable]
    public class InviteManagement
    {
        public GameObject MainCanvas;
        public Toggle toggleSMS;
        public Toggle toggleMAIL;
        public Toggle toggleWApp;
    }

    public InviteManagement inviteManagement;

    /// <summary>
    /// Copied into GameControllerInHandsScene.simulateGiveMedalForJackPot, and only by the
    /// free-play cases.
    /// </summary>
    public Toggle ToggleSimulateGiveMedal;

    public CoinsSystemScriptable coinsSystemScriptable;

    public DataContainerScriptable dataContainerScriptable;

    /// <summary>
    /// Replaces the main menu when the bankroll request in Start answers NOINTERNET or ERROR.
    /// </summary>
    public GameObject CanvasCantPlay;

    public GameObject CanvasSettings;
    public GameObject CanvasMainMenu;
    public GameObject CanvasDealer;

    /// <summary>
    /// Shown by every play case whose coin check fails. Nothing in this class hides it again.
    /// </summary>
    public GameObject ImagePanelNotEnoughCoins;
    public GameObject ImagePanelNewVersion;

    public GameObject CanvasOneMilionPrize;
    public GameObject CanvasAdvancedHelp;
    public GameObject CanvasbankRollRanking;
    public GameObject CanvasTournamentAdvice;

    /// <summary>
    /// Parent of the dealer toggles. Each toggle's object name must have the dealer number right
    /// after its first underscore, because loadDealerChoice and saveDealerChoice split on '_' and
    /// use the second part.
    /// </summary>
    public GameObject DealersToggleRoot;

    /// <summary>
    /// Hidden in Start. Its case in gotButtonClick runs the same daily challenge setup as the lobby
    /// button.
    /// </summary>
    public GameObject ButtonForcePlayAgainDailyChallenge;

    public Text TextPlayerName;
    public Button ButtonPlayDaylyChallengeFromMainLobby;
    public Slider SliderDailyChallengeHandsLenght;
    public Text TextPlayerTotalCoins;
    public Dropdown DropdownBuyIn;
    public Text gameVersion;

    private BBSoundController soundController;
    /// <summary>
    /// Preview player for the settings screen. gotGettingsClick swaps its clip among the three
    /// music fields.
    /// </summary>
    public AudioSource audioSourceListenMusic;

    /// <summary>
    /// The digit suffix pairs each clip with its button: musicClip_0 with Safari_0, _1 with
    /// Tribal_1, _2 with Alpine_2. MUSIC_SELECTED uses the same numbering in loadSettings and
    /// saveSettings.
    /// </summary>
    public AudioClip musicClip_0;
    public AudioClip musicClip_1;
    public AudioClip musicClip_2;

    /// <summary>
    /// loadSettings turns exactly one toggle on in each group of three (music and speed).
    /// saveSettings checks them in sequence, so if several were on, the last one checked decides
    /// the stored value.
    /// </summary>
    public Toggle ToggleAlpine_2;
    public Toggle ToggleSafari_0;
    public Toggle ToggleTribal_1;
    public Toggle ToggleMusic;
    public Toggle ToggleSoundsFX;
    public Toggle ToggleSpeed_slow;
    public Toggle ToggleSpeed_medium;
    public Toggle ToggleSpeed_fast;
    public Slider SliderMusicVolume;

    /// <summary>
    /// Runs every time this component is enabled, and before Start on the first enable, so the help
    /// panel is told on each re-enable.
    /// </summary>
    private void OnEnable()
    {
        this.PanelHelpRoot.SendMessage("gotMainMenuEnabled", SendMessageOptions.DontRequireReceiver);
    }
    /// <summary>
    /// Slider callback. It shows the raw value in the child named TextHandsLenght and stores the
    /// value truncated to int as the daily challenge hand count. For example, 12.7 would show
    /// "12.7" but store 12.
    /// </summary>
    public void onSliderHandsLenghtChange(Slider sli)
    {
        float val = sli.value;
        sli.transform.Find("TextHandsLenght").GetComponent<Text>().text = val.ToString();
        GameControllerInHandsScene.RoundSavedDataContainer.maxDailyChallengeHands = (int)val;
    }
    /// <summary>
    /// One handler for every main-menu button, dispatching on the clicked object's name. A button
    /// renamed in the scene falls into the default case, which does nothing. The tap sound plays
    /// before dispatch once Start has found soundController.
    /// </summary>
    public void gotButtonClick(GameObject _go)
    {

        // Receives the out flag from UpdateBlinds; nothing in this method reads it afterwards.
        bool found = false;
        if (soundController != null)
        {
            soundController.playTap();
        }

        Debug.Log("gotButtonClick : " + _go.name
            );
        switch (_go.name)
        {

            // The four free-play cases differ only in buy-in, blind level and leaderboard type.
            // Each needs a balance at least equal to the buy-in: 9,999 coins fails the 10K check
            // and shows the not-enough-coins panel, while 10,000 passes.
            case "ButtonPlayFreePlay_10K":
                {
                    if (CoinsSystemScriptable.static_getPlayerCoins() >= 10000)
                    {
                        GameControllerInHandsScene.simulateGiveMedalForJackPot = ToggleSimulateGiveMedal.isOn;
                        if (ToggleSaveScreenShotShowDown.isOn == true)
                        {
                            SaveScreenShotShowDown = true;
                        }
                        else
                        {
                            SaveScreenShotShowDown = false;
                        }

                        // The starting stack equals the buy-in that was just checked.
                        GameControllerInHandsScene.RoundSavedDataContainer.playersCoinsAtStart = 10000;

                        TennesseHandHelper.blindLevelByBuyInValue = TennesseHandHelper.BlindLevelByBuyInValue._10k;
                        // UpdateBlinds is called after the buy-in level is assigned. Its out
                        // result goes into found and is not used.
                        TennesseHandHelper.UpdateBlinds(true, 0, out found, false);

                        TennesseHandHelper.totWinningType = LeaderBoardsController.TotWinningType._10_000;

                        // Every run starts at round 1. This and the lines below are static state
                        // the next scenes read, so all of it is set before loadScene.
                        GameControllerInHandsScene.RoundSavedDataContainer.currentRound = 1;
                        // The choice scene loads first. It is told which hand scene comes next and
                        // that this run is not a daily challenge.
                        GameTypeChoiceContreller.sceneHandPlayToLoad = "GameHandScene";
                        GameTypeChoiceContreller.loadingDailyChallenge = false;
                        loadScene("GameHandChoiceScene");
                    }
                    else
                    {
                        this.ImagePanelNotEnoughCoins.SetActive(true);
                    }
                    break;
                }


            // Same flow as the 10K case, with a 100,000 buy-in and its own blind level and
            // leaderboard type.
            case "ButtonPlayFreePlay_100K":
                {
                    if (CoinsSystemScriptable.static_getPlayerCoins() >= 100000)
                    {
                        GameControllerInHandsScene.simulateGiveMedalForJackPot = ToggleSimulateGiveMedal.isOn;
                        if (ToggleSaveScreenShotShowDown.isOn == true)
                        {
                            SaveScreenShotShowDown = true;
                        }
                        else
                        {
                            SaveScreenShotShowDown = false;
                        }
                        GameControllerInHandsScene.RoundSavedDataContainer.playersCoinsAtStart = 100000;

                        TennesseHandHelper.blindLevelByBuyInValue = TennesseHandHelper.BlindLevelByBuyInValue._100k;
                        TennesseHandHelper.UpdateBlinds(true, 0, out found, false);

                        TennesseHandHelper.totWinningType = LeaderBoardsController.TotWinningType._100_000;

                        GameControllerInHandsScene.RoundSavedDataContainer.currentRound = 1;
                        GameTypeChoiceContreller.sceneHandPlayToLoad = "GameHandScene";
                        GameTypeChoiceContreller.loadingDailyChallenge = false;
                        loadScene("GameHandChoiceScene");
                    }
                    else
                    {
                        this.ImagePanelNotEnoughCoins.SetActive(true);
                    }
                    break;
                }


            // Same flow, with a 1,000,000 buy-in and its own blind level and leaderboard type.
            case "ButtonPlayFreePlay_1000K":
                {
                    if (CoinsSystemScriptable.static_getPlayerCoins() >= 1000000)
                    {
                        GameControllerInHandsScene.simulateGiveMedalForJackPot = ToggleSimulateGiveMedal.isOn;
                        if (ToggleSaveScreenShotShowDown.isOn == true)
                        {
                            SaveScreenShotShowDown = true;
                        }
                        else
                        {
                            SaveScreenShotShowDown = false;
                        }
                        GameControllerInHandsScene.RoundSavedDataContainer.playersCoinsAtStart = 1000000;

                        TennesseHandHelper.blindLevelByBuyInValue = TennesseHandHelper.BlindLevelByBuyInValue._1000k;
                        TennesseHandHelper.UpdateBlinds(true, 0, out found, false);

                        TennesseHandHelper.totWinningType = LeaderBoardsController.TotWinningType._1_000_000_000;

                        GameControllerInHandsScene.RoundSavedDataContainer.currentRound = 1;
                        GameTypeChoiceContreller.sceneHandPlayToLoad = "GameHandScene";
                        GameTypeChoiceContreller.loadingDailyChallenge = false;
                        loadScene("GameHandChoiceScene");
                    }
                    else
                    {
                        this.ImagePanelNotEnoughCoins.SetActive(true);
                    }
                    break;
                }

            // Same flow, with a 10,000,000 buy-in.
            case "ButtonPlayFreePlay_10000K":
                {
                    if (CoinsSystemScriptable.static_getPlayerCoins() >= 10000000)
                    {
                        GameControllerInHandsScene.simulateGiveMedalForJackPot = ToggleSimulateGiveMedal.isOn;
                        if (ToggleSaveScreenShotShowDown.isOn == true)
                        {
                            SaveScreenShotShowDown = true;
                        }
                        else
                        {
                            SaveScreenShotShowDown = false;
                        }
                        GameControllerInHandsScene.RoundSavedDataContainer.playersCoinsAtStart = 10000000;

                        TennesseHandHelper.blindLevelByBuyInValue = TennesseHandHelper.BlindLevelByBuyInValue._10000k;
                        TennesseHandHelper.UpdateBlinds(true, 0, out found, false);

                        TennesseHandHelper.totWinningType = LeaderBoardsController.TotWinningType._10_000_000_000;

                        GameControllerInHandsScene.RoundSavedDataContainer.currentRound = 1;
                        GameTypeChoiceContreller.sceneHandPlayToLoad = "GameHandScene";
                        GameTypeChoiceContreller.loadingDailyChallenge = false;
                        loadScene("GameHandChoiceScene");
                    }
                    else
                    {
                        this.ImagePanelNotEnoughCoins.SetActive(true);
                    }
                    break;
                }

            // Starts the daily challenge. It uses the same 10,000 coin gate as the smallest free
            // play, but the hand count comes from the slider, the deck file and hand type come
            // from the weekday, and the blinds are fixed instead of derived from a buy-in level.
            // The screenshot and medal statics are not touched here.
            case "ButtonPlayDaylyChallengeFromMainLobby":
                {
                    if (CoinsSystemScriptable.static_getPlayerCoins() >= 10000)
                    {

                        GameControllerInHandsScene.RoundSavedDataContainer.playersCoinsAtStart = 10000;
                        GameControllerInHandsScene.RoundSavedDataContainer.maxDailyChallengeHands = (int)SliderDailyChallengeHandsLenght.value;
                        // Today's weekday name is turned into a number. That number names the deck
                        // file as the number followed by "_deck" and also selects the hand type,
                        // so a given weekday always maps to the same deck file name.
                        int dayWeekValue = BBCommonStaticFunctions.getCurrentDayWeekValue(System.DateTime.Today.DayOfWeek
                            .ToString()
                            , true);

                        GameControllerInHandsScene.currentSharedPredefinedDeckFileName = dayWeekValue.ToString() + "_deck";

                        BotsSettings.dailyChallengeFilesCode = 0;

                        TennesseHandHelper.GameHandType type2 = BBCommonStaticFunctions.getDailyHandType(dayWeekValue);
                        GameControllerInHandsScene.RoundSavedDataContainer.dailyHandType = type2;
                        Debug.Log(">>>>>>>>>>>>>>>>> type2 : " + type2);
                        // Fixed daily blinds: big 100, small 50, opening 25, against the 10,000
                        // starting stack.
                        TennesseHandHelper.BigBlindBet = 100;
                        TennesseHandHelper.SmallBlindBet = 50;
                        TennesseHandHelper.OpeningBet = 25;

                        // Found by name in the loaded scene. GameObject.Find skips inactive
                        // objects, so if the dropdown is missing or hidden, the shared bot style
                        // keeps its previous value.
                        GameObject DropdownDailyBotsType = GameObject.Find("DropdownDailyBotsType");
                        if (DropdownDailyBotsType != null)
                        {
                            int val = DropdownDailyBotsType.GetComponent<Dropdown>().value;



                            // Dropdown indices 0, 1 and 2 map to tight, aggressive and bluffer.
                            // Any other index leaves sharedBotsStyle unchanged.
                            switch (val)
                            {
                                case 0:
                                    {
                                        LocalBotsAIHelper.sharedBotsStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                        break;
                                    }

                                case 1:
                                    {

                                        LocalBotsAIHelper.sharedBotsStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                        break;
                                    }

                                case 2:
                                    {
                                        LocalBotsAIHelper.sharedBotsStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                        break;
                                    }
                            }
                        }

                        GameControllerInHandsScene.RoundSavedDataContainer.currentRound = 1;
                        // Same choice scene as free play, but with the daily-challenge hand scene
                        // and the daily flag set.
                        GameTypeChoiceContreller.sceneHandPlayToLoad = "GameHandSceneDailyChallenge";
                        GameTypeChoiceContreller.loadingDailyChallenge = true;

                        loadScene("GameHandChoiceScene");
                    }
                    else
                    {
                        this.ImagePanelNotEnoughCoins.SetActive(true);
                    }



                    break;
                }

            // Adds 10,000 coins through the scriptable and shows what giveCoinsToPlayer returns,
            // formatted by getCashValueFromFloatStatic. String cases are case-sensitive, so this
            // button is separate from ButtongetCoins below, which loads a scene instead.
            case "ButtonGetCoins":
                {
                    TextPlayerTotalCoins.text = BBChipController.getCashValueFromFloatStatic(coinsSystemScriptable.giveCoinsToPlayer(10000));
                    break;
                }
            // Repeats the daily challenge setup from the lobby button. Neither daily case calls
            // canPlayDailyChallenge; that check only disables the lobby button in Start.
            case "ButtonForcePlayAgainDailyChallenge":
                {
                    if (CoinsSystemScriptable.static_getPlayerCoins() >= 10000)
                    {

                        GameControllerInHandsScene.RoundSavedDataContainer.playersCoinsAtStart = 10000;
                        GameControllerInHandsScene.RoundSavedDataContainer.maxDailyChallengeHands = (int)SliderDailyChallengeHandsLenght.value;
                        int dayWeekValue = BBCommonStaticFunctions.getCurrentDayWeekValue(System.DateTime.Today.DayOfWeek
                            .ToString()
                            , true);

                        GameControllerInHandsScene.currentSharedPredefinedDeckFileName = dayWeekValue.ToString() + "_deck";

                        BotsSettings.dailyChallengeFilesCode = 0;

                        TennesseHandHelper.GameHandType type2 = BBCommonStaticFunctions.getDailyHandType(dayWeekValue);
                        GameControllerInHandsScene.RoundSavedDataContainer.dailyHandType = type2;
                        Debug.Log(">>>>>>>>>>>>>>>>> type2 : " + type2);
                        TennesseHandHelper.BigBlindBet = 100;
                        TennesseHandHelper.SmallBlindBet = 50;
                        TennesseHandHelper.OpeningBet = 25;

                        GameObject DropdownDailyBotsType = GameObject.Find("DropdownDailyBotsType");
                        if (DropdownDailyBotsType != null)
                        {
                            int val = DropdownDailyBotsType.GetComponent<Dropdown>().value;



                            switch (val)
                            {
                                case 0:
                                    {
                                        LocalBotsAIHelper.sharedBotsStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                        break;
                                    }

                                case 1:
                                    {

                                        LocalBotsAIHelper.sharedBotsStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                        break;
                                    }

                                case 2:
                                    {
                                        LocalBotsAIHelper.sharedBotsStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                        break;
                                    }
                            }
                        }

                        GameControllerInHandsScene.RoundSavedDataContainer.currentRound = 1;
                        GameTypeChoiceContreller.sceneHandPlayToLoad = "GameHandSceneDailyChallenge";
                        GameTypeChoiceContreller.loadingDailyChallenge = true;

                        loadScene("GameHandChoiceScene");
                    }
                    else
                    {
                        this.ImagePanelNotEnoughCoins.SetActive(true);
                    }
                    break;
                }

            case "ButtonViewLeaderboard":
                {
                    loadScene("LeaderBoard");
                    break;
                }
            case "ButtongetCoins":
                {
                    loadScene("GetCoinsScene");
                    break;
                }

            // Deletes every PlayerPrefs key and both jackpot files, skipping any file that does
            // not exist.
            case "ButtonLogOut":
                {
                    PlayerPrefs.DeleteAll();
                    if (BBCommonStaticFunctions.fileExists(OneMilionJackPot.fileContainer))
                    {
                        BBCommonStaticFunctions.fileDelete(OneMilionJackPot.fileContainer);
                    }
                    if (BBCommonStaticFunctions.fileExists(OneMilionJackPot.fileContainerStars))
                    {
                        BBCommonStaticFunctions.fileDelete(OneMilionJackPot.fileContainerStars);
                    }
                    // Reloads the active scene directly, not through loadScene. Start then runs
                    // again with FINAL_LOGIN_TYPE gone; GetString returns an empty string, so
                    // Start takes the non-login branch.
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                    break;
                }
            // Settings edited here are written back only when ButtonCloseSettings reaches
            // gotGettingsClick.
            case "ButtonViewSettings":
                {
                    this.CanvasSettings.SetActive(true);
                    this.CanvasMainMenu.SetActive(false);
                    this.PanelHelpRoot.SendMessage("gotActivateSettings", SendMessageOptions.DontRequireReceiver);
                    break;
                }


            case "ButtonCloseDealerChoice":
                {
                    // Saved before the canvas hides: hidden toggles are not found.
                    this.saveDealerChoice();
                    this.CanvasDealer.SetActive(false);
                    this.CanvasMainMenu.SetActive(true);
                    break;
                }
            // The canvas is activated before loadDealerChoice, because GetComponentsInChildren
            // skips inactive children by default and would not find the toggles otherwise.
            case "ButtonDealerChoice":
                {
                    this.CanvasDealer.SetActive(true);
                    loadDealerChoice();
                    this.CanvasMainMenu.SetActive(false);
                    break;
                }

            case "ButtonNewVersionDownload":
                {
                    // Reads the download address from the TextPlatformLink label in the panel,
                    // trimmed of surrounding whitespace, before the quit and open calls.
                    string link = this.ImagePanelNewVersion.transform.Find("TextPlatformLink").GetComponent<Text>().text.Trim();
                    Application.Quit();
                    Application.OpenURL(link);

                    break;
                }

            case "ButtonNewVersionSkip":
                {

                    this.ImagePanelNewVersion.SetActive(false);
                    break;
                }
            // Same effect as loadScene with the tutorial scene name, written out inline.
            case "ButtonTutorial":
                {
                    BBLoading.sceneToLoad = "TutorialSceneNewInteract";
                    SceneManager.LoadSceneAsync("Loading");
                    break;
                }

            case "ButtonOneMillionJackPot":
                {
                    this.CanvasOneMilionPrize.SetActive(true);
                    break;
                }

            // Performs the same jackpot file deletion as logout, without clearing PlayerPrefs.
            case "ButtonResetJackPot":
                {
                    if (BBCommonStaticFunctions.fileExists(OneMilionJackPot.fileContainer))
                    {
                        BBCommonStaticFunctions.fileDelete(OneMilionJackPot.fileContainer);
                    }
                    if (BBCommonStaticFunctions.fileExists(OneMilionJackPot.fileContainerStars))
                    {
                        BBCommonStaticFunctions.fileDelete(OneMilionJackPot.fileContainerStars);
                    }
                    break;
                }

            case "ButtonInviteAFriend":
                {
                    this.inviteManagement.MainCanvas.SetActive(true);
                    break;
                }
            // Sends through whichever invite channels are toggled on; the invite canvas stays open
            // afterwards.
            case "ButtonInviteFriendExecute":
                {
                    this.executeInviteAFriend();
                    break;
                }
            case "ButtonCloseInvite":
                {
                    this.inviteManagement.MainCanvas.SetActive(false);
                    break;
                }
            case "ButtonSummary":
                {
                    this.CanvasAdvancedHelp.SetActive(true);
                    break;
                }
            // Unlike the summary and tournament panels, the bankroll ranking replaces the main
            // menu. Nothing in this class turns the main menu back on when the ranking closes.
            case "ButtonViewLeaderboardHighRoller":
                {
                    this.CanvasbankRollRanking.SetActive(true);
                    this.CanvasMainMenu.SetActive(false);
                    break;
                }
            case "ButtonTournaments":
                {
                    this.CanvasTournamentAdvice.SetActive(true);

                    break;
                }

            case "ButtonBackOnTournamentAdvice":
                {
                    this.CanvasTournamentAdvice.SetActive(false);
                    break;
                }

            // Opens a fixed web page; the app keeps running.
            case "ButtonNewAndPizes":
                {
                    Application.OpenURL("https://www.cardgames.example/tennessee-hold-em");
                    break;
                }

            default:
                break;
        }
    }


    /// <summary>
    /// Sets Time.timeScale back to 1 before Start, so timed UI and coroutines run at normal speed
    /// whatever value an earlier scene left.
    /// </summary>
    private void Awake()
    {
        Time.timeScale = 1;
    }

    /// <summary>
    /// A coroutine. On the login branch it holds all menu setup until the bankroll request and then
    /// the player data check have finished.
    /// </summary>
    private IEnumerator Start()
    {
        Debug.Log("WIN_COUNTER : " + PlayerPrefs.GetInt("WIN_COUNTER")
            + " FINAL_LOGIN_TYPE : " + PlayerPrefs.GetString("FINAL_LOGIN_TYPE"));

        this.gameVersion.text = "Release : " + Application.version;

        // The login branch syncs the bankroll with the server; the other branch only uploads the
        // local coin count.
        if (PlayerPrefs.GetString("FINAL_LOGIN_TYPE").Contains("FACEBOOK"))
        {
            // Flag and response are static, so they are reset before the request. Without this,
            // WaitUntil could pass at once on a result left from an earlier visit to this scene.
            LeaderBoardsController.bankroolRequestDone = false;
            LeaderBoardsController.bankroolRequestResponse = "";
            StartCoroutine(LeaderBoardsController.getBankRollValue());
            // Suspends Start until the request sets the flag. If the flag is never set, the
            // settings and labels below are never filled.
            yield return new WaitUntil(() => LeaderBoardsController.bankroolRequestDone);


            switch (LeaderBoardsController.bankroolRequestResponse)
            {
                // NODATA leads to an upload of the local coin count. The upload is started without
                // waiting for it.
                case "NODATA":
                    {
                        StartCoroutine(LeaderBoardsController.saveBankRollValue(
                            CoinsSystemScriptable.static_getPlayerCoins()
                            ));
                        break;
                    }

                // On NOINTERNET or ERROR the can't-play canvas replaces the menu, but Start still
                // goes on with the player data check and the setup below.
                case "NOINTERNET":
                case "ERROR":
                    {
                        this.CanvasCantPlay.SetActive(true);
                        this.CanvasMainMenu.SetActive(false);
                        break;
                    }


                case "DONE":
                    {
                        break;
                    }


                default:
                    {
                        break;
                    }
            }
            // Waits for the player data check to finish before the remaining setup.
            yield return StartCoroutine(playerWebDataManagement.SetCheckPlayerDatavalue());
        }
        else
        {
            // Starts the upload of the local coin count without waiting for it.
            StartCoroutine(LeaderBoardsController.saveBankRollValue(
                CoinsSystemScriptable.static_getPlayerCoins()
                ));
        }

        // soundController is assigned only here, after the possible network wait; a button click
        // that reaches gotButtonClick before this line plays no tap sound.
        soundController = FindObjectOfType(typeof(BBSoundController)) as BBSoundController;

        this.ButtonForcePlayAgainDailyChallenge.SetActive(false);

        // Stops the screen from dimming. This is a global setting, so it stays in effect after
        // this scene.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Default leaderboard type until a free-play button picks one.
        TennesseHandHelper.totWinningType = LeaderBoardsController.TotWinningType._10_000;

        // Checked before loadSettings, which writes both speed keys in every case; after that call
        // only this flag can tell a first run apart. setStaticSettings runs once with the stored
        // values, and runs again on a first run so the defaults just written reach the sliders and
        // RoundSavedDataContainer.
        bool hasSpeedPrefs = PlayerPrefs.HasKey("SliderBotsThinking") && PlayerPrefs.HasKey("SecsBetweenSelection");
        setStaticSettings();
        loadSettings();
        if (!hasSpeedPrefs)
        {
            setStaticSettings();
        }

        this.TextPlayerTotalCoins.text = BBChipController.getCashValueFromFloatStatic(
            this.coinsSystemScriptable.getPlayerCoins()
            );

        if (PlayerPrefs.HasKey("PLAYER_NAME"))
        {

            this.TextPlayerName.text = PlayerPrefs.GetString("PLAYER_NAME");

        }

        // Appends today's long date to whatever text the label holds when the scene loads, so the
        // label's scene text acts as the prefix.
        Text buttonText = this.ButtonPlayDaylyChallengeFromMainLobby.transform.Find("TextDailyChallenge").GetComponent<Text>();
        string splitL = this.ButtonPlayDaylyChallengeFromMainLobby.transform.Find("TextDailyChallenge").GetComponent<Text>().text;
        // Date drops the time of day. ToLongDateString formats the date in the current culture.
        System.DateTime tod = System.DateTime.Now;
        tod = tod.Date;
        buttonText.text = splitL + tod.ToLongDateString();

        // When canPlayDailyChallenge returns false, the lobby button is made non-interactable
        // through SetCustomInteractableButton.
        if (!BBCommonStaticFunctions.canPlayDailyChallenge())
        {
            BBCommonStaticFunctions.SetCustomInteractableButton(this.ButtonPlayDaylyChallengeFromMainLobby, false);
        }


        GameControllerInHandsScene.isContinuingTheHand = false;

        // The country code is requested when the key is absent or its value equals XX; any other
        // stored value is kept.
        if (!PlayerPrefs.HasKey("countryCode"))
        {
            StartCoroutine(BBHostingLogin.GetCountryCodeViaIP());
        }
        else if (PlayerPrefs.GetString("countryCode") == "XX")
        {
            StartCoroutine(BBHostingLogin.GetCountryCodeViaIP());
        }

        // Started last and not waited for.
        StartCoroutine(massagesController.showMessage());

    }

    /// <summary>
    /// Every scene change in this class except logout goes through the Loading scene, which gets
    /// its target from BBLoading.sceneToLoad. That static has to be set before LoadSceneAsync
    /// starts.
    /// </summary>
    private void loadScene(string sceneName)
    {
        BBLoading.sceneToLoad = sceneName;
        SceneManager.LoadSceneAsync("Loading");
    }

    //Bots Thinking change
    public void OnBotThinkingSecondsChange(Slider s)
    {
        // Applies the value to the round container at once, echoes it to the TextSecs child label,
        // and stores it under the same key setStaticSettings reads back.
        GameControllerInHandsScene.RoundSavedDataContainer.BotsThinkingSeconds = s.value;
        s.transform.Find("TextSecs").GetComponent<Text>().text = s.value.ToString();

        PlayerPrefs.SetFloat("SliderBotsThinking", s.value);
    }


    /// <summary>
    /// Same pattern as the bot-thinking slider, for the seconds between selections.
    /// </summary>
    public void OnSelectionPlayerChange(Slider s)
    {
        GameControllerInHandsScene.RoundSavedDataContainer.SecsBetweenSelection = s.value;
        s.transform.Find("TextSecs").GetComponent<Text>().text = s.value.ToString();

        PlayerPrefs.SetFloat("SecsBetweenSelection", s.value);
    }

    /// <summary>
    /// Pushes the two speed prefs into sliders found by object name and into
    /// RoundSavedDataContainer. A slider is updated only if it is found and its key exists, but the
    /// container is always written from prefs at the end, so a missing key gives GetFloat's default
    /// of 0.
    /// </summary>
    private void setStaticSettings()
    {
        GameObject sliderBotsThinking = GameObject.Find("SliderBotsThinking");
        if (sliderBotsThinking != null)
        {

            if (PlayerPrefs.HasKey("SliderBotsThinking"))
            {
                // Setting Slider.value raises onValueChanged. If the slider is wired to the
                // handlers above, that writes the same value back to prefs.
                sliderBotsThinking.GetComponent<Slider>().value
                    = PlayerPrefs.GetFloat("SliderBotsThinking");

                GameControllerInHandsScene.RoundSavedDataContainer.BotsThinkingSeconds = PlayerPrefs.GetFloat("SliderBotsThinking");
            }
        }

        GameObject SecsBetweenSelection = GameObject.Find("SecsBetweenSelection");
        if (SecsBetweenSelection != null)
        {

            if (PlayerPrefs.HasKey("SecsBetweenSelection"))
            {
                SecsBetweenSelection.GetComponent<Slider>().value
                    = PlayerPrefs.GetFloat("SecsBetweenSelection");

                GameControllerInHandsScene.RoundSavedDataContainer.SecsBetweenSelection = PlayerPrefs.GetFloat("SecsBetweenSelection");
            }
        }
        GameControllerInHandsScene.RoundSavedDataContainer.BotsThinkingSeconds = PlayerPrefs.GetFloat("SliderBotsThinking");
        GameControllerInHandsScene.RoundSavedDataContainer.SecsBetweenSelection = PlayerPrefs.GetFloat("SecsBetweenSelection");


        GameControllerInHandsScene.isContinuingTheHand = false;
    }


    /// <summary>
    /// Only stores the volume; no AudioSource volume is changed here. loadSettings reads it back
    /// into the slider.
    /// </summary>
    public void OnSliderMusicVolumeChange(Slider s)
    {
        float val = s.value;

        PlayerPrefs.SetFloat("MUSIC_VOLUME", val);

    }





    /// <summary>
    /// Settings screen handler, also dispatching on object name. The play buttons swap the preview
    /// clip and restart it, all three pause buttons share one stop, and closing saves every setting
    /// before returning to the menu.
    /// </summary>
    public void gotGettingsClick(GameObject _go)
    {
        switch (_go.name)
        {
            case "ButtonPauseAlpine_2":
            case "ButtonPauseTribal_1":
            case "ButtonPauseSafari_0":
                {
                    this.audioSourceListenMusic.Stop();
                    break;
                }
            case "ButtonPlaySafari_0":
                {
                    this.audioSourceListenMusic.clip = this.musicClip_0;
                    this.audioSourceListenMusic.Play();
                    break;
                }
            case "ButtonPlayTribal_1":
                {
                    this.audioSourceListenMusic.clip = this.musicClip_1;
                    this.audioSourceListenMusic.Play();
                    break;
                }
            case "ButtonPlayAlpine_2":
                {
                    this.audioSourceListenMusic.clip = this.musicClip_2;
                    this.audioSourceListenMusic.Play();
                    break;
                }

            case "ButtonCloseSettings":
                {
                    saveSettings();
                    this.CanvasSettings.SetActive(false);
                    this.CanvasMainMenu.SetActive(true);
                    break;
                }

            default:
                break;
        }
    }


    /// <summary>
    /// Empty handler: toggle changes take effect only when saveSettings runs on close.
    /// </summary>
    public void onToggleChange(Toggle t)
    {
    }

    /// <summary>
    /// Fills the settings widgets from PlayerPrefs. A missing volume defaults to 0.6 and is stored.
    /// A missing MUSIC_SELECTED reads as 0, which selects Safari. A value outside 0 to 2 leaves the
    /// music toggles as the scene set them.
    /// </summary>
    private void loadSettings()
    {

        if (PlayerPrefs.HasKey("MUSIC_VOLUME"))
        {
            this.SliderMusicVolume.value = PlayerPrefs.GetFloat("MUSIC_VOLUME");
        }
        else
        {
            this.SliderMusicVolume.value = 0.6f;
            PlayerPrefs.SetFloat("MUSIC_VOLUME", 0.6f);
        }


        switch (PlayerPrefs.GetInt("MUSIC_SELECTED"))
        {
            case 0:
                {
                    this.ToggleAlpine_2.isOn = false;
                    this.ToggleTribal_1.isOn = false;
                    this.ToggleSafari_0.isOn = true;
                    break;
                }
            case 1:
                {
                    this.ToggleAlpine_2.isOn = false;
                    this.ToggleTribal_1.isOn = true;
                    this.ToggleSafari_0.isOn = false;
                    break;
                }
            case 2:
                {
                    this.ToggleAlpine_2.isOn = true;
                    this.ToggleTribal_1.isOn = false;
                    this.ToggleSafari_0.isOn = false;
                    break;
                }
        }

        // Music is on only when MUSIC_ENABLED is stored as 1. A missing key reads 0, so music
        // starts off.
        if (PlayerPrefs.GetInt("MUSIC_ENABLED") == 1)
        {
            this.ToggleMusic.isOn = true;
        }
        else
        {
            this.ToggleMusic.isOn = false;
        }

        // SOUND_ENABLED uses the reverse encoding: 0 turns the effects toggle on and 1 turns it
        // off. A missing key reads 0, so effects start on. saveSettings writes the same encoding.
        if (PlayerPrefs.GetInt("SOUND_ENABLED") == 0)
        {
            this.ToggleSoundsFX.isOn = true;
        }
        else
        {
            this.ToggleSoundsFX.isOn = false;
        }

        // The speeds written here do not match the ones saveSettings writes for the same toggle
        // (slow 1.5 here vs 2 there, medium 0.7 vs 1.5, fast 0.68 vs 0.7). Because Start calls
        // setStaticSettings before loadSettings, values written here reach RoundSavedDataContainer
        // only on the next Start or on saveSettings, unless no speed prefs were stored beforehand.
        if (PlayerPrefs.HasKey("HAND_SPEED"))
        {
            // Stored 0 selects slow and 1 selects medium; 2 and any other value select fast.
            switch (PlayerPrefs.GetInt("HAND_SPEED"))
            {
                case 0:
                    {
                        this.ToggleSpeed_slow.isOn = true;
                        this.ToggleSpeed_medium.isOn = false;
                        this.ToggleSpeed_fast.isOn = false;
                        PlayerPrefs.SetFloat("SliderBotsThinking", 1.5f);
                        PlayerPrefs.SetFloat("SecsBetweenSelection", 1.5f);
                        break;
                    }
                case 1:
                    {
                        this.ToggleSpeed_slow.isOn = false;
                        this.ToggleSpeed_medium.isOn = true;
                        this.ToggleSpeed_fast.isOn = false;
                        PlayerPrefs.SetFloat("SliderBotsThinking", 0.7f);
                        PlayerPrefs.SetFloat("SecsBetweenSelection", 0.7f);
                        break;
                    }
                default:
                    {
                        this.ToggleSpeed_slow.isOn = false;
                        this.ToggleSpeed_medium.isOn = false;
                        this.ToggleSpeed_fast.isOn = true;
                        PlayerPrefs.SetFloat("SliderBotsThinking", 0.68f);
                        PlayerPrefs.SetFloat("SecsBetweenSelection", 0.68f);
                        break;
                    }
            }
        }
        else
        {
            // With no stored HAND_SPEED, medium is shown. HAND_SPEED itself is not written until
            // saveSettings runs.
            this.ToggleSpeed_slow.isOn = false;
            this.ToggleSpeed_medium.isOn = true;
            this.ToggleSpeed_fast.isOn = false;
            PlayerPrefs.SetFloat("SliderBotsThinking", 0.7f);
            PlayerPrefs.SetFloat("SecsBetweenSelection", 0.7f);
        }

    }

    /// <summary>
    /// Writes the settings toggles to PlayerPrefs and applies the speed pair to
    /// RoundSavedDataContainer. The music and speed groups use separate ifs, so if no toggle in a
    /// group is on, that group's stored value stays as it was.
    /// </summary>
    private void saveSettings()
    {

        if (this.ToggleAlpine_2.isOn)
        {
            PlayerPrefs.SetInt("MUSIC_SELECTED", 2);
        }

        if (this.ToggleTribal_1.isOn)
        {
            PlayerPrefs.SetInt("MUSIC_SELECTED", 1);
        }

        if (this.ToggleSafari_0.isOn)
        {
            PlayerPrefs.SetInt("MUSIC_SELECTED", 0);
        }


        if (this.ToggleMusic.isOn)
        {
            PlayerPrefs.SetInt("MUSIC_ENABLED", 1);
        }
        else
        {
            PlayerPrefs.SetInt("MUSIC_ENABLED", 0);
        }


        if (this.ToggleSoundsFX.isOn)
        {
            PlayerPrefs.SetInt("SOUND_ENABLED", 0);
        }
        else
        {
            PlayerPrefs.SetInt("SOUND_ENABLED", 1);
        }

        if (this.ToggleSpeed_slow.isOn)
        {
            PlayerPrefs.SetInt("HAND_SPEED", 0);
            //set also the funciont movement transition speed
            PlayerPrefs.SetFloat("SliderBotsThinking", 2F);
            PlayerPrefs.SetFloat("SecsBetweenSelection", 2F);
        }
        if (this.ToggleSpeed_medium.isOn)
        {
            PlayerPrefs.SetInt("HAND_SPEED", 1);
            //set also the funciont movement transition speed
            PlayerPrefs.SetFloat("SliderBotsThinking", 1.5F);
            PlayerPrefs.SetFloat("SecsBetweenSelection", 1.5F);
        }
        if (this.ToggleSpeed_fast.isOn)
        {
            PlayerPrefs.SetInt("HAND_SPEED", 2);
            //set also the funciont movement transition speed
            PlayerPrefs.SetFloat("SliderBotsThinking", 0.7F);
            PlayerPrefs.SetFloat("SecsBetweenSelection", 0.7F);
        }

        // Read back from prefs, so the container holds the pair just stored, or the earlier pair
        // when no speed toggle is on.
        GameControllerInHandsScene.RoundSavedDataContainer.BotsThinkingSeconds = PlayerPrefs.GetFloat("SliderBotsThinking");
        GameControllerInHandsScene.RoundSavedDataContainer.SecsBetweenSelection = PlayerPrefs.GetFloat("SecsBetweenSelection");

    }


    /// <summary>
    /// Turns every dealer toggle off, then turns on each one whose name part after the first
    /// underscore equals CURRENT_DEALER; a missing key reads 0. A toggle name with no underscore
    /// throws IndexOutOfRangeException.
    /// </summary>
    private void loadDealerChoice()
    {
        Toggle[] children = this.DealersToggleRoot.GetComponentsInChildren<Toggle>();

        int val_dealer_choice = PlayerPrefs.GetInt("CURRENT_DEALER");

        string currentCharacter = val_dealer_choice.ToString();

        foreach (Toggle child in children)
        {
            child.isOn = false;

            // Example: a toggle named Dealer_3 is turned on when CURRENT_DEALER is 3.
            if (child.gameObject.name.Split('_')[1] == currentCharacter.ToString())
            {
                child.isOn = true;
            }
        }
    }

    /// <summary>
    /// Stores the number after the first underscore of each toggle that is on. If several are on,
    /// the last in hierarchy order wins; if none is on, CURRENT_DEALER keeps its old value.
    /// int.Parse throws if that part is not a number.
    /// </summary>
    private void saveDealerChoice()
    {
        Toggle[] children = this.DealersToggleRoot.GetComponentsInChildren<Toggle>();

        foreach (Toggle child in children)
        {
            if (child.isOn)
            {
                string[] spl = child.gameObject.name.Split('_');
                PlayerPrefs.SetInt("CURRENT_DEALER",
                    int.Parse(spl[1]));
            }
        }
    }

    /// <summary>
    /// Sends one message per checked channel, each with its own text and the same store link. The
    /// mail goes out with an empty recipient.
    /// </summary>
    private void executeInviteAFriend()
    {

        if (this.inviteManagement.toggleMAIL.isOn)
        {
            string to = "";
            string subject = "Tennessee Hold'Em Invitation";
            string emailBody = "I recommend this game, Get It Here : https://appserver.example/getOnAppStore.html";
            BBCommonStaticFunctions.SendEmail(to, subject, emailBody);

        }
        if (this.inviteManagement.toggleWApp.isOn)
        {
            string subject = "Tennessee Hold'Em Invitation";
            string textShared = "I recommend this game, Get It Here : https://appserver.example/getOnAppStore.html";
            BBCommonStaticFunctions.sendWAMessage(subject, textShared);
        }
        if (this.inviteManagement.toggleSMS.isOn)
        {
            string emailBody = "Tennessee Hold'Em Game Invitation : Get It Here : https://appserver.example/getOnAppStore.html";
            BBCommonStaticFunctions.SendSMS(emailBody);
        }
    }

}
