/*
 * Runs the river betting round as a coroutine that handles one seat per call and then starts
 * itself again with updateMainSettings false for the next seat. The first call sets the phase to
 * RIVER and the request type to Bet, picks the under-gun seat from the player flagged first on
 * round, sets the last player and cleans up. Each pass computes the seat's coins to stay,
 * refreshes its UI and betting panel, runs executeCommonJobForPhases and waits for
 * responseFromJobDone. The shared isCheckingRound field decides how the round ends: by the
 * last-on-round seat while nobody raises, or when every InGame stake equals the highest one after
 * a raise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class GameHandRiverController : MonoBehaviour
{
    GameControllerInHandsScene gameController;
    TennesseHandHelper tennesseHandHelper;
    /// <summary>
    /// Kept across the recursive passes of one round: true until some pass reports a raise, then
    /// false for the rest of that round.
    /// </summary>
    bool isCheckingRound;
    // Start is called before the first frame update
    void Start()
    {
        // Both helpers come from the same GameObject; executeBettingForRiverPhase dereferences
        // them, so it needs Start to have run first.
        gameController = GetComponent<GameControllerInHandsScene>();
        tennesseHandHelper = GetComponent<TennesseHandHelper>();
    }

    #region executeBettingForRiverPhase
    /// <summary>
    /// Only the default true path sets up the round; the method's own recursive calls pass false,
    /// so setup runs once per river round.
    /// </summary>
    public IEnumerator executeBettingForRiverPhase(bool updateMainSettings = true)
    {
        Debug.Log( "=================================================== RIVER EXECUTION=========================================");

        bool isHuman = false;
        if (updateMainSettings)
        {
            tennesseHandHelper.currentActionRequestType = TennesseHandHelper.ActionRequestType.Bet;
        //FIRST Get UnderGun
        tennesseHandHelper.gameHandPhases = TennesseHandHelper.GameHandPhases.RIVER;
            // The seat number found here is then used directly as an index into the same list, so
            // that list is expected to be ordered by _posOnTable.
            int lastPlayerPosOnTable = gameController.playerDataController.allPlayersPlayerDataList
                .Find(item=>item.isTheFirstPlayerOnRound)._posOnTable;
            if (gameController.playerDataController.allPlayersPlayerDataList[lastPlayerPosOnTable].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame)
            {
                tennesseHandHelper.currentUnderGun = lastPlayerPosOnTable;
            }
            else
            {
                tennesseHandHelper.currentUnderGun = tennesseHandHelper.getCurrentUnderGunAfterHandPhase(lastPlayerPosOnTable);
                if (tennesseHandHelper.currentUnderGun == -100)
            {
                //case there is not any player with state inGame == all except the SBandBB_LastPlayers OUT OF THE GAMEREMANINIG  :: THE GAME HAND FINISH hereEND THE GAME WITHOUT HAND PHASE
                yield return StartCoroutine(gameController.gotHandEndsForNoOthersInGamePlayerOnTable());
                yield break;
            }
            }            
            // A result of -1 ends this coroutine before cleanup and before any player acts.
            if (tennesseHandHelper.setlastPlayerOnRound( tennesseHandHelper.currentUnderGun,false) == -1)
            {
                yield break;
            }
             gameController.setCleanUpForNextHandPhase();
            Debug.Log(tennesseHandHelper.currentUnderGun + " : " + gameController.playerDataController.allPlayersPlayerDataList
                .Find(item => item.isTheFirstPlayerOnRound)._posOnTable + " : " + gameController.playerDataController.allPlayersPlayerDataList
                .Find(item => item.isTheLastPlayerOnRound)._posOnTable);
            // Reset at each round start so a raise from an earlier phase does not carry into the
            // river.
            isCheckingRound = true;

        }
        else
        {
            // Later passes continue from the next active player after the under-gun seat.
            tennesseHandHelper.currentUnderGun = tennesseHandHelper.getFirstActivePlayer();
        }

        // Read after the under-gun seat is fixed on either path, then passed to the common job.
        isHuman = gameController.playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman;



        #region get CurrentToStay CoinsWillNeedFogCalcuoationToStay CoinsNeedToStay
        Debug.Log(tennesseHandHelper.currentToStayOnTable + ")< stay (" + tennesseHandHelper.currentUnderGun + ")####=========================== executeBettingForTurnPhase ===========================#### isHuman : " + isHuman);
        //£££££££ THE FIRST player on each round is needed to call and stay£££££££££££££££££££
        float currentCoinsToCheckValue = 0;
        gameController.playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextCoinsCurrentCurrentToStayValue.text = tennesseHandHelper.currentToStayOnTable.ToString(); ;

        float coinsCurrentBetted = gameController.playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].coinsCurrentBettedLastPhase;
        // Example: currentToStayOnTable 40 and coinsCurrentBettedLastPhase 15 give 25 more coins
        // for this seat to stay.
        float coinsWillNeedFogCalcuoationToStay = tennesseHandHelper.currentToStayOnTable - coinsCurrentBetted;
        // This value and currentCoinsToCheckValue both stay 0 and are passed unchanged to the
        // common job.
        float fourthValueNotUsedForHere = 0;

        int raisenumber = gameController.playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentRaiseOnHandRound;

        #endregion

        #region Update meesage on the player
        //1111111111111111111 need to promot player conditions firs
        bool allowRaise = gameController.canRaise(tennesseHandHelper.currentUnderGun);
        int lastPlayerOnRoundPosOnTable =gameController.playerDataController.allPlayersPlayerDataList
            .Find(item => item.isTheLastPlayerOnRound)._posOnTable;

        // Captured before the player acts, so the check after the job uses the seat's flag as it
        // was at the start of this pass.
        bool currentPlayerIsTheLastOnRound = gameController.playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isTheLastPlayerOnRound;

        string playerNameToPromote = gameController.playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun]._name;
        gameController.updatePlayerUI(tennesseHandHelper.currentUnderGun, false);
        #endregion



        #region executeMethod to take today action for the current player on the current PHASE actionType bet,continue etc.,
        bool theCurrentPlayerIsTheBigBlind = false;
            // Set whenever no player has bet yet in this round, whatever the seat, and forwarded
            // to the common job.
            if (!tennesseHandHelper.hasOnePlayerBetOnThisHandRound)
            {
                theCurrentPlayerIsTheBigBlind = true;
            }
        gameController.setPanelMakeNormalBets(false, false, TennesseHandHelper.ButtonsOnNormalBettingMode.see_bet_fold, 0f, 0f, coinsCurrentBetted, playerNameToPromote);
        // Both flags are cleared before the job starts so the wait below cannot pass on a true
        // left by the previous seat.
        tennesseHandHelper.responseFromJobDone = false;
        tennesseHandHelper.responseFromJobHasRaise = false;
        yield return StartCoroutine(tennesseHandHelper.executeCommonJobForPhases(  TennesseHandHelper.GameHandPhases.RIVER,allowRaise, isHuman, currentCoinsToCheckValue, coinsWillNeedFogCalcuoationToStay, playerNameToPromote, coinsCurrentBetted, fourthValueNotUsedForHere, theCurrentPlayerIsTheBigBlind,
            gameController.gamesTypeModeData.maxRaiseNumberOn_RIVER ));
        #endregion

        #region Wait And Trigger OnFinsihHand Response

        // Resumes only once the common job, or something it starts, sets responseFromJobDone to
        // true.
        yield return new WaitUntil(() => tennesseHandHelper.responseFromJobDone);
        // One raise on any pass switches the round to the stakes-must-match ending for all later
        // passes.
        if (isCheckingRound && tennesseHandHelper.responseFromJobHasRaise)
        {
            isCheckingRound = false;
        }

       if (isCheckingRound) //might have raise
        {
            // When the last-on-round seat has acted with no raise, nothing more is started and the
            // round ends here.
            if (!currentPlayerIsTheLastOnRound)
            {
                // Example: with one seat InGame and none OutForCoinsEndingHand the count is 1, so
                // the hand is stopped instead of asking another player.
                if (gameController.playerDataController.allPlayersPlayerDataList.FindAll(item => item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame ||
           item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand).Count < 2)
                {

                    // Started without yield, so this coroutine returns at once while the stop
                    // sequence runs on its own.
                    StartCoroutine(gameController.executeCantPlayeGameHand());
                    gameController.gameHandStopped = true;
                    yield break;

                }
                // Each pass waits for the nested passes of the remaining players, so nesting depth
                // grows with every action in the round.
                yield return StartCoroutine(executeBettingForRiverPhase(false));
            }
        }
        else
        {
            // The maximum is taken over all players, not just those InGame.
            float maxCoinsBetted = gameController.playerDataController.allPlayersPlayerDataList.Max(item => item.coinsCurrentBettedLastPhase);
            bool allPlayersHaveCallOrFold = true;
            #region check if all have call or fold

            // Only InGame seats are compared; the loop stops at the first stake that differs, e.g.
            // stakes 60, 60 and 40 with max 60 make it false.
            for (int i = 0; i < gameController.playerDataController.allPlayersPlayerDataList.Count; i++)
            {

                if (gameController.playerDataController.allPlayersPlayerDataList[i].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame)
                {
                    if (gameController.playerDataController.allPlayersPlayerDataList[i].coinsCurrentBettedLastPhase != maxCoinsBetted)
                    {
                        allPlayersHaveCallOrFold = false;
                        break;
                    }
                }
            }
            #endregion


            // When every InGame stake matches, no further pass starts and the river round ends.
            if (!allPlayersHaveCallOrFold)
                {
                if (gameController.playerDataController.allPlayersPlayerDataList.FindAll(item => item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame ||
                item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand).Count < 2)
                    {

                        StartCoroutine(gameController.executeCantPlayeGameHand());
                        gameController.gameHandStopped = true;
                        yield break;

                    }
                    yield return StartCoroutine(executeBettingForRiverPhase(false));

                }
        }


        #endregion
    }
    #endregion
}
