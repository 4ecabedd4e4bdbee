/*
 * Handles the per-seat side of a hand in the table scene. It collects each seat's dealt cards from
 * cardsContainer into playerDataController, rates them with CardsCheckingController, and answers
 * two betting questions: whether a seat may still raise in the current phase, and how large a
 * percentage raise is. It also drives table UI such as the dealer marker, the dealer speech
 * bubble, the last-bet labels and the debug panels. Everything reads the shared phase in
 * tennesseHandHelper.gameHandPhases and the seat list allPlayersPlayerDataList, which the dealer
 * lookups index directly as seats 0 to 4. setCleanUpForNextHandPhase zeroes the raise counters
 * that canRaise compares against per-phase limits, and the timed UI methods are coroutines that
 * only run through StartCoroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using GallaDex.CardsUtility;
using System.Linq;
using System;

public partial class GameControllerInHandsScene : MonoBehaviour
{
    /// <summary>
    /// Public with a default of true, so the Unity inspector value set on the component overrides
    /// it at load.
    /// </summary>
    public bool isSkillZGame = true;
    /// <summary>
    /// Public with a default of 2; as with the flag above, a value serialized on the component in
    /// the inspector takes precedence.
    /// </summary>
    public int SkillzNumberOfHandsToPlay = 2;
    /// <summary>
    /// HideInInspector keeps this public field out of the inspector, so it starts as the empty
    /// string below unless code assigns it.
    /// </summary>
    [HideInInspector]
    public string buttonPressedWhenWaitingForBet = ""; 
    /// <summary>
    /// Private text field that nothing in these methods reads or writes.
    /// </summary>
    private string log = "Log *** CaptureAndSaveEventListener ***";

    /// <summary>
    /// Syncs each seat's owned cards from cardsContainer into its player data, then rates the hand
    /// twice: once with the table cards and once with only the seat's own cards. The Contains check
    /// makes repeated calls additive, so calling it again after more cards are dealt adds only the
    /// new ones. Nothing here ever clears playerCards, so the list keeps growing until other code
    /// empties it.
    /// </summary>
    public void assignCardsToPlayers()
    {
        // The loop index doubles as the seat index: it selects the entry in
        // allPlayersPlayerDataList and matches the palyerIdx stored in cardsContainer.
        for (int ii = 0; ii < playerDataController.allPlayersPlayerDataList.Count; ii++)
        {
          // FindAll runs right away, so the lambda's capture of ii always sees the current seat.
          List<BBCardsContainer.PlayersCardsContainer> currentPlayerCards =  cardsContainer.playersCardsContainer.FindAll(item => item.palyerIdx == ii);

            if (currentPlayerCards.Count > 0)
            {
                for(int jj=0; jj < currentPlayerCards.Count; jj++)
                {
                    // Stamps the owning seat onto the card component so the card itself can report
                    // which seat holds it.
                    currentPlayerCards[jj].theCard.GetComponent<BBcard>().playerOwnerIdxOnTable = currentPlayerCards[jj].palyerIdx;
                    
                    // Skipping cards already in the list keeps each card counted once when the
                    // method runs several times in the same hand.
                    if (!playerDataController.allPlayersPlayerDataList[ii].playerCards.Contains(currentPlayerCards[jj].theCard.GetComponent<BBcard>()))
                    {
                        playerDataController.allPlayersPlayerDataList[ii].playerCards.Add(currentPlayerCards[jj].theCard.GetComponent<BBcard>());
                    }
                    
                    // When showBotsCards is on, every seat except index 2 has its cards turned to
                    // a Y rotation of 180 degrees, flipping them on the table.
                    if (showBotsCards && ii != 2)
                    {
                        currentPlayerCards[jj].theCard.transform.eulerAngles = new Vector3(0, 180, 0);
                    }
                }
            }

            // Seats with no cards are skipped entirely, so their cardsCheckResult fields keep
            // whatever value they had before.
            if (playerDataController.allPlayersPlayerDataList[ii].playerCards.Count >= 1)
            {
                Debug.Log(playerDataController.allPlayersPlayerDataList[ii].playerCards.Count + ")("
                    + ii + ")(" + tennesseHandHelper.gameHandPhases+ ") player idx ++++++++++++++++++++++++++++++++++++++++++++++assignCardsToPlayers+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
                
                // The lists are built fresh per seat so one seat's cards never leak into the next
                // seat's rating.
                List<BBcard> allCards = new List<BBcard>();
                List<BBcard> onlyPlayerOwnerCards = new List<BBcard>();
                List<BBcard> onlyTableCards4Debug = new List<BBcard>();

                // These stay null unless one of the branches below rates the hand. For example, in
                // the default branch a seat holding 2 or 6 cards matches no case and gets no new
                // result.
                CardsCheckingController.CardsCheckResult currCardsResult = null;
                CardsCheckingController.CardsCheckResult currCardsResultOnlyPlayerOwnerCards = null;

                // In the four named phases, all of the seat's cards and every table card are rated
                // together. Any other phase, RIVER included, falls to the default branch, which
                // trims the table cards according to how many cards the seat holds.
                switch (tennesseHandHelper.gameHandPhases)
                {
                    case TennesseHandHelper.GameHandPhases.HOLE:
                    case TennesseHandHelper.GameHandPhases.LAUNCH:
                    case TennesseHandHelper.GameHandPhases.BOAT:
                    case TennesseHandHelper.GameHandPhases.TURN:
                        allCards.AddRange(playerDataController.allPlayersPlayerDataList[ii].playerCards);
                        onlyPlayerOwnerCards.AddRange(playerDataController.allPlayersPlayerDataList[ii].playerCards);

                        // getAllTableCards may give null, and the check below then rates the
                        // seat's cards alone.
                        onlyTableCards4Debug = cardsContainer.getAllTableCards();
                        if(onlyTableCards4Debug != null)
                            allCards.AddRange(onlyTableCards4Debug);
                        
                        // The combined rating goes to cardsCheckResult; the seat index is passed
                        // along with the cards.
                        currCardsResult = this.GetComponent<CardsCheckingController>().getCardsResult(allCards, ii);
                        playerDataController.allPlayersPlayerDataList[ii].cardsCheckResult = currCardsResult;

                        // The second rating uses only the seat's own cards and is stored
                        // separately in cardsCheckResultCardsOnHand.
                        currCardsResultOnlyPlayerOwnerCards = this.GetComponent<CardsCheckingController>().getCardsResult(onlyPlayerOwnerCards, ii);
                        playerDataController.allPlayersPlayerDataList[ii].cardsCheckResultCardsOnHand = currCardsResultOnlyPlayerOwnerCards;
                        break;
                    
                    // The seat's card count picks how many table cards join the rating.
                    default:
                        switch (playerDataController.allPlayersPlayerDataList[ii].playerCards.Count)
                        {
                            // Three cards in hand: every table card is added, as in the named
                            // phases.
                            case 3://HOLE phase
                                allCards.AddRange(playerDataController.allPlayersPlayerDataList[ii].playerCards);
                                onlyPlayerOwnerCards.AddRange(playerDataController.allPlayersPlayerDataList[ii].playerCards);
                                onlyTableCards4Debug = cardsContainer.getAllTableCards();
                                if (onlyTableCards4Debug != null)
                                    allCards.AddRange(onlyTableCards4Debug);                  
                                currCardsResult = this.GetComponent<CardsCheckingController>().getCardsResult(allCards, ii);
                                playerDataController.allPlayersPlayerDataList[ii].cardsCheckResult = currCardsResult;

                                currCardsResultOnlyPlayerOwnerCards = this.GetComponent<CardsCheckingController>().getCardsResult(onlyPlayerOwnerCards, ii);
                                playerDataController.allPlayersPlayerDataList[ii].cardsCheckResultCardsOnHand = currCardsResultOnlyPlayerOwnerCards;
                                break;
                            // Four cards in hand: two or three table cards are all added, but with
                            // four only the first three are taken. For example, 4 hand cards plus
                            // 4 table cards gives 4 + 3 = 7 rated cards. Any other table count
                            // adds nothing.
                            case 4://BOAT phase
                                allCards.AddRange(playerDataController.allPlayersPlayerDataList[ii].playerCards);
                                onlyPlayerOwnerCards.AddRange(playerDataController.allPlayersPlayerDataList[ii].playerCards);
                                onlyTableCards4Debug = cardsContainer.getAllTableCards();
                                if (onlyTableCards4Debug != null)
                                {
                                    switch (onlyTableCards4Debug.Count)
                                    {
                                        // Two or three table cards fall through to the same
                                        // AddRange.
                                        case 2:
                                        case 3:
                                            allCards.AddRange(onlyTableCards4Debug);
                                            break;
                                        // Taking indexes 0 to 2 relies on getAllTableCards
                                        // returning the cards in a stable order; the fourth one is
                                        // left out.
                                        case 4:
                                            allCards.Add(onlyTableCards4Debug[0]);
                                            allCards.Add(onlyTableCards4Debug[1]);
                                            allCards.Add(onlyTableCards4Debug[2]);
                                            break;
                                    }
                                }
                                                                             
                                currCardsResult = this.GetComponent<CardsCheckingController>().getCardsResult(allCards, ii);
                                playerDataController.allPlayersPlayerDataList[ii].cardsCheckResult = currCardsResult;

                                currCardsResultOnlyPlayerOwnerCards = this.GetComponent<CardsCheckingController>().getCardsResult(onlyPlayerOwnerCards, ii);
                                playerDataController.allPlayersPlayerDataList[ii].cardsCheckResultCardsOnHand = currCardsResultOnlyPlayerOwnerCards;
                                break;
                            // Five cards in hand: two table cards are all added, while three or
                            // four are cut to the first two. For example, 5 + 2 = 7 rated cards.
                            // Any other table count adds nothing.
                            case 5://TURN phase
                                allCards.AddRange(playerDataController.allPlayersPlayerDataList[ii].playerCards);
                                onlyPlayerOwnerCards.AddRange(playerDataController.allPlayersPlayerDataList[ii].playerCards);
                                onlyTableCards4Debug = cardsContainer.getAllTableCards();
                                if (onlyTableCards4Debug != null)
                                {
                                    switch (onlyTableCards4Debug.Count)
                                    {
                                        case 2:
                                            allCards.AddRange(onlyTableCards4Debug);
                                            break;
                                        // Three and four table cards share one path that keeps
                                        // only indexes 0 and 1.
                                        case 3:
                                        case 4:
                                            allCards.Add(onlyTableCards4Debug[0]);
                                            allCards.Add(onlyTableCards4Debug[1]);
                                            break;
                                    }

                                }
                                currCardsResult = this.GetComponent<CardsCheckingController>().getCardsResult(allCards, ii);
                                
                                playerDataController.allPlayersPlayerDataList[ii].cardsCheckResult = currCardsResult;

                                currCardsResultOnlyPlayerOwnerCards = this.GetComponent<CardsCheckingController>().getCardsResult(onlyPlayerOwnerCards, ii);
                                playerDataController.allPlayersPlayerDataList[ii].cardsCheckResultCardsOnHand = currCardsResultOnlyPlayerOwnerCards;
                                break;
                        }
                        break;
                }

                // The debug text reads currCardsResult, so it is only written when one of the
                // branches above rated the hand.
                if (showBotsCards)
                {
                    //---for debug
                    Transform bt = playerDataController.allPlayersPlayerDataList[ii].ImageCardsValue.transform.Find("TextDebugCardsValue");
                    // The debug label is found by the child name TextDebugCardsValue under the
                    // seat's ImageCardsValue object.
                    Text txtBtDebug = bt.GetComponent<Text>();                    
      
                    // The text shows the result type, progressiveSequenceNumber, sameSuit and the
                    // seat's playingStyle, each on its own line.
                    if (currCardsResult != null)
                        txtBtDebug.text = (currCardsResult.CardsResultType.ToString()
                        + "\n" + currCardsResult.progressiveSequenceNumber+ "\n"+currCardsResult.sameSuit+ "\n" + playerDataController.allPlayersPlayerDataList[ii].playingStyle);
                }
                else
                {
                    // With showBotsCards off, the hand-value image of every seat that holds cards
                    // is hidden, including seat 2.
                    playerDataController.allPlayersPlayerDataList[ii].ImageCardsValue.gameObject.SetActive(false);
                }

            }

        }
    }

    /// <summary>
    /// Returns true only while the seat's currentRaiseOnHandRound is below the limit for the
    /// current phase. For example, with a limit of 3, a count of 2 allows a raise and a count of 3
    /// does not. Any phase outside the five listed returns false. The count is zeroed per phase by
    /// setCleanUpForNextHandPhase.
    /// </summary>
    public bool canRaise(int playerIdx)
    {
        bool ris = false;
        // Each phase reads its own limit field from gamesTypeModeData; the comparison is strict,
        // so a limit of 0 forbids raising in that phase.
        switch (tennesseHandHelper.gameHandPhases)
        {
            case TennesseHandHelper.GameHandPhases.HOLE:
                if(playerDataController.allPlayersPlayerDataList[playerIdx].currentRaiseOnHandRound < gamesTypeModeData.maxRaiseNumberOn_HOLE)
                    ris = true;
                break;
            case TennesseHandHelper.GameHandPhases.LAUNCH:
                if (playerDataController.allPlayersPlayerDataList[playerIdx].currentRaiseOnHandRound < gamesTypeModeData.maxRaiseNumberOn_LOUNCH)
                    ris = true;
                break;
            case TennesseHandHelper.GameHandPhases.BOAT:
                if (playerDataController.allPlayersPlayerDataList[playerIdx].currentRaiseOnHandRound < gamesTypeModeData.maxRaiseNumberOn_BOAT)
                    ris = true;
                break;
            case TennesseHandHelper.GameHandPhases.TURN:
                if (playerDataController.allPlayersPlayerDataList[playerIdx].currentRaiseOnHandRound < gamesTypeModeData.maxRaiseNumberOn_TURN)
                    ris = true;
                break;
            case TennesseHandHelper.GameHandPhases.RIVER:
                if (playerDataController.allPlayersPlayerDataList[playerIdx].currentRaiseOnHandRound < gamesTypeModeData.maxRaiseNumberOn_RIVER)
                    ris = true;
                break;
        }
        return ris;
    }

    /// <summary>
    /// Marks the seat as folded and tints its glass overlay with the fold colour. It returns true
    /// only when the seat was flagged isTheLastPlayerOnRound and
    /// tennesseHandHelper.setlastPlayerOnRound then returned -100. Any other return value, or a
    /// seat that was not last on the round, yields false.
    /// </summary>
    public bool setPlayerHasFoldNoOthersInGamePlayers(int playerIdx)
    {
        bool ris = false;

        Debug.Log("-----------------setPlayerHasFold------------------------->> : "+playerIdx);
        // The fold state is set before the last-player check, so setlastPlayerOnRound already sees
        // this seat as folded.
        playerDataController.allPlayersPlayerDataList[playerIdx].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.Fold;
        playerDataController.allPlayersPlayerDataList[playerIdx].ImageGlassState.color = gamesTypeModeData.playerStateColor_Fold;
        playerDataController.allPlayersPlayerDataList[playerIdx].ImageGlassState.enabled = true;

        // -1 is the value kept when setlastPlayerOnRound is not called, and it never equals -100.
        var lastPlayerFoldRes = -1;
        if (playerDataController.allPlayersPlayerDataList[playerIdx].isTheLastPlayerOnRound)
        {
            lastPlayerFoldRes = tennesseHandHelper.setlastPlayerOnRound(playerIdx, false);

        }

        if (lastPlayerFoldRes == -100)
        {
            ris = true;

        }
        return ris;
    }

    /// <summary>
    /// Turns a percentage bucket into a raise amount. The formula is BigBlindBet times a phase
    /// multiplier times the percentage over 100, with multipliers of 1 for HOLE, 2 for LAUNCH, 3
    /// for BOAT, 4 for TURN and 5 for RIVER. For example, with BigBlindBet 10 in BOAT at _40, the
    /// result is 10 * 3 * 40 / 100 = 12.
    /// </summary>
    public float getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage percentage)
    {
        // 100 is returned as is when the phase is not one of the five, or when the percentage is
        // not one of the five listed values.
        float ris = 100;

        // Only the local multiplier changes between phases; each inner switch repeats the same
        // five percentages.
        int valueHandIdxMultiplier = 1;

        switch (tennesseHandHelper.gameHandPhases)
        {
            case TennesseHandHelper.GameHandPhases.HOLE:
                valueHandIdxMultiplier = 1;

                switch (percentage)
                {
                    // The 20f literal makes the product a float before the division, so 1 * 10 *
                    // 20 / 100 gives 2 without integer truncation.
                    case LocalBotsAIHelper.BetResponseRaisePercentage._20:
                        ris = (TennesseHandHelper.BigBlindBet*valueHandIdxMultiplier * 20f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._40:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 40f) / 100;
                        break; 
                    case LocalBotsAIHelper.BetResponseRaisePercentage._60:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 60f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._80:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 80f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._100:
                        // _100 skips the division and returns BigBlindBet times the multiplier
                        // directly, for example 10 * 5 = 50 in RIVER.
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier);
                        break;
                }
                break;
            case TennesseHandHelper.GameHandPhases.LAUNCH:
                valueHandIdxMultiplier = 2;
                switch (percentage)
                {
                    case LocalBotsAIHelper.BetResponseRaisePercentage._20:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 20f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._40:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 40f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._60:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 60f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._80:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 80f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._100:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier);
                        break;
                }
                break;
            case TennesseHandHelper.GameHandPhases.BOAT:
                valueHandIdxMultiplier = 3;
                switch (percentage)
                {
                    case LocalBotsAIHelper.BetResponseRaisePercentage._20:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 20f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._40:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 40f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._60:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 60f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._80:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 80f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._100:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier);
                        break;
                }
                break;
            case TennesseHandHelper.GameHandPhases.TURN:
                valueHandIdxMultiplier = 4;
                switch (percentage)
                {
                    case LocalBotsAIHelper.BetResponseRaisePercentage._20:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 20f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._40:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 40f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._60:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 60f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._80:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 80f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._100:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier);
                        break;
                }
                break;
            case TennesseHandHelper.GameHandPhases.RIVER:
                valueHandIdxMultiplier = 5;
                switch (percentage)
                {
                    case LocalBotsAIHelper.BetResponseRaisePercentage._20:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 20f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._40:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 40f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._60:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 60f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._80:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier * 80f) / 100;
                        break;
                    case LocalBotsAIHelper.BetResponseRaisePercentage._100:
                        ris = (TennesseHandHelper.BigBlindBet * valueHandIdxMultiplier);
                        break;
                }
                break;

        }

        return ris;
    }

    /// <summary>
    /// Clears the dealer marker on every seat, then lights exactly one, chosen with the same rule
    /// as getPlayerDealerPos. The seat one index below playerIdx is preferred, wrapping 0 to 4; if
    /// it has folded, lower seats are tried in turn, stopping before playerIdx itself.
    /// </summary>
    private void setPlayerDealerUI(int playerIdx)
    {        
        // Switching every marker off first is what lets getDealerName find a single enabled marker
        // afterwards.
        for (int kk = 0; kk < playerDataController.allPlayersPlayerDataList.Count; kk++)
        {
            playerDataController.allPlayersPlayerDataList[kk].ImageDealer.enabled = false;
        }

        // An index outside 0 to 4 matches no case, so seat 0 gets the marker.
        int res = 0;
        switch (playerIdx)
        {
            // Seat 0 looks at 4, then 3, 2 and 1. If all four have folded, res stays at 4 and the
            // folded seat 4 still gets the marker.
            case 0:
                res = 4;
                if (playerDataController.allPlayersPlayerDataList[res].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                {
                    if (playerDataController.allPlayersPlayerDataList[3].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 3;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[2].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 2;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[1].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 1;
                    }
                }
                break;
            // Seat 1 checks 0 first, then 4, 3 and 2, in the same wrapping downward order.
            case 1:
                res = 0;
                if (playerDataController.allPlayersPlayerDataList[res].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                {
                    if (playerDataController.allPlayersPlayerDataList[4].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 4;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[3].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 3;
                    }else if (playerDataController.allPlayersPlayerDataList[2].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 2;
                    }
                }
                break;
            // Seat 2 checks 1, then 0, 4 and 3. For example, with 1 and 0 folded and 4 active, the
            // marker lands on 4.
            case 2:
                res = 1;
                if (playerDataController.allPlayersPlayerDataList[res].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                {
                    if (playerDataController.allPlayersPlayerDataList[0].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 0;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[4].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 4;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[3].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 3;
                    }
                }
                break;
            // Seat 3 checks 2, then 1, 0 and 4.
            case 3:
                res = 2;
                if (playerDataController.allPlayersPlayerDataList[res].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                {
                    if (playerDataController.allPlayersPlayerDataList[1].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 1;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[0].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 0;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[4].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 4;
                    }
                }
                break;
            // Seat 4 checks 3, then 2, 1 and 0.
            case 4:
                res = 3;
                if (playerDataController.allPlayersPlayerDataList[res].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                {
                    if (playerDataController.allPlayersPlayerDataList[2].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 2;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[1].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 1;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[0].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 0;
                    }
                }
                break;
        }
        playerDataController.allPlayersPlayerDataList[res].ImageDealer.enabled = true;
    }

    /// <summary>
    /// Returns the dealer seat for playerIdx without touching the UI, using the same preference
    /// order as setPlayerDealerUI. Both methods must be changed together to stay in agreement. For
    /// example, with playerIdx 3 and seat 2 folded, the result is 1 if seat 1 is still in play.
    /// </summary>
    public int getPlayerDealerPos(int playerIdx)
    {
        int res = 0;
        switch (playerIdx)
        {
            case 0:
                res = 4;
                if (playerDataController.allPlayersPlayerDataList[res].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                {
                    if (playerDataController.allPlayersPlayerDataList[3].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 3;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[2].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 2;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[1].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 1;
                    }
                }
                break;
            case 1:
                res = 0;
                if (playerDataController.allPlayersPlayerDataList[res].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                {
                    if (playerDataController.allPlayersPlayerDataList[4].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 4;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[3].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 3;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[2].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 2;
                    }
                }
                break;
            case 2:
                res = 1;
                if (playerDataController.allPlayersPlayerDataList[res].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                {
                    if (playerDataController.allPlayersPlayerDataList[0].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 0;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[4].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 4;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[3].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 3;
                    }
                }
                break;
            case 3:
                res = 2;
                if (playerDataController.allPlayersPlayerDataList[res].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                {
                    if (playerDataController.allPlayersPlayerDataList[1].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 1;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[0].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 0;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[4].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 4;
                    }
                }
                break;
            case 4:
                res = 3;
                if (playerDataController.allPlayersPlayerDataList[res].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                {
                    if (playerDataController.allPlayersPlayerDataList[2].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 2;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[1].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 1;
                    }
                    else if (playerDataController.allPlayersPlayerDataList[0].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        res = 0;
                    }
                }
                break;
        }

        // When every candidate has folded, the first candidate is still returned; an index outside
        // 0 to 4 gives 0.
        return res;
    }

    /// <summary>
    /// Reads the dealer from UI state rather than game state: it returns the _name of the seat
    /// whose ImageDealer is enabled, or the empty string if none is. If several markers were
    /// enabled, the last one in list order would win.
    /// </summary>
    private string getDealerName()
    {
        string res = "";
        for(int i = 0; i < playerDataController.allPlayersPlayerDataList.Count; i++)
        {
            if (playerDataController.allPlayersPlayerDataList[i].ImageDealer.enabled == true)
            {
                res = playerDataController.allPlayersPlayerDataList[i]._name;
            }
        }
        return res;
    }

    /// <summary>
    /// Zeroes every seat's raise counter and blanks its debug raise, last-bet and last-action
    /// texts. canRaise starts counting again from zero for the next phase only after this runs.
    /// </summary>
    public void setCleanUpForNextHandPhase()
    {
        for (int jj = 0; jj < playerDataController.allPlayersPlayerDataList.Count; jj++)
        {
            playerDataController.allPlayersPlayerDataList[jj].currentRaiseOnHandRound = 0;
            playerDataController.allPlayersPlayerDataList[jj].TextRaiseCounterDebug.text = "0";
            playerDataController.allPlayersPlayerDataList[jj].TextCoinsLastBetDebug.text = "0";
            playerDataController.allPlayersPlayerDataList[jj].TextLastAction.text = ""; 
        }
    }

    /// <summary>
    /// Waits five seconds and then hides the bubble. Each call to setDealerBouble with autoHide
    /// starts its own timer, and the timer hides the bubble whatever was shown on it in the
    /// meantime.
    /// </summary>
    IEnumerator autoHideDealerBuoble()
    {
        yield return new WaitForSeconds(5f);
        ImageDealerBouble.SetActive(false);
    }
    /// <summary>
    /// Has two separate modes. With isWelcomeMessage set, only the table info text is written, and
    /// message, autoHide and showSeconds are ignored. Otherwise the dealer bubble object is shown
    /// or hidden, and message is written into its TextMessage child.
    /// </summary>
    public void setDealerBouble(bool wantShow, string message, bool autoHide=false,bool showSeconds=true, bool isWelcomeMessage =false)
    {
        if (isWelcomeMessage)
        {
            if (wantShow)
            {
                // A daily challenge replaces any welcome text with a fixed label and returns
                // before the hand type is considered.
                if(isDailyChallenge)
                {
                    if (variousUIComponents.TextInfoOnTable != null)
                    {
                        variousUIComponents.TextInfoOnTable.text = "Daily Challenge";
                    }
                    return;
                }



                string tmpWelcome = "";

                // A fresh game greets the players, while a continued hand shows
                // RoundSavedDataContainer.currentRound in place of the greeting line.
                if (!isContinuingTheHand)
                {
                    // A hand type outside the seven listed leaves tmpWelcome empty, and that empty
                    // text is still written to the table.
                    switch(TennesseHandHelper.SharedGameHandType)
                    {
                        case TennesseHandHelper.GameHandType._123:
                            tmpWelcome = "Bounty Hunter\nWelcome Players\nTennessee Slow Hand 123";
                            break;
                        case TennesseHandHelper.GameHandType._222:
                            tmpWelcome = "Bounty Hunter\nWelcome Players\nTennessee Gambler 222";
                            break;
                        case TennesseHandHelper.GameHandType._321:
                            tmpWelcome = "Bounty Hunter\nWelcome Players\nTennessee Big Hole 321";
                            break;
                        case TennesseHandHelper.GameHandType._421:
                            tmpWelcome = "Bounty Hunter\nWelcome Players\nTennessee Steamer 421";
                            break;
                        case TennesseHandHelper.GameHandType._322:
                            tmpWelcome = "Bounty Hunter\nWelcome Players\nTennessee Hustler 322";
                            break;
                        case TennesseHandHelper.GameHandType._223:
                            tmpWelcome = "Bounty Hunter\nWelcome Players\nTennessee Riverboat 223";
                            break;
                        case TennesseHandHelper.GameHandType._124:
                            tmpWelcome = "Bounty Hunter\nWelcome Players\nTennessee Red Dog 124";
                            break;
                    }

                    // The null checks let scenes that lack these text components use the method
                    // without an exception.
                    if (variousUIComponents.TextInfoOnTable != null)
                    {
                        variousUIComponents.TextInfoOnTable.text = tmpWelcome;
                    }
                }
                else
                {
                    switch (TennesseHandHelper.SharedGameHandType)
                    {
                        case TennesseHandHelper.GameHandType._123:
                            tmpWelcome = "Bounty Hunter\nHand : "+ RoundSavedDataContainer.currentRound+"\nTennessee Slow Hand 123";
                            break;
                        case TennesseHandHelper.GameHandType._222:
                            tmpWelcome = "Bounty Hunter\nHand : " + RoundSavedDataContainer.currentRound + "\nTennessee Gambler 222";
                            break;
                        case TennesseHandHelper.GameHandType._321:
                            tmpWelcome = "Bounty Hunter\nHand : " + RoundSavedDataContainer.currentRound + "\nTennessee Big Hole 321";
                            break;
                        case TennesseHandHelper.GameHandType._421:
                            tmpWelcome = "Bounty Hunter\nHand : " + RoundSavedDataContainer.currentRound + "\nTennessee Steamer 421";
                            break;
                        case TennesseHandHelper.GameHandType._322:
                            tmpWelcome = "Bounty Hunter\nHand : " + RoundSavedDataContainer.currentRound + "\nTennessee Hustler 322";
                            break;
                        case TennesseHandHelper.GameHandType._223:
                            tmpWelcome = "Bounty Hunter\nHand : " + RoundSavedDataContainer.currentRound + "\nTennessee Riverboat 223";
                            break;
                        case TennesseHandHelper.GameHandType._124:
                            tmpWelcome = "Bounty Hunter\nHand : " + RoundSavedDataContainer.currentRound + "\nTennessee Red Dog 124";
                            break;
                    }

                    if (variousUIComponents.TextInfoOnTable != null)
                    {
                        variousUIComponents.TextInfoOnTable.text = tmpWelcome;
                    }

                }
            }
            else
            {
                // Hiding in welcome mode clears both the welcome text and the table info text.
                if (variousUIComponents.TextWelcomeOnWelcome != null)
                {
                    variousUIComponents.TextWelcomeOnWelcome.text = "";
                }

                if (variousUIComponents.TextInfoOnTable != null)
                {
                    variousUIComponents.TextInfoOnTable.text = "";
                }
            }

        }
        else
        {
            if (wantShow)
            {
                ImageDealerBouble.SetActive(true);
                // showSeconds only toggles the TextCountDown child's visibility; this method never
                // writes its value.
                if (!showSeconds)
                {
                    ImageDealerBouble.transform.Find("TextCountDown").GetComponent<Text>().enabled = false;
                }
                else
                {
                    ImageDealerBouble.transform.Find("TextCountDown").GetComponent<Text>().enabled = true;
                }
                // The child objects are found by name each call, so renaming TextCountDown or
                // TextMessage in the scene breaks these lookups.
                ImageDealerBouble.transform.Find("TextMessage").GetComponent<Text>().text = message;
                if (autoHide)
                {
                    StartCoroutine(autoHideDealerBuoble());
                }

            }
            else
            {
                // Hiding the bubble also clears the welcome text but leaves the table info text as
                // it is.
                ImageDealerBouble.SetActive(false);

                if (variousUIComponents.TextWelcomeOnWelcome != null)
                {
                    variousUIComponents.TextWelcomeOnWelcome.text = "";
                }
            }
        }

    }

    /// <summary>
    /// As an iterator, this method does nothing unless run through StartCoroutine. Flags are
    /// checked in priority order: wantDisableAll, then wantDisable, then show. With highlighting,
    /// the label is enlarged and, for raises, blinks; after 3 seconds it returns to normal scale.
    /// That is 3.3 seconds in total when isRaise adds its extra 0.3-second wait.
    /// </summary>
    public IEnumerator setLastPlayerBetValue(bool wantDisable, int playerIdx, bool wantDisableAll, bool wantHighLight, float value, bool isRaise)
    {
        if (wantDisableAll)
        {
            // The disable-all path hides labels only for seats whose isHuman is false; human seats
            // keep theirs.
            foreach (LocalGamePlayerDataController.AllPlayersPlayerData playerData in playerDataController.allPlayersPlayerDataList)
            {
                if (!playerData.isHuman)
                {
                    playerData.ImagePlayerLastBet.SetActive(false);
                }
            }
        }
        else if (wantDisable)
        {
            playerDataController.allPlayersPlayerDataList[playerIdx].ImagePlayerLastBet.SetActive(false);
        }
        else
        {
            playerDataController.allPlayersPlayerDataList[playerIdx].ImagePlayerLastBet.SetActive(true);
            // The value is formatted with BBChipController.getCashValueFromFloatStatic, and the
            // blink below passes the same formatted text.
            playerDataController.allPlayersPlayerDataList[playerIdx].ImagePlayerLastBet.transform.Find("TextLastPlayerBet").GetComponent<Text>().text = BBChipController.getCashValueFromFloatStatic(value);

            if (wantHighLight)
            {
                // Seats 1 and 3 are scaled to 1.7 and all other seats to 2.
                if (playerIdx == 1 || playerIdx == 3)
                {
                    playerDataController.allPlayersPlayerDataList[playerIdx].ImagePlayerLastBet.transform.localScale = new Vector3(1.7f, 1.7f, 1f);
                }
                else
                {
                    playerDataController.allPlayersPlayerDataList[playerIdx].ImagePlayerLastBet.transform.localScale = new Vector3(2f, 2f, 1f);
                }

                if (isRaise)
                {
                    playerDataController.allPlayersPlayerDataList[playerIdx].ImagePlayerLastBet.transform.Find("TextLastPlayerBet").GetComponent<FlashingTextScript>().StartBlinking(BBChipController.getCashValueFromFloatStatic(value));
                    // forceStopBlink runs as its own coroutine, so the blink is stopped three
                    // seconds from now, independently of the waits in this method.
                    StartCoroutine(forceStopBlink(playerIdx));
                    yield return new WaitForSeconds(0.3f);
                }

                yield return new WaitForSeconds(3f);
                // The scale is reset only on the highlight path; labels shown without highlight
                // keep their current scale.
                playerDataController.allPlayersPlayerDataList[playerIdx].ImagePlayerLastBet.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }
    }

    /// <summary>
    /// Waits three seconds and then runs the StopBlinking coroutine of the label's
    /// FlashingTextScript with null and false.
    /// </summary>
    IEnumerator forceStopBlink(int playerIdx)
    {
        yield return new WaitForSeconds(3f);
        StartCoroutine(playerDataController.allPlayersPlayerDataList[playerIdx].ImagePlayerLastBet.transform.Find("TextLastPlayerBet").GetComponent<FlashingTextScript>().StopBlinking(null, false));
    }

    /// <summary>
    /// Activates or deactivates every object in debugUIlist in one pass.
    /// </summary>
    private void setAdvancedView(bool wantShow)
    {
        if (wantShow)
        {
            foreach (GameObject go in debugUIlist)
            {
                go.SetActive(true);
            }
            return;
        }

        foreach (GameObject go in debugUIlist)
        {
            go.SetActive(false);
        }
    }

    /// <summary>
    /// Does the same as setAdvancedView, but takes the Toggle itself so it can be wired to a UI
    /// toggle's change event and read its isOn state.
    /// </summary>
    public void OnShowDebugToggleChange(Toggle t)
    {
        if (t.isOn)
        {
            foreach (GameObject go in debugUIlist)
            {
                go.SetActive(true);
            }
            return;
        }

        foreach (GameObject go in debugUIlist)
        {
            go.SetActive(false);
        }
    }

    /// <summary>
    /// Static, so this flag and the one below are shared by every instance of the class rather than
    /// kept per component.
    /// </summary>
    public static bool wantLogOnWebServer = false;
    public static bool simulateGiveMedalForJackPot = false;

    /// <summary>
    /// Serializable lets Unity store and show this class in the inspector when it is used as a
    /// field type. It holds cards with matching Vector2 lists for seats 0 and 1 and for the
    /// community cards.
    /// </summary>
    [Serializable]
    public class DebugReproduce
    {
        public List<BBcard> cardsPlayer_0;
        public List<Vector2> valuesPlayer_0;
        
        public List<BBcard> cardsPlayer_1;
        public List<Vector2> valuesPlayer_1;
        
        public List<BBcard> cardsComunity;
        public List<Vector2> valuesComunity;
    }

    /// <summary>
    /// Static default path shared by all instances; code elsewhere may replace it before a deck is
    /// loaded.
    /// </summary>
    public static string currentSharedPredefinedDeckFileName = "DailyChallenge/CardsDeck_1/1_deck";

    /// <summary>
    /// Static flag read by setDealerBouble: when set, the table text shows the saved round number
    /// instead of the greeting.
    /// </summary>
    public static bool isContinuingTheHand = false;

 
    /// <summary>
    /// Static flag shared across instances; none of the methods above read it.
    /// </summary>
    public static bool staticAutomateHumanPlayerBet = false;
}
