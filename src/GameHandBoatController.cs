/*
 * Runs the betting round of the BOAT phase one player at a time, calling itself again for each
 * following turn until the round closes. The entry call (updateMainSettings true) sets the phase
 * and action type, chooses the player under the gun from the one flagged as first, marks the last
 * player and clears per-phase state. Later calls take the player from getFirstActivePlayer. Each
 * turn goes to TennesseHandHelper.executeCommonJobForPhases, and the coroutine then waits for
 * responseFromJobDone. The isCheckingRound field persists between calls: while it is true the
 * round runs until the last player acts, and after a raise it runs until all in-game players match
 * the highest bet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GameHandBoatController : MonoBehaviour {

    GameControllerInHandsScene GameController;
    TennesseHandHelper TennesseHandHelper;
    /// <summary>
    /// Set only on the entry call and cleared by the first raise. It decides which rule ends the
    /// round in the checks at the end of the method.
    /// </summary>
    private bool isCheckingRound = false;

	// Use this for initialization
	void Start () {
		// Both components must sit on the same GameObject as this script; the betting coroutine
		// uses them without null checks.
		GameController = GetComponent<GameControllerInHandsScene> ();
		TennesseHandHelper = GetComponent<TennesseHandHelper> ();
	}

    public IEnumerator executeBettingForBoatPhase(bool updateMainSettings = true) {

        Debug.Log("=================================================== BOAT EXECUTION=========================================");
        bool isCurrentPlayerHuman = false;
       

        if (updateMainSettings) {

            TennesseHandHelper.currentActionRequestType = TennesseHandHelper.ActionRequestType.Bet;


            TennesseHandHelper.gameHandPhases = TennesseHandHelper.GameHandPhases.BOAT;

            // Some player must carry isTheFirstPlayerOnRound; otherwise Find returns null and
            // reading _posOnTable throws. The position is then used as a list index, so list order
            // must match seat positions.
            int firstPlayerIndex = GameController.playerDataController.allPlayersPlayerDataList.Find(item => item.isTheFirstPlayerOnRound)._posOnTable;

            // The flagged first player acts only if still InGame or OutForCoinsEndingHand;
            // otherwise the helper picks the next player after that seat.
            if (GameController.playerDataController.allPlayersPlayerDataList[firstPlayerIndex].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame || GameController.playerDataController.allPlayersPlayerDataList[firstPlayerIndex].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
            {
                TennesseHandHelper.currentUnderGun = firstPlayerIndex;
            }
            else
            {
                TennesseHandHelper.currentUnderGun = TennesseHandHelper.getCurrentUnderGunAfterHandPhase(firstPlayerIndex);
                // -100 is the helper's signal that no one else can play, so the hand is ended
                // instead of starting a round.
                if(TennesseHandHelper.currentUnderGun == -100)
                {
                    yield return StartCoroutine(GameController.gotHandEndsForNoOthersInGamePlayerOnTable());
                    yield break;
                }
                    
            }

            int tempLastPlayerPos = TennesseHandHelper.setlastPlayerOnRound(TennesseHandHelper.currentUnderGun, false);
            // A -1 from setlastPlayerOnRound ends the coroutine without starting a turn or
            // clearing phase state.
            if (tempLastPlayerPos == -1)
            {
                yield break;
            }

            GameController.setCleanUpForNextHandPhase();
            Debug.Log (TennesseHandHelper.currentUnderGun + " : " + GameController.playerDataController.allPlayersPlayerDataList.Find(item => item.isTheFirstPlayerOnRound)._posOnTable + " : " + GameController.playerDataController.allPlayersPlayerDataList.Find(item => item.isTheLastPlayerOnRound)._posOnTable);
            isCheckingRound = true;

        } else {
            TennesseHandHelper.currentUnderGun = TennesseHandHelper.getFirstActivePlayer ();

            
        }

        isCurrentPlayerHuman = GameController.playerDataController.allPlayersPlayerDataList[TennesseHandHelper.currentUnderGun].isHuman;


        Debug.Log (TennesseHandHelper.currentToStayOnTable + ")< stay (" + TennesseHandHelper.currentUnderGun + ")####=========================== executeBettingForLaunchPhase ===========================#### isHuman : " + isCurrentPlayerHuman);


        // toCallValue and toRaiseValue stay 0 in this phase. toSeeValue is what the player still
        // owes, e.g. currentToStayOnTable 40 with 15 already bet gives 25.
        float toCallValue = 0;
        GameController.playerDataController.allPlayersPlayerDataList[TennesseHandHelper.currentUnderGun].TextCoinsCurrentCurrentToStayValue.text = TennesseHandHelper.currentToStayOnTable.ToString();
        float currentPlayerAlreadyBetted = GameController.playerDataController.allPlayersPlayerDataList[TennesseHandHelper.currentUnderGun].coinsCurrentBettedLastPhase;
        float toSeeValue = TennesseHandHelper.currentToStayOnTable - currentPlayerAlreadyBetted;
        float toRaiseValue = 0;
        int currentPlayerRaiseCounter = GameController.playerDataController.allPlayersPlayerDataList[TennesseHandHelper.currentUnderGun].currentRaiseOnHandRound;
        bool canRaise = GameController.canRaise(TennesseHandHelper.currentUnderGun);
        int LastPlayerPos = GameController.playerDataController.allPlayersPlayerDataList.Find(item => item.isTheLastPlayerOnRound)._posOnTable;
        bool isTheLastOnGame = GameController.playerDataController.allPlayersPlayerDataList[TennesseHandHelper.currentUnderGun].isTheLastPlayerOnRound;
        string currentPlayerName = GameController.playerDataController.allPlayersPlayerDataList[TennesseHandHelper.currentUnderGun]._name;

        Debug.Log (TennesseHandHelper.currentUnderGun + ")))))))>>>>>>>> executeBettingForBoatPhase currentPlayerAlreadyBetted : " + currentPlayerAlreadyBetted + "\n toSeeValue : " + toSeeValue + "\n toBetRaiseValue : NA" + "\n currentPlayerRaiseCounter : " + currentPlayerRaiseCounter + "\n canRaise : " + canRaise + "\n isTheLastOnRound : " + isTheLastOnGame + "\n the last Player : " + LastPlayerPos + "\n currentToStayOnTable : " + TennesseHandHelper.currentToStayOnTable + "\n buttonPressedWhenWaitingForBet : " + GameController.buttonPressedWhenWaitingForBet);
        GameController.updatePlayerUI(TennesseHandHelper.currentUnderGun, false);
        GameController.setPanelMakeNormalBets(false, false, TennesseHandHelper.ButtonsOnNormalBettingMode.see_bet_fold, 0, 0, currentPlayerAlreadyBetted, currentPlayerName);

        bool isCheckingHand = false;
        // If no one has bet yet this round, the turn is treated as a check.
        if (!TennesseHandHelper.hasOnePlayerBetOnThisHandRound)
        {
            isCheckingHand = true;
        }

        // Both flags are cleared before the turn starts, so the WaitUntil below cannot pass on a
        // true value left from the previous player.
        TennesseHandHelper.responseFromJobDone = false;
        TennesseHandHelper.responseFromJobHasRaise = false;
        yield return StartCoroutine(TennesseHandHelper.executeCommonJobForPhases(TennesseHandHelper.GameHandPhases.BOAT, canRaise,
            isCurrentPlayerHuman, toCallValue, toSeeValue, currentPlayerName, currentPlayerAlreadyBetted, toRaiseValue, isCheckingHand,
            GameController.gamesTypeModeData.maxRaiseNumberOn_BOAT));

        yield return new WaitUntil(() => (TennesseHandHelper.responseFromJobDone));
        // A raise ends the checking round, so the matching rule in the else branch decides when
        // the round stops.
        if(isCheckingRound && TennesseHandHelper.responseFromJobHasRaise)
        {
            isCheckingRound = false;
        }

        if (isCheckingRound)
        {
            // In checking mode the round ends once the last player has acted without anyone
            // raising.
            if(!isTheLastOnGame)
            {
                // With fewer than two players able to continue, the hand is stopped.
                // executeCantPlayeGameHand is started without being awaited, and gameHandStopped
                // is set at once.
                if (GameController.playerDataController.allPlayersPlayerDataList.FindAll(item =>
                item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                || item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                .Count < 2)
                {
                    StartCoroutine(GameController.executeCantPlayeGameHand());
                    GameController.gameHandStopped = true;
                    yield break;
                }

                yield return StartCoroutine(executeBettingForBoatPhase(false));
            }
        }
        else
        {
            // maxBet is taken over every player, folded ones included, but only InGame players
            // must match it. E.g. bets 30, 30 and 20 with the 20 player InGame keep the round
            // going, while OutForCoinsEndingHand players are never compared.
            float maxBet = GameController.playerDataController.allPlayersPlayerDataList.Max(item => item.coinsCurrentBettedLastPhase);
            bool isPrequesiteTrue = true;
            for (int i = 0; i < GameController.playerDataController.allPlayersPlayerDataList.Count; i++)
            {
                if (GameController.playerDataController.allPlayersPlayerDataList[i].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame &&
                    GameController.playerDataController.allPlayersPlayerDataList[i].coinsCurrentBettedLastPhase != maxBet)
                {
                    isPrequesiteTrue = false;
                    break;
                }
            }

            if (!isPrequesiteTrue)
            {
                if (GameController.playerDataController.allPlayersPlayerDataList.FindAll(item =>
                   item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                   || item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    .Count < 2)
                {
                    StartCoroutine(GameController.executeCantPlayeGameHand());
                    GameController.gameHandStopped = true;
                    yield break;
                }

                // Each further turn nests one more coroutine, so the outer call finishes only
                // after the whole round has ended.
                yield return StartCoroutine(executeBettingForBoatPhase(false));
            }
        }

    }
	
}
