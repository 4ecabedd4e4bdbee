/*
 * Runs one hand of the table game as a single Unity coroutine. It moves through blinds, dealing
 * and the HOLE, LAUNCH, BOAT, MEN_OVERBOARD, TURN, RIVER and SHOWDOWN phases in a fixed order, and
 * hands each betting round to a coroutine on this class, on the shared tennesseHandHelper or on a
 * sibling component. Between phases it sets tennesseHandHelper.gameHandPhases, refreshes the phase
 * label and player UI, notifies an optional HelpController, and in tutorial scenes pauses until
 * the tutorial controller sets goOnOnTutorial. After most betting rounds it counts the players
 * still taking part, and when fewer than two remain it starts executeCantPlayeGameHand and sets
 * gameHandStopped, which later checks turn into an early exit. The LAUNCH betting coroutine
 * handles one seat per call and recurses until the round closes, using the isCheckingRound field
 * to tell a first pass of checks from a round reopened by a raise.
 */
using GallaDex.CardsUtility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static LocalGamePlayerDataController;
using static TennesseHandHelper;

public partial class GameControllerInHandsScene : MonoBehaviour
{
    /// <summary>
    /// Drives a whole hand and must be started with StartCoroutine. Each phase is awaited with
    /// yield return StartCoroutine, so the next phase starts only after the previous one has
    /// finished. It ends either after showdown, with end-of-round data saved and handStop stats
    /// sent, or early by yield break once gameHandStopped is set.
    /// </summary>
    IEnumerator executeStartGameHand()
    {
        // Looks up the HelpController lazily. It may still be null afterwards, which is why every
        // later phase notification is guarded.
        if (helpController == null)
        {
            helpController = (HelpController)FindObjectOfType(typeof(HelpController));
        }                
        if (helpController != null)
        {
            helpController.gotHandScenePhase("MENOVER_DONE");
        }

        // Tutorial scenes skip the bot fold reset and the stats update. The stats coroutine is
        // started without waiting, so it runs alongside the hand.
        if (!isTutoriaScene)
        {
            GetComponent<BotsSpecialActionsController>().resetCanFold();
            StartCoroutine(StatsManager.updateStats(StatsManager.StatsUpdateType.handStart));
        }

        bool doubleBlindsUp = false;

        // Up to round five, UpdateBlinds gets true, round 0 and isSkillZGame; after that it gets
        // false, the real round number and false. For example, currentRound 6 takes the first
        // branch and 5 takes the second. Either way, doubleBlindsUp reports whether the blinds
        // doubled.
        if (GameControllerInHandsScene.RoundSavedDataContainer.currentRound > 5)
        {
            TennesseHandHelper.UpdateBlinds(false, GameControllerInHandsScene.RoundSavedDataContainer.currentRound, out doubleBlindsUp, false);

        }
        else
        {
            TennesseHandHelper.UpdateBlinds(true, 0, out doubleBlindsUp, isSkillZGame);
        }
        // When the blinds double, a bell plays and the dealer image is shown. Invoke hides it 6
        // seconds later by calling hideDoubleBlindsPanel by name, so renaming that method silently
        // breaks the hide.
        if (doubleBlindsUp)
        {
            soundController.playClip(soundController.bell, true, false, BBSoundController.CustomAudioNames.Bang);
            variousUIComponents.ImageDealerBoubleDoubleBlinds.SetActive(true);
            this.Invoke("hideDoubleBlindsPanel", 6f);
        }
        // The 3-second pause applies only to a freshly started hand; a hand being continued goes
        // straight on.
        if (!isContinuingTheHand)
        {
            yield return new WaitForSeconds(3f);
        }


        // Clears the welcome and table info texts. Either reference may be unassigned, so each one
        // is checked separately.
        if (variousUIComponents.TextWelcomeOnWelcome != null)
        {
            variousUIComponents.TextWelcomeOnWelcome.text = "";
        }
        if (variousUIComponents.TextInfoOnTable != null)
        {
            variousUIComponents.TextInfoOnTable.text = "";
        }


        if (isDailyChallenge)
        {
            BBCommonStaticFunctions.setStartedDailyChallenge();
        }
        // Started without waiting, so it runs in parallel with the rest of the setup.
        StartCoroutine(setLastPlayerBetValue(true, tennesseHandHelper.currentUnderGun, true, false, 0f, false));

        // Hides every player's table value image and clears the prize panel flag, so the new hand
        // can show that panel again.
        for (int i = 0; i < playerDataController.allPlayersPlayerDataList.Count; i++)
        {
            playerDataController.allPlayersPlayerDataList[i].ImageValOnTable.gameObject.SetActive(false);
            playerDataController.allPlayersPlayerDataList[i].alradyShowedPrizePanel = false;
        }

        // The amount needed to stay starts at the big blind, and no bet is recorded yet.
        // executeBettingForLaunchPhase later reads hasOnePlayerBetOnThisHandRound to decide
        // whether the fold button is offered.
        tennesseHandHelper.currentToStayOnTable = TennesseHandHelper.BigBlindBet;
        tennesseHandHelper.hasOnePlayerBetOnThisHandRound = false;

        // The dealer comes from the saved round data, so that data must be set before a hand
        // starts. The dealer seat is drawn in the UI and then used as the anchor for the last
        // player on the round.
        tennesseHandHelper.currentDealer = GameControllerInHandsScene.RoundSavedDataContainer.currentDealer;
        setPlayerDealerUI(tennesseHandHelper.currentDealer);
        tennesseHandHelper.setlastPlayerOnRound(tennesseHandHelper.currentDealer, false);


        // Logs the coins of the player entry at index 2 together with the stored PLAYER_COINS
        // total, formatted with group separators. The web log coroutine is not awaited.
        string valueToLog = "executeStartGameHand<>-<>coinsOnHand=" + playerDataController.allPlayersPlayerDataList[2].coinsCurrent + "-TotalCoins=" + PlayerPrefs.GetFloat("PLAYER_COINS").ToString("#,#");
        StartCoroutine(BBCommonStaticFunctions.logDataOnWebserver(valueToLog));
        if (helpController != null)
        {
            helpController.gotHandScenePhase("BLINDS");
        }

        UnityEngine.Debug.Log(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " execute Start Game Hand");
        UnityEngine.Debug.Log(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + ")----------------------------------------1--------------------------------------------------------=========================== executeStartGameHand =========================== BEFORE START");

        // The blind phase must finish before any cards are dealt.
        yield return StartCoroutine(executeBlindPhase());

        // The bot fold state is reset again after the blinds, outside tutorials.
        if (!isTutoriaScene)
        {
            GetComponent<BotsSpecialActionsController>().resetCanFold();
        }


        UnityEngine.Debug.Log(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " Blinds & Secret Done ready To Give Cards");

        updatePlayerUI(tennesseHandHelper.currentUnderGun, true);

        if (variousUIComponents.TextInfoOnTable != null)
        {
            variousUIComponents.TextInfoOnTable.text = "";
        }

        UnityEngine.Debug.Log("" + tennesseHandHelper.currentDealer + ") tennesseHandHelper.currentDealer------------------------------------2------------------------------------------------------------=========================== executeStartGameHand =========================== DONE executeBlindPhase");

  
        // Deals the first cards and waits for the dealing to finish before HOLE betting.
        yield return StartCoroutine(executeGiveFirstCards());

        UnityEngine.Debug.Log(isSkillZGame + ") isSkillZGame -------------------------------------3-----------------------------------------------------------=========================== executeStartGameHand =========================== DONE executeGiveFirstCards =========");
        // In a tutorial, the tagged controller is told by SendMessage and the hand then blocks
        // until goOnOnTutorial is true. Unlike the later pauses, this one does not clear the flag
        // first, so it passes at once if the flag is already true.
        if (isTutoriaScene)
        {
            GameObject.FindGameObjectWithTag("TutorialController").SendMessage("gotTutorialPhaseChange", "GivenFirstCards");
            TutorialControllerNew tuto = (TutorialControllerNew)FindObjectOfType(typeof(TutorialControllerNew));
            yield return new WaitUntil(() =>
            {
                return (tuto.goOnOnTutorial == true);
            });
        }
        if (helpController != null)
        {
            helpController.gotHandScenePhase("HOLE");
        }
        // The phase value is set before the label is refreshed, so the label shows the new phase
        // name.
        tennesseHandHelper.gameHandPhases = GameHandPhases.HOLE;
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.CurrentPhase, tennesseHandHelper.gameHandPhases.ToString());
        // The bot fold state is reset both before and after HOLE betting.
        GetComponent<BotsSpecialActionsController>().resetCanFold();
        yield return StartCoroutine(executeBettingForHolePhase());
        GetComponent<BotsSpecialActionsController>().resetCanFold();
        UnityEngine.Debug.Log("------------------------------------4-executeBettingForHolePhase-----------------------------------------------------------=========================== executeStartGameHand =========================== DONE executeBettingForHolePhase =========");
        if (helpController != null)
        {
            helpController.gotHandScenePhase("MENOVER_DONE");
        }
        // Both InGame and OutForCoinsEndingHand count as still in the hand. One of each gives 2,
        // so play continues; a single remaining player gives 1. In that case
        // executeCantPlayeGameHand runs on its own and this coroutine exits at the check below.
        if (playerDataController.allPlayersPlayerDataList.FindAll(item => item.playerStateOnTable == PlayerStateOnTable.InGame || item.playerStateOnTable == PlayerStateOnTable.OutForCoinsEndingHand).Count < 2)
        {
            StartCoroutine(executeCantPlayeGameHand());
            gameHandStopped = true;
        }
        UnityEngine.Debug.Log(gameHandStopped + ") < gameHandStopped ------------------------------------4------------------------------------------------------------=========================== executeStartGameHand =========================== DONE executeGiveFirstCards =========");
        if (gameHandStopped)
        {
            yield break;
        }
        // Re-anchors the end of the round on the dealer before the LAUNCH community cards are
        // dealt.
        tennesseHandHelper.setlastPlayerOnRound(tennesseHandHelper.currentDealer, false);
        tennesseHandHelper.gameHandPhases = GameHandPhases.LAUNCH;
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.CurrentPhase, tennesseHandHelper.gameHandPhases.ToString());
        updatePlayerUI(tennesseHandHelper.currentUnderGun, true);
        // The same community-card coroutine is used again for the TURN and RIVER deals.
        yield return StartCoroutine(executeGiveComunityCards());



        UnityEngine.Debug.Log("------------------------------------5--- *** LAUNCH *** ---------------------------------------------------------=========================== executeStartGameHand =========================== DONE executeGiveFirstCards =========");

        if (helpController != null)
        {
            helpController.gotHandScenePhase("LAUNCH");
        }
        // The later tutorial pauses clear goOnOnTutorial first, so each one blocks until the
        // tutorial raises the flag again.
        if (isTutoriaScene)
        {
            TutorialControllerNew tuto = (TutorialControllerNew)FindObjectOfType(typeof(TutorialControllerNew));
            tuto.goOnOnTutorial = false;
            GameObject.FindGameObjectWithTag("TutorialController").SendMessage("gotTutorialPhaseChange", "HolePhaseDone");
            yield return new WaitUntil(() =>
            {
                return (tuto.goOnOnTutorial == true);
            });
        }
        GetComponent<BotsSpecialActionsController>().resetCanFold();
        // Passing true makes this the opening call: it picks the first actor, sets the last player
        // and starts the checking pass.
        yield return StartCoroutine(executeBettingForLaunchPhase(true));

        // Same player-count check as after HOLE. Here the stop only takes effect after the
        // tutorial pause, at the gameHandStopped check.
        if (playerDataController.allPlayersPlayerDataList.FindAll(item => item.playerStateOnTable == PlayerStateOnTable.InGame || item.playerStateOnTable == PlayerStateOnTable.OutForCoinsEndingHand).Count < 2)
        {
            StartCoroutine(executeCantPlayeGameHand());
            gameHandStopped = true;
        }
        if (isTutoriaScene)
        {
            TutorialControllerNew tuto = (TutorialControllerNew)FindObjectOfType(typeof(TutorialControllerNew));
            tuto.goOnOnTutorial = false;
            GameObject.FindGameObjectWithTag("TutorialController").SendMessage("gotTutorialPhaseChange", "LaunchPhaseDone");
            yield return new WaitUntil(() =>
            {
                return (tuto.goOnOnTutorial == true);
            });
        }
        UnityEngine.Debug.Log("------------------------------------6--- *** LAUNCH DONE *** ---------------------------------------------------------=========================== executeStartGameHand =========================== DONE executeGiveFirstCards =========");
        if (helpController != null)
        {
            helpController.gotHandScenePhase("MENOVER_DONE");
        }
        if (gameHandStopped)
        {
            yield break;
        }
        // In BOAT, the helper deals the cards and GameHandBoatController on the same GameObject
        // runs the betting.
        tennesseHandHelper.gameHandPhases = GameHandPhases.BOAT;
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.CurrentPhase, tennesseHandHelper.gameHandPhases.ToString());
        updatePlayerUI(tennesseHandHelper.currentUnderGun, true);

        yield return StartCoroutine(tennesseHandHelper.executeGiveBoatCards());

        UnityEngine.Debug.Log("------------------------------------7--- *** BOAT *** ---------------------------------------------------------=========================== executeStartGameHand =========================== DONE executeGiveFirstCards =========");

        if (helpController != null)
        {
            helpController.gotHandScenePhase("BOAT");
        }
        if (isTutoriaScene)
        {
            TutorialControllerNew tuto = (TutorialControllerNew)FindObjectOfType(typeof(TutorialControllerNew));
            tuto.goOnOnTutorial = false;
            GameObject.FindGameObjectWithTag("TutorialController").SendMessage("gotTutorialPhaseChange", "BoatCardsDone");
            yield return new WaitUntil(() =>
            {
                return (tuto.goOnOnTutorial == true);
            });
        }
        // Checked again before BOAT betting, so a stop set during the deal or the tutorial pause
        // skips that betting.
        if (gameHandStopped)
        {
            yield break;
        }
        GetComponent<BotsSpecialActionsController>().resetCanFold();
        yield return StartCoroutine(GetComponent<GameHandBoatController>().executeBettingForBoatPhase());

        if (playerDataController.allPlayersPlayerDataList.FindAll(item => item.playerStateOnTable == PlayerStateOnTable.InGame || item.playerStateOnTable == PlayerStateOnTable.OutForCoinsEndingHand).Count < 2)
        {
            StartCoroutine(executeCantPlayeGameHand());
            gameHandStopped = true;
        }
        if (isTutoriaScene)
        {
            TutorialControllerNew tuto = (TutorialControllerNew)FindObjectOfType(typeof(TutorialControllerNew));
            tuto.goOnOnTutorial = false;
            GameObject.FindGameObjectWithTag("TutorialController").SendMessage("gotTutorialPhaseChange", "BoatPhaseDone");
            yield return new WaitUntil(() =>
            {
                return (tuto.goOnOnTutorial == true);
            });
        }
        UnityEngine.Debug.Log("------------------------------------8--- *** BOAT DONE *** ---------------------------------------------------------=========================== executeStartGameHand =========================== DONE executeGiveFirstCards =========");
        if (helpController != null)
        {
            helpController.gotHandScenePhase("MENOVER");
        }
        if (gameHandStopped)
        {
            yield break;
        }
        // MEN_OVERBOARD is followed by no player-count check. Only gameHandStopped, set elsewhere,
        // can end the hand right after it.
        tennesseHandHelper.gameHandPhases = GameHandPhases.MEN_OVERBOARD;
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.CurrentPhase, tennesseHandHelper.gameHandPhases.ToString());
        updatePlayerUI(tennesseHandHelper.currentUnderGun, true);
        GetComponent<BotsSpecialActionsController>().resetCanFold();
        yield return StartCoroutine(GetComponent<GameHandMenOverBoard>().executeMenOverBoatPhase());
        if (gameHandStopped)
        {
            yield break;
        }

        UnityEngine.Debug.Log("------------------------------------9--- *** MEN OVERBOARD DONE *** ---------------------------------------------------------=========================== executeStartGameHand =========================== DONE executeGiveFirstCards =========");

        if (helpController != null)
        {
            helpController.gotHandScenePhase("MENOVER_DONE");
        }
        if (isTutoriaScene)
        {
            TutorialControllerNew tuto = (TutorialControllerNew)FindObjectOfType(typeof(TutorialControllerNew));
            tuto.goOnOnTutorial = false;
            GameObject.FindGameObjectWithTag("TutorialController").SendMessage("gotTutorialPhaseChange", "MenOverBoardPhaseDone");
            yield return new WaitUntil(() =>
            {
                return (tuto.goOnOnTutorial == true);
            });
        }
        // TURN deals through executeGiveComunityCards and then waits before betting begins.
        tennesseHandHelper.gameHandPhases = GameHandPhases.TURN;


        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.CurrentPhase, tennesseHandHelper.gameHandPhases.ToString());
        updatePlayerUI(tennesseHandHelper.currentUnderGun, true);
        yield return StartCoroutine(executeGiveComunityCards());

        // In super speed-up mode, the pause after dealing shrinks from 2 seconds to 0.1 seconds;
        // the same rule applies after the river deal and before showdown.
        if (speedUpHandData.isSuperSpeedUp)
        {
            yield return new WaitForSeconds(0.1f);
        }
        else
        {
            yield return new WaitForSeconds(2f);
        }


        if (helpController != null)
        {
            helpController.gotHandScenePhase("TURN");
        }
        yield return StartCoroutine(GetComponent<GameHandTurnController>().executeBettingForTurnPhase());

        if (playerDataController.allPlayersPlayerDataList.FindAll(item => item.playerStateOnTable == PlayerStateOnTable.InGame || item.playerStateOnTable == PlayerStateOnTable.OutForCoinsEndingHand).Count < 2)
        {
            StartCoroutine(executeCantPlayeGameHand());
            gameHandStopped = true;
        }
        UnityEngine.Debug.Log("------------------------------------10--- *** TURN DONE *** ---------------------------------------------------------=========================== executeStartGameHand =========================== DONE executeGiveFirstCards =========");
        if (helpController != null)
        {
            helpController.gotHandScenePhase("MENOVER_DONE");
        }
        if (isTutoriaScene)
        {
            TutorialControllerNew tuto = (TutorialControllerNew)FindObjectOfType(typeof(TutorialControllerNew));
            tuto.goOnOnTutorial = false;
            GameObject.FindGameObjectWithTag("TutorialController").SendMessage("gotTutorialPhaseChange", "TurnPhaseDone");
            yield return new WaitUntil(() =>
            {
                return (tuto.goOnOnTutorial == true);
            });
        }
        if (gameHandStopped)
        {
            yield break;
        }
        // RIVER follows the same pattern as TURN: set the phase, refresh the UI, deal, pause, then
        // bet.
        tennesseHandHelper.gameHandPhases = GameHandPhases.RIVER;
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.CurrentPhase, tennesseHandHelper.gameHandPhases.ToString());
        updatePlayerUI(tennesseHandHelper.currentUnderGun, true);
        yield return StartCoroutine(executeGiveComunityCards());

        GetComponent<BotsSpecialActionsController>().resetCanFold();
        if (speedUpHandData.isSuperSpeedUp)
        {
            yield return new WaitForSeconds(0.1f);
        }
        else
        {
            yield return new WaitForSeconds(2f);
        }
        if (helpController != null)
        {
            helpController.gotHandScenePhase("RIVER");
        }
        yield return StartCoroutine(GetComponent<GameHandRiverController>().executeBettingForRiverPhase());

        if (playerDataController.allPlayersPlayerDataList.FindAll(item => item.playerStateOnTable == PlayerStateOnTable.InGame || item.playerStateOnTable == PlayerStateOnTable.OutForCoinsEndingHand).Count < 2)
        {
            StartCoroutine(executeCantPlayeGameHand());
            gameHandStopped = true;
        }
        UnityEngine.Debug.Log("------------------------------------11--- *** RIVER DONE *** ---------------------------------------------------------=========================== executeStartGameHand =========================== DONE executeGiveFirstCards =========");
        if (helpController != null)
        {
            helpController.gotHandScenePhase("MENOVER_DONE");
        }
        if (gameHandStopped)
        {
            yield break;
        }
        // A short pause before showdown, again shortened in super speed-up mode.
        if (speedUpHandData.isSuperSpeedUp)
        {
            yield return new WaitForSeconds(0.1f);
        }
        else
        {
            yield return new WaitForSeconds(2f);
        }
        // The phase switches to SHOWDOWN before the tutorial pause, so the label already shows it
        // while the tutorial waits.
        tennesseHandHelper.gameHandPhases = GameHandPhases.SHOWDOWN;
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.CurrentPhase, tennesseHandHelper.gameHandPhases.ToString());
        updatePlayerUI(tennesseHandHelper.currentUnderGun, true);

        if (isTutoriaScene)
        {
            TutorialControllerNew tuto = (TutorialControllerNew)FindObjectOfType(typeof(TutorialControllerNew));
            tuto.goOnOnTutorial = false;
            GameObject.FindGameObjectWithTag("TutorialController").SendMessage("gotTutorialPhaseChange", "RiverPhaseDone");
            yield return new WaitUntil(() =>
            {
                return (tuto.goOnOnTutorial == true);
            });
        }
        if (helpController != null)
        {
            helpController.gotHandScenePhase("SHOWDOWN");
        }
        // Showdown is awaited, and no player-count check follows it.
        yield return StartCoroutine(GetComponent<GameHandShowDown>().executeShowDownPhase());
        UnityEngine.Debug.Log("------------------------------------12--- *** SHOW DOWN DONE *** ---------------------------------------------------------=========================== executeStartGameHand =========================== DONE executeGiveFirstCards =========");
        if (isTutoriaScene)
        {
            TutorialControllerNew tuto = (TutorialControllerNew)FindObjectOfType(typeof(TutorialControllerNew));
            tuto.goOnOnTutorial = false;
            GameObject.FindGameObjectWithTag("TutorialController").SendMessage("gotTutorialPhaseChange", "ShowDownPhaseDone");
            yield return new WaitUntil(() =>
            {
                return (tuto.goOnOnTutorial == true);
            });
        }
        // The end-of-round data is tagged with the caller name, and handStop stats are sent. Both
        // happen only on reaching the end, so every early yield break skips them.
        saveEndRoundData("executeStartGameHand");
        StartCoroutine(StatsManager.updateStats(StatsManager.StatsUpdateType.handStop));


    }

    /// <summary>
    /// Makes no choice by itself: it only suspends until gotResponseFromPlayer becomes false, which
    /// must be done elsewhere.
    /// </summary>
    IEnumerator executeChoiceForSecretOrOpenHand()
    {
        yield return new WaitUntil(() =>
        {
            return (gotResponseFromPlayer == false);
        });
    }


    /// <summary>
    /// Runs one player's LAUNCH turn, then calls itself for the next turn until betting closes.
    /// True marks the opening call that sets up the round; false marks a follow-up turn. Each
    /// recursive call is nested inside its caller, so the first call finishes only once the whole
    /// round is over.
    /// </summary>
    IEnumerator executeBettingForLaunchPhase(bool updateMainSettings)
    {

        bool isCurrentPlayerHuman = false;
        if (updateMainSettings)
        {
            tennesseHandHelper.currentActionRequestType = ActionRequestType.Bet;
            tennesseHandHelper.gameHandPhases = GameHandPhases.LAUNCH;
            // The _posOnTable of the player flagged isTheFirstPlayerOnRound is used directly as a
            // list index. This requires such a player to exist and positions to match list order.
            int lastPosOnRound = playerDataController.allPlayersPlayerDataList.Find(item => item.isTheFirstPlayerOnRound)._posOnTable;
            if (playerDataController.allPlayersPlayerDataList[lastPosOnRound].playerStateOnTable == PlayerStateOnTable.InGame)
            {
                tennesseHandHelper.currentUnderGun = lastPosOnRound;
            }
            else
            {
                // If the first player is no longer InGame, the helper picks the next seat. A
                // result of -100 means nobody else is in the game, so the hand-end coroutine runs
                // and no betting happens.
                tennesseHandHelper.currentUnderGun = tennesseHandHelper.getCurrentUnderGunAfterHandPhase(lastPosOnRound);
                if (tennesseHandHelper.currentUnderGun == -100)
                {
                    yield return StartCoroutine(gotHandEndsForNoOthersInGamePlayerOnTable());
                    yield break;
                }
            }


            // A result of -1 from setlastPlayerOnRound ends this coroutine without any betting.
            if (tennesseHandHelper.setlastPlayerOnRound(tennesseHandHelper.currentUnderGun, false) == -1)
            {
                yield break;
            }

            setCleanUpForNextHandPhase();

            UnityEngine.Debug.Log(tennesseHandHelper.currentUnderGun + " : "+ playerDataController.allPlayersPlayerDataList.Find(item => item.isTheFirstPlayerOnRound)._posOnTable + " : " + playerDataController.allPlayersPlayerDataList.Find(item => item.isTheLastPlayerOnRound)._posOnTable);
            // isCheckingRound marks the first pass around the table and stays true until a raise
            // arrives.
            isCheckingRound = true;
        }
        else
        {
            // Follow-up calls take the acting seat from getFirstActivePlayer rather than from the
            // opening seat.
            tennesseHandHelper.currentUnderGun = tennesseHandHelper.getFirstActivePlayer();
        }

        isCurrentPlayerHuman = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman;
        UnityEngine.Debug.Log(tennesseHandHelper.currentToStayOnTable + ")< stay (" + tennesseHandHelper.currentUnderGun + ")####=========================== executeBettingForLaunchPhase ===========================#### isHuman : " + isCurrentPlayerHuman);

        float minRaiseValue = 0f;

        playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextCoinsCurrentCurrentToStayValue.text = tennesseHandHelper.currentToStayOnTable.ToString();
        float currentPlayerAlreadyBetted = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].coinsCurrentBettedLastPhase;
        // The amount still owed to stay in. For example, with a stay of 200 and 50 already bet
        // this phase, it is 150; a player who has already matched owes 0.
        float toSeeValue = (tennesseHandHelper.currentToStayOnTable - currentPlayerAlreadyBetted);
        float toBetRaiseValue = 0f;
        int currentPlayerRaiseCounter = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentRaiseOnHandRound;
        // The local variable shares its name with the method, so this. is needed to call the
        // method.
        bool canRaise = this.canRaise(tennesseHandHelper.currentUnderGun);
        int lastPos = playerDataController.allPlayersPlayerDataList.Find(item => item.isTheLastPlayerOnRound)._posOnTable;
        bool isLastPos = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isTheLastPlayerOnRound;
        string playerName = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun]._name;
        UnityEngine.Debug.Log(tennesseHandHelper.currentUnderGun + ")))))))>>>>>>>> executeBettingForLaunchPhase currentPlayerAlreadyBetted : " + currentPlayerAlreadyBetted + "\n toSeeValue : " + toSeeValue + "\n toBetRaiseValue : NA\n currentPlayerRaiseCounter : " + currentPlayerRaiseCounter + "\n canRaise : " + canRaise + "\n isTheLastOnRound : " + isLastPos + "\n the last Player : " + lastPos + "\n currentToStayOnTable : " + tennesseHandHelper.currentToStayOnTable + "\n buttonPressedWhenWaitingForBet : " + buttonPressedWhenWaitingForBet);

        updatePlayerUI(tennesseHandHelper.currentUnderGun, false);

        bool hasFoldButtonOnThisPhase = false;
        // Fold is offered only while nobody has bet yet in this hand round.
        if (!tennesseHandHelper.hasOnePlayerBetOnThisHandRound)
        {
            hasFoldButtonOnThisPhase = true;
        }
        // The panel is shown in see/bet/fold layout with zero amounts; the real values go to
        // executeCommonJobForPhases below.
        setPanelMakeNormalBets(false, false, ButtonsOnNormalBettingMode.see_bet_fold, 0f, 0f, currentPlayerAlreadyBetted, playerName);
        // Both response flags are cleared before the job starts, so the wait below cannot see a
        // true value left over from the previous turn.
        tennesseHandHelper.responseFromJobDone = false;

        tennesseHandHelper.responseFromJobHasRaise = false;
        // The raise cap for this phase comes from gamesTypeModeData.maxRaiseNumberOn_LOUNCH.
        yield return StartCoroutine(tennesseHandHelper.executeCommonJobForPhases(GameHandPhases.LAUNCH, canRaise, isCurrentPlayerHuman,
            toBetRaiseValue, toSeeValue, playerName, currentPlayerAlreadyBetted, minRaiseValue, hasFoldButtonOnThisPhase, gamesTypeModeData.maxRaiseNumberOn_LOUNCH));
        // Waits on responseFromJobDone as well as on the job coroutine, so the turn ends only once
        // that flag is raised.
        yield return new WaitUntil(() =>
        {
            return tennesseHandHelper.responseFromJobDone == true;
        });
        // A raise during the checking pass switches to matching mode for this turn and every later
        // one.
        if (isCheckingRound && tennesseHandHelper.responseFromJobHasRaise)
        {
            isCheckingRound = false;
        }
        // During the checking pass, each player takes one more turn until the player flagged last
        // on the round has acted.
        if (isCheckingRound)
        {
            if (!isLastPos)
            {
                yield return StartCoroutine(executeBettingForLaunchPhase(false));
            }
        }
        else
        {
            // The maximum is taken over every listed player whatever their state, but only InGame
            // players are compared with it. For example, InGame bets of 100, 100 and 60 against a
            // maximum of 100 trigger another turn; if all three are 100, the round ends.
            float maxValue = playerDataController.allPlayersPlayerDataList.Max(item => item.coinsCurrentBettedLastPhase);
            bool everyOneOnSame = true;
            for (int i = 0; i < playerDataController.allPlayersPlayerDataList.Count; i++)
            {
                if (playerDataController.allPlayersPlayerDataList[i].playerStateOnTable == PlayerStateOnTable.InGame)
                {
                    if (playerDataController.allPlayersPlayerDataList[i].coinsCurrentBettedLastPhase != maxValue)
                    {
                        everyOneOnSame = false;
                        break;
                    }
                }
            }
            if (!everyOneOnSame)
            {
                yield return StartCoroutine(executeBettingForLaunchPhase(false));
            }
        }



    }
}
