/*
 * Runs the HOLE betting round as a coroutine that handles one player per call. It works out what
 * the current player owes, shows the betting panel, and takes either a human button press (real or
 * simulated) or a bot decision. Payment goes through tennesseHandHelper.executeBet, and the
 * table's to-stay amount and labels are updated afterwards. After each action it compares the bets
 * of players still InGame and calls itself again until they match, or stops the hand when fewer
 * than two players can continue. Two further helpers animate a discarded card into a player's
 * discard slot and show or hide the discard buttons according to the hand type.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GallaDex.CardsUtility;
using static GallaDex.CardsUtility.DataContainerScriptable;

public partial class GameControllerInHandsScene : MonoBehaviour
{
    /// <summary>
    /// Coroutine that runs a single turn of HOLE betting and then re-enters itself until every
    /// InGame player has put in the same amount this phase. A caller that yields on it resumes only
    /// after the whole chain of nested turns finishes, or after the hand ends early through a fold
    /// or the too-few-players check.
    /// </summary>
    IEnumerator executeBettingForHolePhase(bool updateMainSettings = true)
    {

        bool isHuman = false;

        // The recursive call at the end passes false, so the phase and request type are set once
        // per round. On every later turn only currentUnderGun is refreshed from
        // getFirstActivePlayer.
        if (updateMainSettings)
        {
            tennesseHandHelper.currentActionRequestType = TennesseHandHelper.ActionRequestType.Bet;
            tennesseHandHelper.gameHandPhases = TennesseHandHelper.GameHandPhases.HOLE;
            tennesseHandHelper.currentUnderGun = tennesseHandHelper.getFirstActivePlayer();
        }
        else
        {
            tennesseHandHelper.currentUnderGun = tennesseHandHelper.getFirstActivePlayer();
        }
        // currentUnderGun is used directly as an index into allPlayersPlayerDataList, so it must
        // be a valid list position. The same index addresses the acting player everywhere below.
        isHuman = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman;

        Debug.Log(tennesseHandHelper.currentToStayOnTable + ")< stay (" + tennesseHandHelper.currentUnderGun + ")####=========================== executeBettingForHolePhase ===========================#### isHuman : "+ isHuman);

        float currentRaise = 0;

        // Shows the table's current to-stay amount on the acting player's coin label before any
        // decision is made.
        playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextCoinsCurrentCurrentToStayValue.text = tennesseHandHelper.currentToStayOnTable.ToString();

        float currentPlayerAlreadyBetted = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].coinsCurrentBettedLastPhase;
        // Amount still owed to stay in. For example, a to-stay of 40 with 20 already put in this
        // phase gives 20; a player who already matches owes 0.
        float toSeeValue = tennesseHandHelper.currentToStayOnTable - currentPlayerAlreadyBetted;
        // Cost of a default bet or raise of one big blind on top of the to-stay. With to-stay 40,
        // already 20 and a big blind of 20, this gives 40. The human RAISE path and the bot raise
        // paths overwrite it with a percentage-based amount.
        float toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + TennesseHandHelper.BigBlindBet) - currentPlayerAlreadyBetted;
        int currentPlayerRaiseCounter = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentRaiseOnHandRound;
        // The this. prefix calls the canRaise method rather than the local variable of the same
        // name being declared.
        bool canRaise = this.canRaise(tennesseHandHelper.currentUnderGun); 
        int whoIsTheLastToActionInThisPhase = playerDataController.allPlayersPlayerDataList.Find(item => item.isTheLastPlayerOnRound)._posOnTable;
        bool isTheLastOnRound = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isTheLastPlayerOnRound;
        string playerName = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun]._name;
        Debug.Log (tennesseHandHelper.currentUnderGun+")))))))>>>>>>>> executeBettingForHolePhase currentPlayerAlreadyBetted : " + currentPlayerAlreadyBetted + " toSeeValue : " + toSeeValue + " toBetRaiseValue : " + toBetRaiseValue + " currentPlayerRaiseCounter : " + currentPlayerRaiseCounter + " canRaise : "+canRaise+" isTheLastOnRound : "+isTheLastOnRound+" the last Player : "+ whoIsTheLastToActionInThisPhase +" currentToStayOnTable : "+ tennesseHandHelper.currentToStayOnTable + " buttonPressedWhenWaitingForBet : "+ buttonPressedWhenWaitingForBet);

        updatePlayerUI(tennesseHandHelper.currentUnderGun, false);
        bool checkPlayerCapability = false;
        

        // When nobody has bet yet this round, the bot AI is asked with checkPlayerCapability set
        // to true.
        if (!tennesseHandHelper.hasOnePlayerBetOnThisHandRound)
        {
            checkPlayerCapability = true;
        }

        Debug.Log(tennesseHandHelper.currentUnderGun + "Got Response From HUMAN buttonPressedWhenWaitingForBet : "+ buttonPressedWhenWaitingForBet);
        
        // Hides the panel with zero amounts first; for a human it is reopened below with this
        // turn's mode and values.
        setPanelMakeNormalBets(false, false,
            TennesseHandHelper.ButtonsOnNormalBettingMode.see_bet_fold, 0, 0, currentPlayerAlreadyBetted, playerName);

        if (isHuman)
        {

            // Panel mode: once someone has bet, the choice is see/raise/fold, or only see/fold
            // when raising is not allowed; before any bet it is see/bet/fold.
            if (tennesseHandHelper.hasOnePlayerBetOnThisHandRound)
            {
                if (canRaise)
                {

                    setPanelMakeNormalBets(true, isHuman,
                       TennesseHandHelper.ButtonsOnNormalBettingMode.see_raise_fold, toSeeValue, toBetRaiseValue, currentPlayerAlreadyBetted, playerName);
                }
                else
                {
                    setPanelMakeNormalBets(true, isHuman, TennesseHandHelper.ButtonsOnNormalBettingMode.see_fold, toSeeValue, 0, currentPlayerAlreadyBetted, playerName);
                }
            }
            else
            {
                setPanelMakeNormalBets(true, isHuman,
                   TennesseHandHelper.ButtonsOnNormalBettingMode.see_bet_fold, toSeeValue, toBetRaiseValue, currentPlayerAlreadyBetted, playerName);

            }

            // Cleared before waiting so that a true value left over from an earlier turn cannot
            // let the WaitUntil below pass immediately.
            gotResponseFromPlayer = false;

            // Automated human turns act after one second by building a throwaway GameObject whose
            // name matches a button. They pass it to gotButtonClick as if that button had been
            // pressed, then destroy it.
            if (automateHumanPlayerBet)
            {

                // In the tutorial scene the automated choice is always SEE.
                if (isTutoriaScene)
                {
                    yield return new WaitForSeconds(1);
                    GameObject g = new GameObject("ButtonPopUpMakeNormalBetSEE");

                    gotButtonClick(g);

                    Destroy(g);

                }
                else if (bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.GetComponent<Button>().interactable)
                {
                    // Reached when the RAISE_20 button is interactable, so a raise is allowed and
                    // a random button name may be chosen.
                    yield return new WaitForSeconds(1);
                    GameObject g = null;
                    // Integer Random.Range excludes its upper bound, so this yields 0 to 3.
                    int randomBetButton = UnityEngine.Random.Range(0, 4);
                    switch (randomBetButton)
                    {
                        case 0:
                            g = new GameObject("ButtonPopUpMakeNormalBetSEE");
                            break;
                        case 1:
                            g = new GameObject("ButtonPopUpMakeNormalBetRAISE_20");
                            break;
                        case 2:
                            g = new GameObject("ButtonPopUpMakeNormalBetRAISE_40");
                            break;
                        case 3:
                            g = new GameObject("ButtonPopUpMakeNormalBetRAISE_60");
                            break;
                        case 4:
                            g = new GameObject("ButtonPopUpMakeNormalBetRAISE_100");
                            break;
                    }
                   
                    gotButtonClick(g);

                    Destroy(g);

                }
                else
                {
                    // When raising is not available, the automated choice falls back to SEE.
                    yield return new WaitForSeconds(1);
                    GameObject g = null;
                    g = new GameObject("ButtonPopUpMakeNormalBetSEE");
                    gotButtonClick(g);
                    Destroy(g);

                }
            }
            // Suspends the turn until gotResponseFromPlayer becomes true, whether from a real
            // click or the simulated one above.
            yield return new WaitUntil(() => gotResponseFromPlayer == true);

            // Raise buttons carry their size in their name after an underscore. The amount is
            // resolved here, and buttonPressedWhenWaitingForBet is then normalised to plain RAISE
            // so that the switch below can match it.
            if (buttonPressedWhenWaitingForBet.Contains("RAISE"))
            {
                // For example, "ButtonPopUpMakeNormalBetRAISE_40" splits into the prefix and "40",
                // so raiseSplit[1] is "40".
                string[] raiseSplit = buttonPressedWhenWaitingForBet.Split('_');
                switch (raiseSplit[1])
                {
                    case "20":
                        // The payment is the to-stay plus the percentage raise, minus what this
                        // player has already put in. currentRaise keeps only the raise part, which
                        // is added to the table's to-stay later.
                        toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._20)) - currentPlayerAlreadyBetted;
                        currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._20);
                        break;
                    case "40":
                        toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._40)) - currentPlayerAlreadyBetted;
                        currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._40);
                        break;
                    case "60":
                        toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._60)) - currentPlayerAlreadyBetted;
                        currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._60);
                        break;
                    case "80":
                        toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._80)) - currentPlayerAlreadyBetted;
                        currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._80);
                        break;
                    case "100":
                        toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._100)) - currentPlayerAlreadyBetted;
                        currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._100);
                        break;
                }
                Debug.Log("============================================ buttonPressedWhenWaitingForBet : " + buttonPressedWhenWaitingForBet +" raiseSplit[1] : "+ raiseSplit[1]);
                Debug.Log("============================================ buttonPressedWhenWaitingForBet : " + buttonPressedWhenWaitingForBet);
                // Overwritten so that the switch below has a single RAISE case whatever the raise
                // size was.
                buttonPressedWhenWaitingForBet = "RAISE";
                Debug.Log("============================================ buttonPressedWhenWaitingForBet : " + buttonPressedWhenWaitingForBet);

            }

            Debug.Log(tennesseHandHelper.currentUnderGun + "Got Response From HUMAN buttonPressedWhenWaitingForBet : " + buttonPressedWhenWaitingForBet);
            // The panel is closed as soon as the response is known, before payment and animation
            // run.
            setPanelMakeNormalBets(false, false, TennesseHandHelper.ButtonsOnNormalBettingMode.see_bet_fold, 0, 0, currentPlayerAlreadyBetted, playerName);
            switch (buttonPressedWhenWaitingForBet)
            {
                // A fold that leaves no other players in the game starts the end-of-hand coroutine
                // and stops this chain with yield break, skipping the bet-matching check at the
                // bottom.
                case "FOLD":
                    soundController.playClip(soundController.Disappeared, true, true, BBSoundController.CustomAudioNames.HumanFold);


                    if (setPlayerHasFoldNoOthersInGamePlayers(tennesseHandHelper.currentUnderGun))
                    {
                       StartCoroutine(gotHandEndsForNoOthersInGamePlayerOnTable());
                        yield break;
                    }
                    setHandActionTextComponent(tennesseHandHelper.currentUnderGun, TennesseHandHelper.PlayersLastAction.Fold);
                    break;
                case "RAISE":
                    soundController.playClip(soundController.Disappeared, true, true, BBSoundController.CustomAudioNames.HumanRaise);
                    // Pays the raise first, then lifts the table's to-stay by the raise alone. For
                    // example, to-stay 40, already 20 and a raise of 8 gives a payment of 28 and a
                    // new to-stay of 48, matching this player's total.
                    yield return StartCoroutine(tennesseHandHelper.executeBet(tennesseHandHelper.currentUnderGun, toBetRaiseValue));
                    tennesseHandHelper.currentToStayOnTable += currentRaise;
                    setHandActionTextComponent(tennesseHandHelper.currentUnderGun, TennesseHandHelper.PlayersLastAction.Raise);
                    playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextCoinsLastBetDebug.text = toBetRaiseValue.ToString();
                    // Counts the raise against this player's per-round raise limit, which is
                    // displayed after the switch.
                    playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentRaiseOnHandRound++;
                    
                    setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.OnTableToStayValue, BBChipController.getCashValueFromFloatStatic(tennesseHandHelper.currentToStayOnTable));

                    break;

                case "BET":
                    // An opening bet pays the default toBetRaiseValue computed above and then
                    // raises the to-stay by exactly one big blind.
                    tennesseHandHelper.currentLastBetValue = toBetRaiseValue;
                    yield return StartCoroutine(tennesseHandHelper.executeBet(tennesseHandHelper.currentUnderGun, toBetRaiseValue));
                    currentRaise = TennesseHandHelper.BigBlindBet;
                    tennesseHandHelper.currentToStayOnTable += currentRaise;
                    setHandActionTextComponent(tennesseHandHelper.currentUnderGun, TennesseHandHelper.PlayersLastAction.BetAsRaise);
                    playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextCoinsLastBetDebug.text = toBetRaiseValue.ToString();

                    break;
                case "SEE":
                    // SEE pays whatever is owed, which may be 0 when the player already matches
                    // the to-stay.
                    yield return StartCoroutine(tennesseHandHelper.executeBet(tennesseHandHelper.currentUnderGun, toSeeValue));

                    // An owed amount below 1 means nothing was paid, so the action is reported to
                    // BotsSpecialActionsController as a human check.
                    if (toSeeValue < 1)
                    {
                        GetComponent<BotsSpecialActionsController>().setHumanCheck();
                    }

                    setHandActionTextComponent(tennesseHandHelper.currentUnderGun, TennesseHandHelper.PlayersLastAction.Bet);
                    playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextCoinsLastBetDebug.text = toSeeValue.ToString();

                    break;
            }
            // Shows this player's raise count against the HOLE maximum from gamesTypeModeData, as
            // a label such as " 1 Of 3".
            playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextRaiseCounterDebug.text = " " + playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentRaiseOnHandRound.ToString() + " Of " + gamesTypeModeData.maxRaiseNumberOn_HOLE;
            // Pause between turns before the bet-matching check and the next player.
            yield return new WaitForSeconds(SecsBetweenSelection);
        }
        else
        {



            // The bot's raw decision, which the checks below may change before it is acted on.
            LocalBotsAIHelper.BetResponseValues toBetAction = botsAIHelper.executeGetHowToBet(checkPlayerCapability);
            Debug.Log(tennesseHandHelper.currentUnderGun + ")>>>>>>>> toBetAction : " + toBetAction + " toSeeValue : " + toSeeValue + " toBetRaiseValue  : " + toBetRaiseValue);

            // For bots the panel is opened with isHuman false, so it shows the bot's options and
            // amounts without taking a human turn.
            if (tennesseHandHelper.hasOnePlayerBetOnThisHandRound)
            {
                if (canRaise)
                {

                    setPanelMakeNormalBets(true, isHuman,
                       TennesseHandHelper.ButtonsOnNormalBettingMode.see_raise_fold, toSeeValue, toBetRaiseValue, currentPlayerAlreadyBetted, playerName);
                }
                else
                {
                    setPanelMakeNormalBets(true, false, TennesseHandHelper.ButtonsOnNormalBettingMode.see_fold, toSeeValue, 0, currentPlayerAlreadyBetted, playerName);
                }
            }
            else
            {
                setPanelMakeNormalBets(true, isHuman,
                   TennesseHandHelper.ButtonsOnNormalBettingMode.see_bet_fold, toSeeValue, toBetRaiseValue, currentPlayerAlreadyBetted, playerName);

            }


            // With no bet yet this round, a Raise becomes an opening BetRaise. This runs before
            // the canRaise check, so such a Raise becomes BetRaise even when raising is not
            // allowed.
            if (!tennesseHandHelper.hasOnePlayerBetOnThisHandRound && toBetAction == LocalBotsAIHelper.BetResponseValues.Raise)
            {
                toBetAction = LocalBotsAIHelper.BetResponseValues.BetRaise;
            }
            // A Raise that is not allowed drops to Bet, which pays only the owed amount.
            if (!canRaise && toBetAction == LocalBotsAIHelper.BetResponseValues.Raise)
            {
                toBetAction = LocalBotsAIHelper.BetResponseValues.Bet;
            }

            // In the tutorial scene bots never fold.
            if (isTutoriaScene)
            {
                if (toBetAction == LocalBotsAIHelper.BetResponseValues.Fold)
                    toBetAction = LocalBotsAIHelper.BetResponseValues.Bet;
            }

            LocalBotsAIHelper.BetResponseRaisePercentage getRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._100;
            // A fold is also turned into Bet under super speed-up, or when
            // BotsSpecialActionsController refuses the fold through canFold.
            if (toBetAction == LocalBotsAIHelper.BetResponseValues.Fold)
            {
                if (speedUpHandData.isSuperSpeedUp)
                {
                    toBetAction = LocalBotsAIHelper.BetResponseValues.Bet;
                }
                else if (!GetComponent<BotsSpecialActionsController>().canFold())
                {
                    toBetAction = LocalBotsAIHelper.BetResponseValues.Bet;
                }
            }
            switch (toBetAction)
            {
                case LocalBotsAIHelper.BetResponseValues.BetRaise:
                    // Opening bet-raise: the bot's raise percentage sets both the payment and the
                    // raise added to the to-stay.
                    getRaisePercentage = botsAIHelper.getRaisePercentage();

                    // A zero percentage is replaced by a random one; integer Random.Range(0, 3)
                    // gives 0 to 2, which maps to 20, 40 or 80.
                    if (getRaisePercentage == LocalBotsAIHelper.BetResponseRaisePercentage._0)
                    {
                        int randomRaisePercentage = UnityEngine.Random.Range(0, 3);
                        switch (randomRaisePercentage)
                        {
                            case 0:
                                getRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._20;
                                break;
                            case 1:
                                getRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._40;
                                break;
                            case 2:
                                getRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._80;
                                break;
                            case 3:
                                getRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._100;
                                break;

                        }

                    }
                    // Same formula as the human raise: payment is to-stay plus the raise, minus
                    // what is already in; currentRaise is the raise alone.
                    switch (getRaisePercentage)
                    {
                        case LocalBotsAIHelper.BetResponseRaisePercentage._20:
                            toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._20)) - currentPlayerAlreadyBetted;
                            currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._20);
                            break;
                        case LocalBotsAIHelper.BetResponseRaisePercentage._40:
                            toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._40)) - currentPlayerAlreadyBetted;
                            currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._40);
                            break;
                        case LocalBotsAIHelper.BetResponseRaisePercentage._60:
                            toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._60)) - currentPlayerAlreadyBetted;
                            currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._60);
                            break;
                        case LocalBotsAIHelper.BetResponseRaisePercentage._80:
                            toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._80)) - currentPlayerAlreadyBetted;
                            currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._80);
                            break;
                        case LocalBotsAIHelper.BetResponseRaisePercentage._100:
                            toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._100)) - currentPlayerAlreadyBetted;
                            currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._100);
                            break;
                    }

                    // Marks that a bet now exists, so later players in this round get
                    // see/raise/fold choices.
                    tennesseHandHelper.hasOnePlayerBetOnThisHandRound = true;
                    gotResponseFromPlayer = false;
                            // Starts the bot's bet presentation and waits for
                            // gotResponseFromPlayer, which was cleared just before, to become true
                            // before money is moved.
                            StartCoroutine(botsAIHelper.executeGameHandBet(LocalBotsAIHelper.BetResponseValues.Raise, false));
                     yield return new WaitUntil(() => gotResponseFromPlayer == true);
                    Debug.Log(tennesseHandHelper.currentUnderGun + ")==========================gotResponseFromPlayer============================ toBetAction : "+ toBetAction);

                    tennesseHandHelper.currentLastBetValue = toBetRaiseValue;
                    yield return StartCoroutine(tennesseHandHelper.executeBet(tennesseHandHelper.currentUnderGun, toBetRaiseValue));
                    tennesseHandHelper.currentToStayOnTable += currentRaise;
                     setHandActionTextComponent(tennesseHandHelper.currentUnderGun, TennesseHandHelper.PlayersLastAction.BetAsRaise);
                    playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextCoinsLastBetDebug.text = toBetRaiseValue.ToString();
                    // This opening bet-raise does not increment currentRaiseOnHandRound, unlike
                    // the Raise case below.
                    StartCoroutine(setLastPlayerBetValue(false, tennesseHandHelper.currentUnderGun, false, true, toBetRaiseValue, true));
                    break;
                case LocalBotsAIHelper.BetResponseValues.Fold:

                    soundController.playClip(soundController.Disappeared, true, true, BBSoundController.CustomAudioNames.BotFold);

                    // Same early exit as a human fold: if nobody else remains in the game, the
                    // hand-end coroutine takes over and this chain stops.
                    if (setPlayerHasFoldNoOthersInGamePlayers(tennesseHandHelper.currentUnderGun))
                    {
                        StartCoroutine(gotHandEndsForNoOthersInGamePlayerOnTable());
                        yield break;
                    }
                     setHandActionTextComponent(tennesseHandHelper.currentUnderGun, TennesseHandHelper.PlayersLastAction.Fold);
                    Debug.Log(tennesseHandHelper.currentUnderGun + ")==========================gotResponseFromPlayer============================ toBetAction : " + toBetAction);
                    // Passes true as the first argument, unlike the non-fold cases, which pass
                    // false.
                    StartCoroutine(setLastPlayerBetValue(true, tennesseHandHelper.currentUnderGun, false, true, toBetRaiseValue, false));
                    break;


                case LocalBotsAIHelper.BetResponseValues.Bet:
                    // A bot Bet pays only toSeeValue and leaves the table's to-stay unchanged.
                    tennesseHandHelper.currentLastBetValue = toSeeValue;
                    gotResponseFromPlayer = false;
                     // Bet presentation runs first, and payment follows only after the response
                     // flag turns true.
                     StartCoroutine(botsAIHelper.executeGameHandBet(LocalBotsAIHelper.BetResponseValues.Bet, false));
                     yield return new WaitUntil(() => gotResponseFromPlayer == true);
                    Debug.Log(tennesseHandHelper.currentUnderGun + ")==========================gotResponseFromPlayer============================ toBetAction : " + toBetAction);
                    yield return StartCoroutine(tennesseHandHelper.executeBet(tennesseHandHelper.currentUnderGun, toSeeValue));

                    setHandActionTextComponent(tennesseHandHelper.currentUnderGun, TennesseHandHelper.PlayersLastAction.Bet);
                    playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextCoinsLastBetDebug.text = toSeeValue.ToString();
                    StartCoroutine(setLastPlayerBetValue(false, tennesseHandHelper.currentUnderGun, false, true, toSeeValue, false));
                    break;
                case LocalBotsAIHelper.BetResponseValues.Raise:
                    soundController.playClip(soundController.Disappeared, true, true, BBSoundController.CustomAudioNames.BotRaise);
                    // The raise size comes from the bot AI. The payment and currentRaise are
                    // computed as in the BetRaise case, but without the zero-percentage
                    // substitution.
                    getRaisePercentage = botsAIHelper.getRaisePercentage();
                    switch (getRaisePercentage)
                    {
                        case LocalBotsAIHelper.BetResponseRaisePercentage._20:
                            toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._20)) - currentPlayerAlreadyBetted;
                            currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._20);
                            break;
                        case LocalBotsAIHelper.BetResponseRaisePercentage._40:
                            toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._40)) - currentPlayerAlreadyBetted;
                            currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._40);
                            break;
                        case LocalBotsAIHelper.BetResponseRaisePercentage._60:
                            toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._60)) - currentPlayerAlreadyBetted;
                            currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._60);
                            break;
                        case LocalBotsAIHelper.BetResponseRaisePercentage._80:
                            toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._80)) - currentPlayerAlreadyBetted;
                            currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._80);
                            break;
                        case LocalBotsAIHelper.BetResponseRaisePercentage._100:
                            toBetRaiseValue = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._100)) - currentPlayerAlreadyBetted;
                            currentRaise = getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._100);
                            break;
                    }

                    // Reports the bot raise to BotsSpecialActionsController before the
                    // presentation and payment.
                    GetComponent<BotsSpecialActionsController>().setBotRaise();

                    gotResponseFromPlayer = false;
                        StartCoroutine(botsAIHelper.executeGameHandBet(LocalBotsAIHelper.BetResponseValues.Raise, false));
                    yield return new WaitUntil(() => gotResponseFromPlayer == true);
                    Debug.Log(tennesseHandHelper.currentUnderGun + ")==========================gotResponseFromPlayer============================ toBetAction : " + toBetAction + " toBetRaiseValue : " + toBetRaiseValue);

                    tennesseHandHelper.currentLastBetValue = toBetRaiseValue;

                    yield return StartCoroutine(tennesseHandHelper.executeBet(tennesseHandHelper.currentUnderGun, toBetRaiseValue));
                    tennesseHandHelper.currentToStayOnTable += currentRaise;
                    setHandActionTextComponent(tennesseHandHelper.currentUnderGun, TennesseHandHelper.PlayersLastAction.Raise);
                    playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextCoinsLastBetDebug.text = toBetRaiseValue.ToString();
                    StartCoroutine(setLastPlayerBetValue(false, tennesseHandHelper.currentUnderGun, false, true, toBetRaiseValue, true));
                    // Raise counts both toward the per-round limit shown in the debug label and
                    // toward the HOLE-wide counter generalRaiseCounter_Hole.
                    playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentRaiseOnHandRound++;
                    playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].generalRaiseCounter_Hole++;

                    break;

            }
            // Refreshes the table's to-stay display after any bot action, including folds and bets
            // that did not change it.
            setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.OnTableToStayValue, BBChipController.getCashValueFromFloatStatic(tennesseHandHelper.currentToStayOnTable));

            setPanelMakeNormalBets(false, false,
            TennesseHandHelper.ButtonsOnNormalBettingMode.see_bet_fold, 0, 0, currentPlayerAlreadyBetted, playerName);
            playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextRaiseCounterDebug.text = " " + playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentRaiseOnHandRound.ToString() + " Of " + gamesTypeModeData.maxRaiseNumberOn_HOLE;
            yield return new WaitForSeconds(SecsBetweenSelection);

        }


        // The highest amount put in this phase by any player in the list, regardless of table
        // state.
        float maxAmount = playerDataController.allPlayersPlayerDataList.Max(item => item.coinsCurrentBettedLastPhase);
      
        bool canMoveOn = true;
        // The round continues while any InGame player's phase total differs from that maximum. For
        // example, totals of 40, 40 and 20 force another turn. Only equality is checked, so when
        // all InGame totals already match, the phase ends after this single action.
        for (int i = 0; i < playerDataController.allPlayersPlayerDataList.Count; i++)
        {
            if (playerDataController.allPlayersPlayerDataList[i].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame && playerDataController.allPlayersPlayerDataList[i].coinsCurrentBettedLastPhase != maxAmount)
            {
                canMoveOn = false;
                break;
            }
        }

        if (!canMoveOn)
        {

            // Players counted as able to continue are those InGame or OutForCoinsEndingHand. With
            // fewer than two, the hand is stopped through executeCantPlayeGameHand and the
            // gameHandStopped flag.
            if (playerDataController.allPlayersPlayerDataList.FindAll(item => item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame || item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand).Count < 2)
            {
                StartCoroutine(executeCantPlayeGameHand());

                gameHandStopped = true;
                yield break;

            }
            else
            {
                // Nested call with false, so only currentUnderGun is re-read from
                // getFirstActivePlayer. Each unsettled turn adds one more level of nesting until
                // the bets match.
                yield return StartCoroutine(executeBettingForHolePhase(false));
            }
        }

    }


    /// <summary>
    /// Flags the card as discarded, then slides it over 0.2 seconds to slot toCardInPos under the
    /// player's CardsDiscated node. For example, position 3 targets "CardsDiscated/card_3".
    /// </summary>
    public IEnumerator discardCard(int playeridx, int toCardInPos, bool faceDown, GameObject theCard)
    {
        // The flag is set before the move animation starts, so it already holds during the
        // animation.
        theCard.GetComponent<BBcard>().isDiscarted = true;



        soundController.playClip(soundController.pickCard, true, false, BBSoundController.CustomAudioNames.Bang);
        Transform toDestination = playerDataController.allPlayersPlayerDataList[playeridx].playerRoot.Find("CardsDiscated/" + "card_" + toCardInPos);
        // Yielding on the move means that callers yielding on discardCard resume only once the
        // card has reached its slot.
        yield return StartCoroutine(MoveObject.use.TranslationWorld(theCard.transform,
                    theCard.transform.position, toDestination.position, 0.2f, MoveObject.MoveType.Time));
        // The face-down branch leaves the card's rotation unchanged; the other branch sets it to a
        // fixed 180 degrees around Y.
        if (faceDown)
        {

            theCard.transform.position = new Vector3(theCard.transform.position.x, theCard.transform.position.y, theCard.transform.position.z);


        }
        else
        {
            theCard.transform.eulerAngles = new Vector3(0, 180, 0);
            theCard.transform.position = new Vector3(theCard.transform.position.x, theCard.transform.position.y, theCard.transform.position.z);

        }


    }



    /// <summary>
    /// Passing true hides every discard and retrieve button. Passing false shows discard buttons
    /// for the player at list index 2, but only when that player is InGame or
    /// OutForCoinsEndingHand. Otherwise the buttons keep whatever state they had. Retrieve buttons
    /// are changed only when hiding.
    /// </summary>
    public void setDiscardGroup(bool disableAll) {

        if (disableAll)
        {
            foreach (Button item in playerDataController.humanPlayersExtraData.discardButtonList)
            {
                item.gameObject.SetActive(false);
            }
            foreach (Button item in playerDataController.humanPlayersExtraData.discardRetriveButtonList)
            {
                item.gameObject.SetActive(false);
            }
        }
        else
        {
            Debug.Log(playerDataController.allPlayersPlayerDataList[2].playerStateOnTable + ")===================*********========================= setDiscardGroup disableAll : " + disableAll);
            // The player at list index 2 alone decides whether the discard buttons appear.
            if (playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame || playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
            {
            // The number of discard buttons offered depends on the hand type.
            switch (tennesseHandHelper.gameHandType)
            {
                case TennesseHandHelper.GameHandType._222:
                case TennesseHandHelper.GameHandType._321:
                case TennesseHandHelper.GameHandType._123:

                    // For hand types _222, _321 and _123, the first four discard buttons are shown
                    // and the fifth is hidden. discardButtonList must therefore hold at least five
                    // entries.
                    playerDataController.humanPlayersExtraData.discardButtonList[0].gameObject.SetActive(true);
                    playerDataController.humanPlayersExtraData.discardButtonList[1].gameObject.SetActive(true);
                    playerDataController.humanPlayersExtraData.discardButtonList[2].gameObject.SetActive(true);
                    playerDataController.humanPlayersExtraData.discardButtonList[3].gameObject.SetActive(true);
                    playerDataController.humanPlayersExtraData.discardButtonList[4].gameObject.SetActive(false);

                    break;

                // Any other hand type shows every discard button in the list.
                default:
                    foreach (Button item in playerDataController.humanPlayersExtraData.discardButtonList)
                    {
                        item.gameObject.SetActive(true);
                    }
                    break;
            }
            }
        }

    }


}
