/*
 * Runs the TURN betting round as a chain of coroutines, one player's action per call. The opening
 * call (updateMainSettings true) marks the phase as TURN, settles who acts first and who closes
 * the round, and starts in checking mode. Each later player is handled by a nested call with
 * updateMainSettings false, and the caller waits for it to finish. Each call hands the seat to
 * TennesseHandHelper.executeCommonJobForPhases and waits on its responseFromJobDone flag. A raise
 * switches to matching mode, where betting goes on until every in-game player's phase bet equals
 * the highest one.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GameHandTurnController : MonoBehaviour
{
    private GameControllerInHandsScene gameController;
    private TennesseHandHelper tennesseHandHelper;
    /// <summary>
    /// True while nobody has raised in this TURN round. Only the opening call sets it, and all
    /// nested calls share it, so one raise clears it for the rest of the phase.
    /// </summary>
    bool isCheckingRound;
    // Start is called before the first frame update
    void Start()
    {
        // Both helpers come from this GameObject, so the betting coroutine must not start before
        // Start has run.
        gameController = GetComponent<GameControllerInHandsScene>();
        tennesseHandHelper = GetComponent<TennesseHandHelper>();
    }
    #region TURN
    /// <summary>
    /// Only the call that opens the phase passes true; recursive calls pass false, so setup,
    /// cleanup and the checking-mode reset happen once.
    /// </summary>
    public IEnumerator executeBettingForTurnPhase(bool updateMainSettings = true)
    {
        Debug.Log("=================================================== TURN EXECUTION=========================================");
        bool isHumanValue = false;


        if (updateMainSettings)
        {
            tennesseHandHelper.currentActionRequestType = TennesseHandHelper.ActionRequestType.Bet;
            tennesseHandHelper.gameHandPhases = TennesseHandHelper.GameHandPhases.TURN;
            // The flagged player's _posOnTable is used directly as an index into
            // allPlayersPlayerDataList, so list order must match seat positions.
            int _firstPlayerOnRound = gameController.playerDataController.allPlayersPlayerDataList.Find(item => item.isTheFirstPlayerOnRound)._posOnTable;


            if (gameController.playerDataController.allPlayersPlayerDataList[_firstPlayerOnRound].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame)
            {
                tennesseHandHelper.currentUnderGun = _firstPlayerOnRound;
            }
            else
            {
                // When the flagged first player is no longer in the game, the helper picks the
                // acting seat starting from that position.
                tennesseHandHelper.currentUnderGun = tennesseHandHelper.getCurrentUnderGunAfterHandPhase(_firstPlayerOnRound);

                // -100 signals that nobody can act, so the hand is closed out and the phase ends
                // without any betting.
                if (tennesseHandHelper.currentUnderGun == -100)
                {
                    yield return StartCoroutine(gameController.gotHandEndsForNoOthersInGamePlayerOnTable());
                    yield break;
                }
            }

            // A -1 from setlastPlayerOnRound stops the phase here, before cleanup or any UI work.
            if (tennesseHandHelper.setlastPlayerOnRound(tennesseHandHelper.currentUnderGun, false) == -1)
            {
                yield break;
            }

            gameController.setCleanUpForNextHandPhase();
            Debug.Log(tennesseHandHelper.currentUnderGun + " : " + gameController.playerDataController.allPlayersPlayerDataList.Find(item => item.isTheFirstPlayerOnRound)._posOnTable + " : " + gameController.playerDataController.allPlayersPlayerDataList.Find(item => item.isTheLastPlayerOnRound)._posOnTable + "");

            isCheckingRound = true;
        }
        else
        {
            // Follow-up calls take the acting seat from getFirstActivePlayer rather than from the
            // first-player flag.
            tennesseHandHelper.currentUnderGun = tennesseHandHelper.getFirstActivePlayer();
        }

        isHumanValue = gameController.playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman;

        Debug.Log(tennesseHandHelper.currentToStayOnTable + ")< stay (" + tennesseHandHelper.currentUnderGun + ")" + "####=========================== executeBettingForTurnPhase ===========================####" + " isHuman : " + isHumanValue + "");


        float toAllInBetValue = 0;

        gameController.playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextCoinsCurrentCurrentToStayValue.text = tennesseHandHelper.currentToStayOnTable.ToString();


        float currentPlayerAlreadyBetted = gameController.playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].coinsCurrentBettedLastPhase;


        // The amount still owed to stay in. For example, a stay level of 10 with 4 already bet
        // this phase gives 6.
        float toSeeValue = tennesseHandHelper.currentToStayOnTable - currentPlayerAlreadyBetted;

        float toBetRaiseValue = 0;
        int currentPlayerRaiseCounter = gameController.playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentRaiseOnHandRound;

        bool canRaise = gameController.canRaise(tennesseHandHelper.currentUnderGun);
        int _theLastPlayer = gameController.playerDataController.allPlayersPlayerDataList.Find(item => item.isTheLastPlayerOnRound)._posOnTable;
        bool isTheLastOnRound = gameController.playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isTheLastPlayerOnRound;
        string gotName = gameController.playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun]._name;

        Debug.Log(tennesseHandHelper.currentUnderGun + ")))))))>>>>>>>> executeBettingForTurnPhase currentPlayerAlreadyBetted : " + currentPlayerAlreadyBetted + "\n toSeeValue : " + toSeeValue + "\n toBetRaiseValue : " +
                      "NA" + "\n currentPlayerRaiseCounter : " + currentPlayerRaiseCounter + "\n canRaise : " +
                      canRaise + "\n isTheLastOnRound : " +
                      isTheLastOnRound + "\n the last Player : " +
                      _theLastPlayer + "\n currentToStayOnTable : " +
                      tennesseHandHelper.currentToStayOnTable + "\n buttonPressedWhenWaitingForBet : " +
                      gameController.buttonPressedWhenWaitingForBet);

        gameController.updatePlayerUI(tennesseHandHelper.currentUnderGun, false);

        // Info data may be shown only while no player has bet in this hand round.
        bool canCallForInfoDataBeShown = false;
        if (!tennesseHandHelper.hasOnePlayerBetOnThisHandRound)
        {
            canCallForInfoDataBeShown = true;
        }

        gameController.setPanelMakeNormalBets(false, false, TennesseHandHelper.ButtonsOnNormalBettingMode.see_bet_fold, 0, 0, currentPlayerAlreadyBetted, gotName);
        // Both response flags are cleared before the job starts, so the WaitUntil below cannot
        // pass on flags left over from the previous player.
        tennesseHandHelper.responseFromJobDone = false;
        tennesseHandHelper.responseFromJobHasRaise = false;

        yield return StartCoroutine(tennesseHandHelper.executeCommonJobForPhases(TennesseHandHelper.GameHandPhases.TURN,
            canRaise, isHumanValue, toAllInBetValue, toSeeValue, gotName, currentPlayerAlreadyBetted, toBetRaiseValue, canCallForInfoDataBeShown,
            gameController.gamesTypeModeData.maxRaiseNumberOn_TURN));

        yield return new WaitUntil(() => tennesseHandHelper.responseFromJobDone);

        // A raise ends checking mode. Since only the opening call sets the field back to true,
        // later players in this phase stay in matching mode.
        if (isCheckingRound && tennesseHandHelper.responseFromJobHasRaise)
        {
            isCheckingRound = false;
        }

        if (isCheckingRound)
        {
            // In checking mode the round ends once the player flagged as last has acted; any other
            // player hands on to the next call.
            if (!isTheLastOnRound)
            {
                // Players in game and players out for coins ending the hand both count. Fewer than
                // two means the hand cannot go on.
                if (gameController.playerDataController.allPlayersPlayerDataList.FindAll(item =>
                    item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand).Count < 2)
                {
                    // The stop routine is started without waiting, and gameHandStopped is set at
                    // once to mark the hand as halted.
                    StartCoroutine(gameController.executeCantPlayeGameHand());
                    gameController.gameHandStopped = true;
                    yield break;
                }

                yield return StartCoroutine(executeBettingForTurnPhase(false));
            }
        }
        else
        {
            // The target is the highest phase bet over every player in the list, but only InGame
            // players are compared to it. For example, InGame bets of 20, 20 and 10 give a max of
            // 20 and leave areAllBettedTheSame false.
            float _maxValue = gameController.playerDataController.allPlayersPlayerDataList.Max(item => item.coinsCurrentBettedLastPhase);
            bool areAllBettedTheSame = true;

            for (int i=0;i< gameController.playerDataController.allPlayersPlayerDataList.Count;i++)
            {
                if (LocalGamePlayerDataController.PlayerStateOnTable.InGame == gameController.playerDataController.allPlayersPlayerDataList[i].playerStateOnTable)
                {
                    if (gameController.playerDataController.allPlayersPlayerDataList[i].coinsCurrentBettedLastPhase != _maxValue)
                    {
                        areAllBettedTheSame = false;
                    }
                }
            }
            // While any in-game player is below the highest bet, another nested call lets the next
            // player act. Once all match, the phase ends by returning.
            if (!areAllBettedTheSame)
            {
                if (gameController.playerDataController.allPlayersPlayerDataList.FindAll(item => item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
               || item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand).Count < 2)
                {
                    StartCoroutine(gameController.executeCantPlayeGameHand());
                    gameController.gameHandStopped = true;
                    yield break;
                }
                yield return StartCoroutine(executeBettingForTurnPhase(false));
            }
        }
    }
    #endregion
}
