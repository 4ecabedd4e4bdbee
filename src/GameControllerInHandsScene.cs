/*
 * Drives one hand of a card game for five seats, four of which (0, 1, 3 and 4) can hold bots, as
 * one part of a partial MonoBehaviour. The speed-up handlers swap the bots' thinking delay and the
 * gap between selections for fast values. The "SPEEDUP" command first stores the current values in
 * speedUpHandData, and "STOP" copies them back, so STOP only restores correctly after a SPEEDUP.
 * When a player runs out of coins, their chips go into the pot, a bot's bounty is added to a
 * running prize, and a panel shows it. A coroutine animates a bounty total, and button handlers
 * close the panels and restore the time scale.
 */
using GallaDex.CardsUtility;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameControllerInHandsScene : MonoBehaviour
{
    public Text SkillZTournamentIDText;
    public bool captureAndSaveScreenShot = false;

    public GameObject ButtonGetSkillZResult = null;
    /// <summary>
    /// Puts the static round values back to their start state (round 1, blinds 1 and 2, dealer seat
    /// 0, last player seat 4, no coins for the winner) and only then loads the "Loading" scene
    /// asynchronously. Static values outlive a scene load, so without the reset the next game would
    /// resume these numbers.
    /// </summary>
    public void gotSkillzGetResultButton()
    {
        RoundSavedDataContainer.currentRound = 1;
        RoundSavedDataContainer.openingBlind = 0;
        RoundSavedDataContainer.smallBlind = 1;
        RoundSavedDataContainer.bigBlind = 2;
        RoundSavedDataContainer.currentDealer = 0;
        RoundSavedDataContainer.currentLastPlayer = 4;
        RoundSavedDataContainer.lastCoinsForWinner = 0;
        Debug.Log("***************** gotSkillzGetResultButton ***************** : LOAD SCENE *** 1 ***");
        SceneManager.LoadSceneAsync("Loading");
    }

    private float lastSkillzCoinsValue = 0;

    public void gotGetScreenShotButton()
    {
    }

    /// <summary>
    /// Seconds a bot waits before acting; the speed-up handlers overwrite it and later restore it,
    /// so the inspector value is hidden.
    /// </summary>
    [HideInInspector]
    public float BotsThinkingSeconds;
    [HideInInspector]
    public float SecsBetweenSelection;
    public SpeedUpHandData speedUpHandData;
    public GameObject ImageDealerBouble;
    public GameObject ImageDealerBoubleWait;
    public ImageAnimation ImageCroupieAnimation;
    public MusicData musicData;
    public List<UIPositionsOnScreen> uiPositionsOnScreen;
    public BettingPanelsData bettingPanelsData;
    public AllGameHandTextComponent allGameHandTextComponent;
    public VariousUIComponents variousUIComponents;
    public BBCardsContainer cardsContainer;
    public LocalGamePlayerDataController playerDataController;
    public TennesseHandHelper tennesseHandHelper;
    public LocalBotsAIHelper botsAIHelper;
    public BBSoundController soundController;
    public Transform PlayersContainerRoot;
    public Transform FirstHumanPlayerCard = null;
    public DataContainerScriptable dataContainerScriptable;
    public int gamesTypeModeDataIdx;
    public DataContainerScriptable.GamesTypeModeData gamesTypeModeData;
    public GameObject PanelStartGame;
    public GameObject PanelMakeBlindBets;
    public GameObject PanelMakeNormalBets;
    public GameObject PanelRoundEnds;
    public GameObject ButtonOpenHand;
    public GameObject ButtonSecretHand;
    public Image ImageAnimDealer;

    public bool isTutoriaScene;
    public bool isDailyChallenge;
    public DebugReproduce debugReproduce;
    public BountyHunterPrizeData bountyHunterPrizeData;
    public TransitionData transitionData;
    public Text TextCurrentRound;
    public Text TextCurrentOpenOrSecretOnTopPanel;
    public bool showBotsCards;
    public bool createCardsFortesting;
    public GameObject ImageSecretOpenPanel;
    public GameObject[] debugUIlist;
    public GameObject DebugButtonSendEmail;
    LeaderBoardsController leaderBoardsController;
    public bool automateHumanPlayerBet = false;
    [HideInInspector]
    public bool gameHandStopped = false;
    public GameObject CanvasAskBeforeGoToLobby;
    public GameObject CanvasMainGetCoinsInApp;
    public GameObject CanvasHumanOutOfCoins;
    public GameObject CanvasGoToNestHandOnFold;

    LastHumanBetType lastHumanBetType = LastHumanBetType.NONE;

    /// <summary>
    /// Set only when the bounty panel is dismissed, either by its button or by the automated
    /// continue.
    /// </summary>
    private bool gotContinueFromBountyHunterPanel = false;
    private bool savedEndData = false;
    [HideInInspector]
    public bool gotResponseFromPlayer = false;
    private GameObject BlindChoiceRoot;
    private HelpController helpController;
    private bool isCheckingRound;

    /// <summary>
    /// Applies SPEEDUP, which saves the current timings and sets the bot delay to 0.01, and then
    /// lowers that delay further to 0.001 and the countdown speed to 0.1. Once isSuperSpeedUp is
    /// true, COUNTDOWN_START and ACTIVATE_BUTTON return early, so the button stays disabled.
    /// </summary>
    private void GotSuperSpeedUp()
    {
        speedUpHandData.speedUpButton.interactable = false;
        executeSetSpeedUp("SPEEDUP");
        speedUpHandData.isSpeedUpHand = true;
        BotsThinkingSeconds = 0.001f;
        GameHandMenOverBoard.contDownSpeed = 0.1f;
        speedUpHandData.isSuperSpeedUp = true;
        speedUpHandData.speedUpButton.interactable = false;
    }

    /// <summary>
    /// Resets Time.timeScale to 1 first. In CountDown mode it only speeds up the countdown and
    /// stops the button animation. In Thinking mode it toggles: a second press sends STOP to
    /// restore the saved timings and returns.
    /// </summary>
    public void GotSpeedUpButtonPressed(GameObject _go)
    {
        Time.timeScale = 1;
        switch (speedUpHandData.speedUpMode)
        {
            case SpeedUpHandData.SpeedUpMode.CountDown:
                GameHandMenOverBoard.contDownSpeed = 0.25f;
                speedUpHandData.buttonAnim.animateImage(false);
                break;
            case SpeedUpHandData.SpeedUpMode.Thinking:
                if (speedUpHandData.isSpeedUpHand)
                {
                    executeSetSpeedUp("STOP");
                    speedUpHandData.isSpeedUpHand = false;
                    return;
                }
                executeSetSpeedUp("SPEEDUP");
                speedUpHandData.isSpeedUpHand = true;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Commands are matched as exact strings; an unknown string falls to the default case and
    /// changes nothing.
    /// </summary>
    public void executeSetSpeedUp(string command)
    {
        switch (command)
        {
            case "SPEEDUP_COUNTDOWN_START":
                if (speedUpHandData.isSuperSpeedUp)
                    break;
                speedUpHandData.speedUpButton.interactable = true;
                speedUpHandData.buttonAnim.animateImage(true);
                speedUpHandData.speedUpMode = SpeedUpHandData.SpeedUpMode.CountDown;
                break;
            case "SPEEDUP_COUNTDOWN_STOP":
                // Seat 2 is the one seat not mapped to a bot. If that player has folded, the
                // button is re-enabled unless super speed-up is on; otherwise it is disabled.
                // Either way the mode returns to Thinking.
                if (playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                {
                    if (!speedUpHandData.isSuperSpeedUp)
                    {
                        speedUpHandData.speedUpButton.interactable = true;
                        speedUpHandData.buttonAnim.animateImage(true);
                    }
                }
                else
                {
                    speedUpHandData.speedUpButton.interactable = false;
                    speedUpHandData.buttonAnim.animateImage(false);
                }
                speedUpHandData.speedUpMode = SpeedUpHandData.SpeedUpMode.Thinking;
                break;
            case "SPEEDUP":
                {
                    // Saves the live timings before overwriting them; STOP restores whatever the
                    // most recent SPEEDUP stored.
                    speedUpHandData.SecsBetweenSelection = SecsBetweenSelection;
                    speedUpHandData.BotsThinkingSeconds = BotsThinkingSeconds;
                    SecsBetweenSelection = speedUpHandData.speedUpHandValue;
                    BotsThinkingSeconds = 0.01f;
                    speedUpHandData.buttonAnim.animateImage(false);
                    break;
                }

            case "STOP":
                {
                    SecsBetweenSelection = speedUpHandData.SecsBetweenSelection;
                    BotsThinkingSeconds = speedUpHandData.BotsThinkingSeconds;
                    speedUpHandData.buttonAnim.animateImage(true);
                    break;
                }
            case "ACTIVATE_BUTTON":
                if (speedUpHandData.isSuperSpeedUp)
                    break;
                speedUpHandData.speedUpButton.interactable = true;
                speedUpHandData.buttonAnim.animateImage(true);
                speedUpHandData.speedUpMode = SpeedUpHandData.SpeedUpMode.Thinking;
                break;
            case "DEACTIVATE_BUTTON":
                speedUpHandData.speedUpButton.interactable = false;
                speedUpHandData.buttonAnim.animateImage(false);
                break;
            default:
                break;
        }
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    /// <summary>
    /// Appends the message to log on a new line and also writes it to the Unity console.
    /// </summary>
    void OnError(string error)
    {
        log = log + "\n" + error;
        Debug.Log("CaptureAndSaveEventListener >>>>>>>>>> Error : " + error);
    }

    void OnSuccess(string msg)
    {
        log = log + "\n" + msg;
        Debug.Log("CaptureAndSaveEventListener >>>>>>>>>>  Success : " + msg);
    }

    /// <summary>
    /// Cancels any pending invoke of automateContinueForBountyHunter, so a manual press is not
    /// followed by a second, automated one. It then hides the panel and sets the time scale back to
    /// 1.
    /// </summary>
    public void gotButtonCollectBountyHunter()
    {
        CancelInvoke("automateContinueForBountyHunter");
        bountyHunterPrizeData.MainCanvas.SetActive(false);
        Time.timeScale = 1;
        gotContinueFromBountyHunterPanel = true;
    }

    public void gotButtonCollectSuperBonus()
    {
        bountyHunterPrizeData.CanvasGotSuperBonus.SetActive(false);
    }

    /// <summary>
    /// Marks the seat OutForCoins. If the hand can go on, its remaining coins move to the pot and,
    /// for a bot seat, the bot's bounty is recorded and shown.
    /// </summary>
    void executeFakeSetPlayerOutOfCoins(int idx)
    {

        playerDataController.allPlayersPlayerDataList[idx].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins;

        // Counted after this seat is marked out. If three players were in game, two remain and the
        // hand goes on. If two were in, one remains, so the hand stops and returns before any
        // chips move or any bounty is recorded.
        if (playerDataController.allPlayersPlayerDataList.FindAll(item => item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame).Count == 1)
        {
            gameHandStopped = true;
            StartCoroutine(executeCantPlayeGameHand());
            return;
        }

        setHandActionTextComponent(idx, TennesseHandHelper.PlayersLastAction.OutNoCoins);

        // For the human seat, raises GotPlayerExecuteBet with a '#'-separated list of key=value
        // pairs. The event is only sent when an EventManager instance exists, and the chip value
        // is read before it is zeroed below.
        if (playerDataController.allPlayersPlayerDataList[idx].isHuman)
        {
            if (isTutoriaScene)
            {
                if (EventManager.instance != null)
                    EventManager.triggerEvent("GotPlayerExecuteBet",
                        "playerIdx=" + idx + "#" +
                        "playerTotalChipsValue=" + playerDataController.allPlayersPlayerDataList[idx].coinsCurrent + "#" +
                        "GameObjectFrom=NULL" + "#" +
                        "Script=TennesseHandHelper" + "#" +
                        "Function=executeBet" + "#" +
                        "betType=" + "NULL"
                    );
            }
            else
            {
                if (EventManager.instance != null)
                    EventManager.triggerEvent("GotPlayerExecuteBet",
                        "playerIdx=" + idx + "#" +
                        "playerTotalChipsValue=" + playerDataController.allPlayersPlayerDataList[idx].coinsCurrent + "#" +
                        "GameObjectFrom=NULL" + "#" +
                        "Script=TennesseHandHelper" + "#" +
                        "Function=executeBet" + "#" +
                        "betType=" + "NULL"
                    );
            }

        }

        // The coins are added to the pot before the player's count is set to 0; reversing these
        // two steps would add nothing.
        tennesseHandHelper.currentBetOnTablePot += playerDataController.allPlayersPlayerDataList[idx].coinsCurrent;
        playerDataController.allPlayersPlayerDataList[idx].coinsCurrent = 0;

        if (TennesseHandHelper.botsOnGameHand != null)
        {
            foreach (int item in TennesseHandHelper.botsOnGameHand)
            {
                Debug.Log("-------------------<>>>>> botsOnGameHand : " + item);
            }

            // Only seats 0, 1, 3 and 4 take the bounty path. For example, seat 3 maps to
            // botsOnGameHand[2] and seat 1 to botsOnGameHand[1].
            if ((idx >= 0 && idx <= 1) || (idx >= 3 && idx <= 4))
            {
                int botIdx = TennesseHandHelper.botsOnGameHand[idx < 2 ? idx : idx - 1]; // seats 0, 1, 3, 4 hold bots 0..3
                bountyHunterPrizeData.currentBotPosOnTable = idx;
                bountyHunterPrizeData.currentBotIdxOnScriptable = botIdx;
                // The bot's reward is added to a running total that covers every bot gone out
                // during the hand.
                bountyHunterPrizeData.cumulatePrizeValue += dataContainerScriptable.BotsRewards[botIdx];
                // Registered as gone out, as the all-in path does, so the hand's end pays the bounty.
                bountyHunterPrizeData.listOfPlayersGoneOut.Add(botIdx);
                bountyHunterPrizeData.listOfPlayersGoneOutPosOnTable.Add(idx);
                bountyHunterPrizeData.MainCanvas.SetActive(true);
                bountyHunterPrizeData.TextBotName.text = dataContainerScriptable.BotsNames[botIdx];
                bountyHunterPrizeData.TextBotPrize.text = BBChipController.getCashValueFromFloatStatic(dataContainerScriptable.BotsRewards[botIdx]);
                bountyHunterPrizeData.botImage.sprite = dataContainerScriptable.BotsAvatarList[botIdx];
                soundController.playClip(bountyHunterPrizeData.soundOnGetBounty, true, false, BBSoundController.CustomAudioNames.Bang);
            }
        }


    }

    /// <summary>
    /// Animates the bounty prize text counting up from $0 toward totVal; winnerList is only logged.
    /// </summary>
    IEnumerator executeCollectBountyBonusForBots(List<int> winnerList, float totVal)
    {
        foreach (int item in winnerList)
        {
            Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>>> executeCollectBountyBonusForBots : " + item);
        }

        // Reads the ranking from the GameHandShowDown component on the same GameObject, which must
        // be present for the loop below.
        GameHandShowDown gameHandShowDown = GetComponent<GameHandShowDown>();
        int firstWinner = -1;
        int secondWinner = -1;

        // Only the first entry ranked 1 and the first ranked 2 are taken. Either stays -1 when the
        // list has no such entry (a hand won without a showdown has none); the names are not used.
        foreach (var item in gameHandShowDown.winnerRakList)
        {
            if (item.posInRank == 1 && firstWinner == -1)
                firstWinner = item.playerTablePos;
            if (item.posInRank == 2 && secondWinner == -1)
                secondWinner = item.playerTablePos;
        }
        int winnerName1 = firstWinner;
        int winnerName_1 = secondWinner;

        bountyHunterPrizeData.MainCanvas.SetActive(true);
        bountyHunterPrizeData.animationsCoins.SetActive(true);

        // The per-frame step is increasingVal * 10. That gives 100 below 5000, 200 below 10000,
        // 500 below 20000, 1000 below 30000 and 2000 from there on. For example, 12000 counts up
        // in steps of 500, about 24 frames.
        float tmpTotVal = totVal;
        float tmpIncreaseVal = 0;
        float increasingVal = 10;

        if (tmpTotVal < 5000)
            increasingVal = 10;
        else if (tmpTotVal < 10000)
            increasingVal = 20;
        else if (tmpTotVal < 20000)
            increasingVal = 50;
        else if (tmpTotVal < 30000)
            increasingVal = 100;
        else
            increasingVal = 200;

        bountyHunterPrizeData.TextBotPrize.text = "$0";
        // Each pass adds one step, waits for the end of the frame, then shows the new value. The
        // loop runs while the shown value is at most the total, so it always shows at least one
        // step.
        do
        {
            tmpIncreaseVal += increasingVal * 10;
            yield return new WaitForEndOfFrame();
            bountyHunterPrizeData.TextBotPrize.text = BBChipController.getCashValueFromFloatStatic(tmpIncreaseVal);
        } while (tmpIncreaseVal <= tmpTotVal);

        // Replaces the last step value with the exact total once counting ends.
        bountyHunterPrizeData.TextBotPrize.text = BBChipController.getCashValueFromFloatStatic(tmpTotVal);

        bountyHunterPrizeData.animationsCoins.SetActive(false);
    }

    /// <summary>
    /// Meant to be triggered by name through Invoke; it cancels itself and takes the same path as
    /// pressing the collect button.
    /// </summary>
    void automateContinueForBountyHunter()
    {
        CancelInvoke("automateContinueForBountyHunter");
        gotButtonCollectBountyHunter();
    }
}
