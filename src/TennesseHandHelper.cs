/*
 * Runs the dealing and betting steps of one hand at a five-seat table and keeps the blind amounts
 * that every hand shares. Static fields hold the blind sizes, which UpdateBlinds recomputes from
 * the hand count and the buy-in level. The dealing coroutines walk the seats from the one after
 * the dealer round to the dealer, sending first cards and then boat cards through gameController.
 * executeCommonJobForPhases runs one seat's turn, human or bot, and every chip movement goes
 * through executeBet, which updates the pot and the seat data. The seat-rotation helpers pick the
 * next, first and last active seat from each seat's playerStateOnTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TennesseHandHelper : MonoBehaviour
{

    public enum ActionRequestType { OpeningBlind, SmallBlind, BigBlind, Bet, BlindBetDone, Discard };													
    /// <summary>
    /// Picks which buttons setPanelMakeNormalBets shows: see_raise_fold when the seat may raise and
    /// see_fold when it may not. In this class see_bet_fold is passed only when the panel is being
    /// hidden.
    /// </summary>
    public enum ButtonsOnNormalBettingMode { see_bet_fold, see_raise_fold, see_fold }							
    /// <summary>
    /// Passed to setHandActionTextComponent to label a seat's last move. In this class Check marks
    /// a zero-value SEE or bot Bet, BetAsRaise marks the human BET button, and OutNoCoins marks a
    /// seat that cannot cover a bet.
    /// </summary>
    public enum PlayersLastAction { Bet, Raise, Fold, OutNoCoins, OpeningBlind, SmallBlind, BigBlind, BetAsRaise, BetSee, Check }					
    /// <summary>
    /// The blind amounts are static, so every instance and any later scene reads the values the
    /// last UpdateBlinds call left. 25/50/100 are also the values UpdateBlinds restores when
    /// isSkillzGame is true.
    /// </summary>
    public static float OpeningBet = 25;										// inbuy in
    public static float SmallBlindBet = 50;
    public static float BigBlindBet = 100;
    /// <summary>
    /// Static like the blinds, so a choice made before the hand scene loads is still present there.
    /// The instance field gameHandType, not this one, drives dealing in this class.
    /// </summary>
    public static GameHandType SharedGameHandType = GameHandType._421;
    public static GameHandDifficulty SharedGameHandDifficulty = GameHandDifficulty.Greenhorn;
    public static bool IsAdvancedView = true;
    public static int playerAvatarIdx = 0;
    /// <summary>
    /// Selects the base row in UpdateBlinds. An unset value reads as _10k, the enum's first member
    /// and the default for a static enum field.
    /// </summary>
    public static BlindLevelByBuyInValue blindLevelByBuyInValue;
    public static LeaderBoardsController.TotWinningType totWinningType;
    public static List<int> botsOnGameHand;
    public static List<string> botsNameOnGameHand;
    public static string humanPlayerName;

    /// <summary>
    /// Each level multiplies the base blinds by ten: the starting big blinds are 50, 500, 5000 and
    /// 50000.
    /// </summary>
    public enum BlindLevelByBuyInValue
    {
        _10k, _100k, _1000k, _10000k
    }

    /// <summary>
    /// Recomputes the three static blind amounts. The multiplier doubles every six hands and stops
    /// growing at 32. playSound becomes true only on the exact hand where a new step begins, so a
    /// caller can play a cue once per level. setStartingValue skips the multiplier and loads the
    /// level's first values. Example: hand 13 at _100k gives 13 / 6 = 2, so the multiplier is 4 and
    /// the blinds are 500, 1000 and 2000.
    /// </summary>
    public static void UpdateBlinds(bool setStartingValue, int currentHandsNumber, out bool playSound, bool isSkillzGame = false)
    {
        int multiItemForValue = 1;
        // Cleared first so that every exit path, including the isSkillzGame return, leaves the out
        // parameter assigned, as C# requires.
        playSound = false;

        // With isSkillzGame the hand count and the buy-in level are both ignored, the blinds are
        // pinned at 25/50/100, and no sound is requested.
        if(isSkillzGame)
        {
            OpeningBet = 25;
            SmallBlindBet = 50;
            BigBlindBet = 100;
            return;
        }

        // Integer division groups the hands in sixes: 0–5 → 1, 6–11 → 2, 12–17 → 4, 18–23 → 8,
        // 24–29 → 16, and 30 or more → 32. A count of -6 or lower gives a negative quotient and
        // also lands on 32.
        switch (currentHandsNumber / 6)
        {
            case 0:
                multiItemForValue = 1;
                break;
            case 1:
                multiItemForValue = 2;
                if (currentHandsNumber == 6)
                {
                    playSound = true;
                }
                break;
            case 2:
                multiItemForValue = 4;
                if (currentHandsNumber == 12)
                {
                    playSound = true;
                }
                break;
            case 3:
                multiItemForValue = 8;
                if (currentHandsNumber == 18)
                {
                    playSound = true;
                }
                break;
            case 4:
                multiItemForValue = 16;
                if (currentHandsNumber == 24)
                {
                    playSound = true;
                }
                break;
            default:
                multiItemForValue = 32;
                if (currentHandsNumber == 30)
                {
                    playSound = true;
                }
                break;
        }

        // The buy-in level picks one row. A starting call uses the row's first values, and a later
        // call scales the row by the multiplier. There is no default branch, so a level outside
        // the four members leaves the blinds unchanged.
        switch (blindLevelByBuyInValue)
        {
            case BlindLevelByBuyInValue._10k:
                if (setStartingValue)
                {
                    OpeningBet = 12;
                    SmallBlindBet = 25;
                    BigBlindBet = 50;
                }
                else
                {
                    // 12.5 is a float literal, so OpeningBet can hold a half value. At multiplier
                    // 1 it is 12.5; at multiplier 2 the row gives 25, 50 and 100.
                    OpeningBet = 12.5f * multiItemForValue;
                    SmallBlindBet = 25 * multiItemForValue;
                    BigBlindBet = 50 * multiItemForValue;
                }
                break;
            case BlindLevelByBuyInValue._100k:
                if (setStartingValue)
                {
                    OpeningBet = 125;
                    SmallBlindBet = 250;
                    BigBlindBet = 500;
                }
                else
                {
                    OpeningBet = 125 * multiItemForValue;
                    SmallBlindBet = 250 * multiItemForValue;
                    BigBlindBet = 500 * multiItemForValue;
                }
                break;
            case BlindLevelByBuyInValue._1000k:
                if (setStartingValue)
                {
                    OpeningBet = 1250;
                    SmallBlindBet = 2500;
                    BigBlindBet = 5000;
                }
                else
                {
                    OpeningBet = 1250 * multiItemForValue;
                    SmallBlindBet = 2500 * multiItemForValue;
                    BigBlindBet = 5000 * multiItemForValue;
                }
                break;
            case BlindLevelByBuyInValue._10000k:
                if (setStartingValue)
                {
                    OpeningBet = 12500;
                    SmallBlindBet = 25000;
                    BigBlindBet = 50000;
                }
                else
                {
                    OpeningBet = 12500 * multiItemForValue;
                    SmallBlindBet = 25000 * multiItemForValue;
                    BigBlindBet = 50000 * multiItemForValue;
                }
                break;
        }
    }

    public enum GameHandSecretOpen { Secret, Open }							// open will apear after selecting all cards
    public enum GameHandType { _222, _223, _321, _322, _123, _124, _421 }		// how many will play => in each phase modify all players except dealer
    public enum GameHandDifficulty { Greenhorn, Cowboy, Outlaw, Legend, }
    public enum GameHandPhases { BLIND_BET, HOLE, LAUNCH, BOAT, MEN_OVERBOARD, TURN, RIVER, SHOWDOWN }

    /// <summary>
    /// Returns how many cards each seat gets in the first deal; the count matches the first digit
    /// of each type's name, so _321 gives 3. An unlisted value yields 0, and giveFirstCards then
    /// deals all four rounds, because it stops early only on 1, 2 or 3.
    /// </summary>
    public int getCardsNumberForHandType(GameHandType _type)
    {
        int returnedValue = 0;
        switch (_type)
        {
            case GameHandType._222:
                returnedValue = 2;
                break;
            case GameHandType._123:
                returnedValue = 1;
                break;
            case GameHandType._124:
                returnedValue = 1;
                break;
            case GameHandType._223:
                returnedValue = 2;
                break;
            case GameHandType._321:
                returnedValue = 3;
                break;
            case GameHandType._322:
                returnedValue = 3;
                break;
            case GameHandType._421:
                returnedValue = 4;
                break;
            default:
                break;
        }
        return returnedValue;
    }

    /// <summary>
    /// Deals the boat cards for gameHandType one card slot at a time, pausing 0.2 s after each
    /// slot. The boat slots start right after the slots the first deal filled: _222 fills slots 0–1
    /// first and takes boat slots 2 and 3, while _421 fills 0–3 and takes slot 4.
    /// </summary>
    public IEnumerator executeGiveBoatCards()
    {
        switch (gameHandType)
        {
            // BOATE :
            //1	2	3	4	5	6
            //0	2	2	2	2	1
            case GameHandType._123:
                // give boats
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(1));
                yield return new WaitForSeconds(0.2f);
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(2));
                yield return new WaitForSeconds(0.2f);
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(3));
                yield return new WaitForSeconds(0.2f);
                break;
            case GameHandType._124:
                // give boats
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(1));
                yield return new WaitForSeconds(0.2f);
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(2));
                yield return new WaitForSeconds(0.2f);
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(3));
                yield return new WaitForSeconds(0.2f);
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(4));
                yield return new WaitForSeconds(0.2f);
                break;
            case GameHandType._222:
                // give boats
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(2));
                yield return new WaitForSeconds(0.2f);
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(3));
                yield return new WaitForSeconds(0.2f);
                break;
            case GameHandType._223:
                // give boats
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(2));
                yield return new WaitForSeconds(0.2f);
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(3));
                yield return new WaitForSeconds(0.2f);
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(4));
                yield return new WaitForSeconds(0.2f);
                break;
            case GameHandType._321:
                // give boats
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(3));
                yield return new WaitForSeconds(0.2f);
                break;
            case GameHandType._322:
                // give boats
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(3));
                yield return new WaitForSeconds(0.2f);
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(4));
                yield return new WaitForSeconds(0.2f);
                break;
            case GameHandType._421:
                // give boats
                yield return StartCoroutine(sendCardsToPlayersBoatPhase(4));
                yield return new WaitForSeconds(0.2f);
                break;
            default:
                break;
        }
        // Reached after the switch for every type, including an unlisted one, so
        // assignCardsToPlayers runs once the boat slots are done even when no boat card was dealt.
        gameController.assignCardsToPlayers();
    }
    /// <summary>
    /// Gives card slot cardsPosIdx to each seat in dealing order. It waits for each send coroutine
    /// to finish and then pauses 0.2 s before the next seat.
    /// </summary>
    IEnumerator sendCardsToPlayersBoatPhase(int cardsPosIdx)
    {
        List<int> cardsTGPos = new List<int>();
        // Builds the dealing order: it starts at the seat after the dealer and wraps round, so the
        // dealer comes last. A dealer at 2 gives 3, 4, 0, 1, 2. A dealer position outside 0–4
        // leaves the list empty, and nobody is dealt.
        switch (gameController.getPlayerDealerPos(currentDealer))
        {
            case 0:
                cardsTGPos.Add(1);
                cardsTGPos.Add(2);
                cardsTGPos.Add(3);
                cardsTGPos.Add(4);
                cardsTGPos.Add(0);
                break;
            case 1:
                cardsTGPos.Add(2);
                cardsTGPos.Add(3);
                cardsTGPos.Add(4);
                cardsTGPos.Add(0);
                cardsTGPos.Add(1);
                break;
            case 2:
                cardsTGPos.Add(3);
                cardsTGPos.Add(4);
                cardsTGPos.Add(0);
                cardsTGPos.Add(1);
                cardsTGPos.Add(2);
                break;
            case 3:
                cardsTGPos.Add(4);
                cardsTGPos.Add(0);
                cardsTGPos.Add(1);
                cardsTGPos.Add(2);
                cardsTGPos.Add(3);
                break;
            case 4:
                cardsTGPos.Add(0);
                cardsTGPos.Add(1);
                cardsTGPos.Add(2);
                cardsTGPos.Add(3);
                cardsTGPos.Add(4);
                break;
            default:
                break;
        }

        for (int x = 0; x < cardsTGPos.Count; x++)
        {
            // Boat cards also go to seats that are OutForCoinsEndingHand. The first deal, by
            // contrast, gives cards only to seats that are InGame.
            if (gameController.playerDataController.allPlayersPlayerDataList[cardsTGPos[x]].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                || gameController.playerDataController.allPlayersPlayerDataList[cardsTGPos[x]].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
            {
                // The human is served without a seat index, while a bot send needs the seat
                // number; both sends take the card slot.
                if (gameController.playerDataController.allPlayersPlayerDataList[cardsTGPos[x]].isHuman)
                {
                    yield return StartCoroutine(gameController.sendCardToPlayerHuman(cardsPosIdx));
                }
                else
                {
                    yield return StartCoroutine(gameController.sendCardToPlayerBot(cardsTGPos[x], cardsPosIdx));
                }
                yield return new WaitForSeconds(0.2f);
            }
        }
    }

    /// <summary>
    /// Resets the deck, waits one second, then runs the first deal with the card count of the
    /// current gameHandType; an unlisted type deals nothing. The coroutine ends once the last card
    /// of that deal has been sent, so a caller that yields on it sees a finished first deal.
    /// </summary>
    public IEnumerator executeStartGameHand()
    {                       //   ORIGINAL
        //222 - 
        //223 -121
        //321 -232  ---> 221 - second
        //322 -121  ---> 112 - first
        //123 -311
        //124 -131
        //421 -331 
        gameController.cardsContainer.InitializeDeck();
        yield return new WaitForSeconds(1f);

        // Every branch passes the count for its own case, which equals
        // getCardsNumberForHandType(gameHandType).
        switch (gameHandType)
        {   //startCards
            case GameHandType._222:
                // give cards
                yield return StartCoroutine(giveFirstCards(getCardsNumberForHandType(GameHandType._222)));
                break;
            case GameHandType._123:
                // give cards
                yield return StartCoroutine(giveFirstCards(getCardsNumberForHandType(GameHandType._123)));
                break;
            case GameHandType._124:
                // give cards
                yield return StartCoroutine(giveFirstCards(getCardsNumberForHandType(GameHandType._124)));
                break;
            case GameHandType._223:
                // give cards
                yield return StartCoroutine(giveFirstCards(getCardsNumberForHandType(GameHandType._223)));
                break;
            case GameHandType._321:
                // give cards
                yield return StartCoroutine(giveFirstCards(getCardsNumberForHandType(GameHandType._321)));
                break;
            case GameHandType._322:
                // give cards
                yield return StartCoroutine(giveFirstCards(getCardsNumberForHandType(GameHandType._322)));
                break;
            case GameHandType._421:
                // give cards
                yield return StartCoroutine(giveFirstCards(getCardsNumberForHandType(GameHandType._421)));
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Looks up an active LeaderBoardsController in the scene when this component starts. The field
    /// is null if none is found.
    /// </summary>
    private void Start()
    {
        leaderBoardsController = FindObjectOfType(typeof(LeaderBoardsController)) as LeaderBoardsController;
    }

    /// <summary>
    /// Every coroutine and helper here reaches the seats, cards, panels and sounds through this
    /// reference, so it has to be set before any of them runs.
    /// </summary>
    public GameControllerInHandsScene gameController;
    /// <summary>
    /// Deals the first cards round by round: round k sends card slot k to each seat in order, and
    /// the method stops after round number. Only InGame seats get cards here, while the boat deal
    /// also serves OutForCoinsEndingHand seats. Example: number 2 with the dealer at 0 sends slot 0
    /// to seats 1, 2, 3, 4, 0, then slot 1 in the same order.
    /// </summary>
    IEnumerator giveFirstCards(int number)
    {
        List<int> cardsTGPos = new List<int>();

        // Same rotation as in sendCardsToPlayersBoatPhase: the seats after the dealer come first
        // and the dealer comes last. An unknown position gives an empty list.
        int dealerPos = gameController.getPlayerDealerPos(currentDealer);
        switch (dealerPos)
        {
            case 0:
                cardsTGPos.Add(1);
                cardsTGPos.Add(2);
                cardsTGPos.Add(3);
                cardsTGPos.Add(4);
                cardsTGPos.Add(0);
                break;
            case 1:
                cardsTGPos.Add(2);
                cardsTGPos.Add(3);
                cardsTGPos.Add(4);
                cardsTGPos.Add(0);
                cardsTGPos.Add(1);
                break;
            case 2:
                cardsTGPos.Add(3);
                cardsTGPos.Add(4);
                cardsTGPos.Add(0);
                cardsTGPos.Add(1);
                cardsTGPos.Add(2);
                break;
            case 3:
                cardsTGPos.Add(4);
                cardsTGPos.Add(0);
                cardsTGPos.Add(1);
                cardsTGPos.Add(2);
                cardsTGPos.Add(3);
                break;
            case 4:
                cardsTGPos.Add(0);
                cardsTGPos.Add(1);
                cardsTGPos.Add(2);
                cardsTGPos.Add(3);
                cardsTGPos.Add(4);
                break;
            default:
                break;
        }

		// Logs the dealing order with the dealer index; it changes no state.
		for (int x = 0; x < cardsTGPos.Count; x++)
		{
			Debug.Log(">>>>>>>>>>>>>>>>>>>>>> giveFirstCards ------------------> : " + cardsTGPos[x] + " : " + currentDealer);
		}


        for (int x = 0; x < cardsTGPos.Count; x++)
        {
            if (gameController.playerDataController.allPlayersPlayerDataList[cardsTGPos[x]].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame)
            {
                if (gameController.playerDataController.allPlayersPlayerDataList[cardsTGPos[x]].isHuman)
                {
                    yield return StartCoroutine(gameController.sendCardToPlayerHuman(0));
                }
                else
                {
                    yield return StartCoroutine(gameController.sendCardToPlayerBot(cardsTGPos[x], 0));
                }
                yield return new WaitForSeconds(.02f);
            }
            // In the first round this extra 0.02 s wait runs for every seat, dealt or not, so
            // skipped seats still take time. Later rounds wait only after a card has been dealt.
            yield return new WaitForSeconds(.02f);
        }
        // These early exits make number the round count: 1 stops after slot 0, 2 stops after slot
        // 1 and 3 stops after slot 2. Any other value runs all four rounds.
        if (number == 1)
        {
            yield break;
        }
        for (int x = 0; x < cardsTGPos.Count; x++)
        {
            if (gameController.playerDataController.allPlayersPlayerDataList[cardsTGPos[x]].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame)
            {
                if (gameController.playerDataController.allPlayersPlayerDataList[cardsTGPos[x]].isHuman)
                {
                    yield return StartCoroutine(gameController.sendCardToPlayerHuman(1));
                }
                else
                {
                    yield return StartCoroutine(gameController.sendCardToPlayerBot(cardsTGPos[x], 1));
                }
                yield return new WaitForSeconds(.02f);
            }
        }
        if (number == 2)
        {
            yield break;
        }
        for (int x = 0; x < cardsTGPos.Count; x++)
        {
            if (gameController.playerDataController.allPlayersPlayerDataList[cardsTGPos[x]].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame)
            {
                if (gameController.playerDataController.allPlayersPlayerDataList[cardsTGPos[x]].isHuman)
                {
                    yield return StartCoroutine(gameController.sendCardToPlayerHuman(2));
                }
                else
                {
                    yield return StartCoroutine(gameController.sendCardToPlayerBot(cardsTGPos[x], 2));
                }
                yield return new WaitForSeconds(.02f);
            }
        }
        if (number == 3)
        {
            yield break;
        }
        for (int x = 0; x < cardsTGPos.Count; x++)
        {
            if (gameController.playerDataController.allPlayersPlayerDataList[cardsTGPos[x]].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame)
            {
                if (gameController.playerDataController.allPlayersPlayerDataList[cardsTGPos[x]].isHuman)
                {
                    yield return StartCoroutine(gameController.sendCardToPlayerHuman(3));
                }
                else
                {
                    yield return StartCoroutine(gameController.sendCardToPlayerBot(cardsTGPos[x], 3));
                }
                yield return new WaitForSeconds(.02f);
            }
        }
    }

    /// <summary>
    /// Ends at once without touching any state.
    /// </summary>
    public IEnumerator executeRequestResponse()
    {
        yield break;
    }

    private LeaderBoardsController leaderBoardsController;
    /// <summary>
    /// Moves value coins from seat playerIdx into the pot and refreshes the pot and seat texts.
    /// First it checks the seat's coinsCurrent. When the seat is short, the hand may stop (the
    /// stored coin total is too low, or only one seat is left); otherwise the seat is marked out of
    /// coins and still pays, which can push coinsCurrent below zero. Example: coinsCurrent 300 and
    /// value 500 end at -200, and for a seat other than 2 the texts turn red.
    /// </summary>
    public IEnumerator executeBet(int playerIdx, float value)
    {
        // Records the amount as the last bet before any check, so even a bet that ends the hand
        // early leaves currentLastBetValue set.
        currentLastBetValue = value;

        // Seat 2's amount goes to PlayersCompetition.UpdateLossess before the coin check, so it is
        // counted even when the bet is later aborted.
        if (playerIdx == 2)
        {
            PlayersCompetition.UpdateLossess(value, gameController.isSkillZGame);
        }

        Debug.Log(playerIdx + ")(" + value + ") < value =============================================== executeBet >>>>>>>>>>>>>>>>>>>>> : " + gameController.playerDataController.allPlayersPlayerDataList[playerIdx].coinsCurrent);
        // Exactly covering the bet counts as enough, so the seat may end at zero.
        if (gameController.playerDataController.allPlayersPlayerDataList[playerIdx].coinsCurrent >= value)
        {
            // Only a human seat raises the event. The tutorial and normal branches send the same
            // event name and payload, a '#'-separated key=value string that carries the seat and
            // the amount.
            if (gameController.playerDataController.allPlayersPlayerDataList[playerIdx].isHuman)
            {
                if (gameController.isTutoriaScene)
                {
                    if (GallaDex.CardsUtility.EventManager.instance != null)
                    {
                        GallaDex.CardsUtility.EventManager.triggerEvent("GotPlayerExecuteBet", "playerIdx=" + playerIdx.ToString() + "" +
                            "#playerTotalChipsValue=" + value +
                            "#GameObjectFrom=NULL#Script=TennesseHandHelper#Function=executeBet#betType=NULL");
                    }
                }
                else
                {
                    if (GallaDex.CardsUtility.EventManager.instance != null)
                    {
                        GallaDex.CardsUtility.EventManager.triggerEvent("GotPlayerExecuteBet", "playerIdx=" + playerIdx.ToString() + "" +
                            "#playerTotalChipsValue=" + value +
                            "#GameObjectFrom=NULL#Script=TennesseHandHelper#Function=executeBet#betType=NULL");
                    }
                }
            }
        }
        else // not enough coints
        {
            // Logs the shortfall, with the amount and the seat balance, through a started
            // coroutine that is not awaited.
            StartCoroutine(GallaDex.CardsUtility.BBCommonStaticFunctions.logDataOnWebserver
                ("WARNING(" + playerIdx.ToString() + ")(" + value + ") < value = executeBet > : " + gameController.playerDataController.allPlayersPlayerDataList[playerIdx].coinsCurrent.ToString()));

            // Compares against the PLAYER_COINS preference, which reads 0 when the key is missing.
            // If that total cannot cover the bet, the out-of-coins canvas opens and timeScale is
            // set to 0. The coroutine then ends before any chips move or the seat state changes.
            // While timeScale is 0, WaitForSeconds waits in every coroutine stop advancing.
            if (PlayerPrefs.GetFloat("PLAYER_COINS") < value)
            {
                gameController.CanvasHumanOutOfCoins.SetActive(true);
                Time.timeScale = 0;
                yield break;
            }

            // The seat ends in OutForCoinsEndingHand, the value assigned last. The seat-rotation
            // helpers and the boat deal still count that state as active, so the seat keeps its
            // turns and cards for this hand.
            gameController.playerDataController.allPlayersPlayerDataList[playerIdx].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins;
            gameController.playerDataController.allPlayersPlayerDataList[playerIdx].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand;
            // The glass overlay switches to the out-of-coins colour from gamesTypeModeData.
            gameController.playerDataController.allPlayersPlayerDataList[playerIdx].ImageGlassState.color = gameController.gamesTypeModeData.playerStateColor_OutNoCoins;

            // 
            // check for no others in the game
            // 
            if (gameController.playerDataController.allPlayersPlayerDataList.FindAll(item => item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame || item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand).Count == 1)
            {
                // Reached when the count of active seats, this one included, is 1. The hand is
                // marked stopped, the can't-play routine starts without being awaited, and the
                // coroutine exits before any chips move.
                gameController.gameHandStopped = true;
                StartCoroutine(gameController.executeCantPlayeGameHand());
                yield break;
            }
            else
            {
                // Other seats are still active, so this seat shows OutNoCoins and, if it is human,
                // raises the same bet event as the covered path.
                gameController.setHandActionTextComponent(playerIdx, PlayersLastAction.OutNoCoins);
                if (gameController.playerDataController.allPlayersPlayerDataList[playerIdx].isHuman)
                {
                    if (gameController.isTutoriaScene)
                    {
                        if (GallaDex.CardsUtility.EventManager.instance != null)
                        {
                            GallaDex.CardsUtility.EventManager.triggerEvent("GotPlayerExecuteBet", "playerIdx=" + playerIdx.ToString() + "" +
                                "#playerTotalChipsValue=" + value +
                                "#GameObjectFrom=NULL#Script=TennesseHandHelper#Function=executeBet#betType=NULL");
                        }
                    }
                    else
                    {
                        if (GallaDex.CardsUtility.EventManager.instance != null)
                        {
                            GallaDex.CardsUtility.EventManager.triggerEvent("GotPlayerExecuteBet", "playerIdx=" + playerIdx.ToString() + "" +
                                "#playerTotalChipsValue=" + value +
                                "#GameObjectFrom=NULL#Script=TennesseHandHelper#Function=executeBet#betType=NULL");
                        }
                    }
                }

                StartCoroutine(GallaDex.CardsUtility.BBCommonStaticFunctions.logDataOnWebserver
                ("WARNING executeBet (" + playerIdx.ToString() + ") alradyShowedPrizePanel : " + gameController.playerDataController.allPlayersPlayerDataList[playerIdx].alradyShowedPrizePanel));
                // alradyShowedPrizePanel makes the prize panel appear at most once per seat. This
                // coroutine waits for the panel routine to finish before the seat pays.
                if (!gameController.playerDataController.allPlayersPlayerDataList[playerIdx].alradyShowedPrizePanel)
                {
                    gameController.playerDataController.allPlayersPlayerDataList[playerIdx].alradyShowedPrizePanel = true;
                    yield return StartCoroutine(gameController.showBountyHunterPrizePanel(playerIdx, false, null));
                }
            }
        }
        // From here on the bet is paid whether or not the seat could cover it.
        gameController.cardsContainer.soundController.playClip(gameController.cardsContainer.soundController.chipHandle, true, false, GallaDex.CardsUtility.BBSoundController.CustomAudioNames.Bang);

        // The pot and the seat balance change by the same amount: a pot of 300 and a bet of 100
        // give a pot of 400, and the seat loses 100.
        currentBetOnTablePot += value;
        gameController.playerDataController.allPlayersPlayerDataList[playerIdx].coinsCurrent -= value;
        gameController.setHandTextValuesCreate(GameControllerInHandsScene.AllGameHandTextComponent.ToSetComponent.OnTablePotBets
			, GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(currentBetOnTablePot));
        gameController.playerDataController.allPlayersPlayerDataList[playerIdx].TextCurrentCoins.text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(gameController.playerDataController.allPlayersPlayerDataList[playerIdx].coinsCurrent);

        // Both running totals grow by value, and this class never resets them. Their texts use
        // plain ToString rather than the cash format used for the pot and the balance.
        gameController.playerDataController.allPlayersPlayerDataList[playerIdx].coinsCurrentBettedGlobal += value;
        gameController.playerDataController.allPlayersPlayerDataList[playerIdx].coinsCurrentBettedLastPhase += value;
        gameController.playerDataController.allPlayersPlayerDataList[playerIdx].TextCoinsCurrentBettedGlobal.text = gameController.playerDataController.allPlayersPlayerDataList[playerIdx].coinsCurrentBettedGlobal.ToString();
        gameController.playerDataController.allPlayersPlayerDataList[playerIdx].TextCoinsCurrentBettedLastPhase.text = gameController.playerDataController.allPlayersPlayerDataList[playerIdx].coinsCurrentBettedLastPhase.ToString();

        // A negative balance can only come from the short-coins path, since a covered bet leaves
        // at least zero. Such a balance is marked by colouring the seat's three texts red.
        if (gameController.playerDataController.allPlayersPlayerDataList[playerIdx].coinsCurrent < 0)
        {
            if (playerIdx == 2)
            {
                // For seat 2 the stored coin total from CoinsSystemScriptable is compared with the
                // negative balance. If the total is lower, the in-app coins canvas opens and
                // timeScale is set to 0 instead of the texts turning red.
                if (GallaDex.CoinsSystem.CoinsSystemScriptable.static_getPlayerCoins() < gameController.playerDataController.allPlayersPlayerDataList[2].coinsCurrent)
                {
                    gameController.CanvasMainGetCoinsInApp.SetActive(true);
                    Time.timeScale = 0;
                }
                else
                {
                    gameController.playerDataController.allPlayersPlayerDataList[playerIdx].TextCoinsCurrentBettedLastPhase.color = Color.red;
                    gameController.playerDataController.allPlayersPlayerDataList[playerIdx].TextCoinsCurrentBettedGlobal.color = Color.red;
                    gameController.playerDataController.allPlayersPlayerDataList[playerIdx].TextCurrentCoins.color = Color.red;
                }
            }
            else
            {
                gameController.playerDataController.allPlayersPlayerDataList[playerIdx].TextCoinsCurrentBettedLastPhase.color = Color.red;
                gameController.playerDataController.allPlayersPlayerDataList[playerIdx].TextCoinsCurrentBettedGlobal.color = Color.red;
                gameController.playerDataController.allPlayersPlayerDataList[playerIdx].TextCurrentCoins.color = Color.red;
            }
        }
    }

    /// <summary>
    /// </summary>
    /// <param name="regularFirstPlayer">
    /// meaning : player under gun can be raised or feold, otherwise go to the next one
    /// </param>
    /// <returns></returns>
    public int getCurrentUnderGunAfterHandPhase(int regularFirstPlayer)
    {
        // -100 means that no other seat is InGame or OutForCoinsEndingHand, or that the input was
        // outside 0..4.
        int returnedValue = -100;

        // Scans the other four seats upward from regularFirstPlayer + 1, wrapping from 4 to 0, and
        // returns the first one that is InGame or OutForCoinsEndingHand. The input seat itself is
        // never returned. Example: input 3 with seat 4 folded and seat 0 InGame gives 0.
        switch (regularFirstPlayer)
        {
            case 0:
                if (gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 1;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 2;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 3;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 4;
                }
                break;
            case 1:
                if (gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 2;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 3;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 4;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 0;
                }
                break;
            case 2:
                if (gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 3;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 4;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 0;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 1;
                }
                break;
            case 3:
                if (gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 4;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 0;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 1;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 2;
                }
                break;
            case 4:
                if (gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 0;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 1;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 2;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 3;
                }
                break;
            default:
                break;
        }

        return returnedValue;
    }

    /// <summary>
    /// </summary>
    /// <param name="firstTalk">
    /// for the first idx value
    /// </param>
    /// <param name="forceFirstAslast">
    /// for the REST IN PEACES cant play game hands rule :***** ....
    /// </param>
    /// <returns></returns>
    public int setlastPlayerOnRound(int firstTalk, bool forceFirstAslast)
    {
        // -1 is the value returned by the early exit taken when fewer than two seats are active.
        int returnedValue = -1;

        //
        //	the first talk is 1 position far from dealers
        //
        Debug.Log(currentUnderGun + ") < under Gug ############## setlastPlayerOnRound ############## firstTalk : " + firstTalk + " forceFirstAslast : " + forceFirstAslast);

        //
        // check if 2 remanent players left
        //
        if (gameController.playerDataController.allPlayersPlayerDataList.FindAll(item =>
            item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
            || item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand
            ).Count < 2)
        {
            // The can't-play routine is started but not awaited, and every seat's first and last
            // flags are left untouched.
            StartCoroutine(gameController.executeCantPlayeGameHand());
            return returnedValue;
        }

        // forceFirstAslast makes the opening seat also the seat that closes the round.
        if (forceFirstAslast)
        {
            returnedValue = firstTalk;
        }
        else
        {
            // Otherwise the closing seat is the nearest active seat counting down from firstTalk -
            // 1 and wrapping from 0 to 4, which is the active seat just before the opener in turn
            // order. Example: firstTalk 1 checks 0, then 4, 3, 2; with seat 0 folded and seat 4
            // InGame the result is 4. -100 means no other seat is active.
            switch (firstTalk)
            {
                case 0:
                    if (gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 4;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 3;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 2;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 1;
                    }
                    else
                    {
                        returnedValue = -100;
                    }
                    break;
                case 1:
                    if (gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 0;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 4;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 3;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 2;
                    }
                    else
                    {
                        returnedValue = -100;
                    }
                    break;
                case 2:
                    if (gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 1;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 0;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 4;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 3;
                    }
                    else
                    {
                        returnedValue = -100;
                    }
                    break;
                case 3:
                    if (gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 2;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 1;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 0;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 4;
                    }
                    else
                    {
                        returnedValue = -100;
                    }
                    break;
                case 4:
                    if (gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 3;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 2;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 1;
                    }
                    else if (gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                        || gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                    {
                        returnedValue = 0;
                    }
                    else
                    {
                        returnedValue = -100;
                    }
                    break;
                default:
                    break;
            }
        }
        // The flags are cleared on every seat first, so exactly one seat carries
        // isTheFirstPlayerOnRound and one carries isTheLastPlayerOnRound. With forceFirstAslast
        // both flags land on the same seat.
        for (int x = 0; x < gameController.playerDataController.allPlayersPlayerDataList.Count; x++)
        {
            gameController.playerDataController.allPlayersPlayerDataList[x].isTheLastPlayerOnRound = false;
            gameController.playerDataController.allPlayersPlayerDataList[x].isTheFirstPlayerOnRound = false;
        }

        // Both flags are set by list index, so firstTalk and the chosen seat have to be valid seat
        // numbers by this point.
        gameController.playerDataController.allPlayersPlayerDataList[returnedValue].isTheLastPlayerOnRound = true;
        gameController.playerDataController.allPlayersPlayerDataList[firstTalk].isTheFirstPlayerOnRound = true;

        return returnedValue;
    }
    

    /// <summary>
    /// Uses the same upward wrap-around scan as getCurrentUnderGunAfterHandPhase, but starts from
    /// the currentUnderGun field. It returns -1 instead of -100 when no other seat is active or
    /// currentUnderGun is outside 0–4. Example: currentUnderGun 4 checks seats 0, 1, 2, 3 in that
    /// order.
    /// </summary>
    public int getFirstActivePlayer()
    {
        int returnedValue = -1;

        switch (currentUnderGun)
        {
            case 0:
                if (gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 1;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 2;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 3;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 4;
                }
                break;
            case 1:
                if (gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 2;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 3;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 4;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 0;
                }
                break;
            case 2:
                if (gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 3;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 4;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 0;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 1;
                }
                break;
            case 3:
                if (gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[4].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 4;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 0;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 1;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 2;
                }
                break;
            case 4:
                if (gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[0].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 0;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[1].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 1;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 2;
                }
                else if (gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame
                    || gameController.playerDataController.allPlayersPlayerDataList[3].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
                {
                    returnedValue = 3;
                }
                break;
            default:
                break;
        }
        return returnedValue;
    }
    /// <summary>
    /// Overwrites the call amount and the raise ceiling directly, while the other overload derives
    /// them from the last bet.
    /// </summary>
    public void updateHandBetsValue(float betVal, float raiseVal)
    {
        currentValueToBetNow = betVal;
        currentValueToMaxRaiseNow = raiseVal;

    }

    /// <summary>
    /// The seat whose turn it is. executeCommonJobForPhases pays, labels and counts raises for this
    /// seat, and getFirstActivePlayer scans onward from it.
    /// </summary>
    public int currentUnderGun;
    public bool isClosingRoundState;
    public ActionRequestType currentActionRequestType;
    /// <summary>
    /// The dealer as this class knows it. The dealing coroutines convert it with getPlayerDealerPos
    /// before they choose the seat order.
    /// </summary>
    public int currentDealer;
    public GameHandSecretOpen gameHandSecretOpen;
    /// <summary>
    /// Selects the boat-deal slots and the first-deal count.
    /// </summary>
    public GameHandType gameHandType;
    public GameHandDifficulty gameHandDifficulty;
    /// <summary>
    /// Read by the bet-value overload, which only acts in HOLE. The per-phase raise counters in
    /// executeCommonJobForPhases use the _phase argument instead.
    /// </summary>
    public GameHandPhases gameHandPhases;
    /// <summary>	
    /// THE following values are modify by the BETS ! ! ! 
    /// </summary>
    /// 
    #region ( BETS VALUES METHODS )
    public float currentBetOnTablePot;
    /// <summary>
    /// Written by executeBet on every payment and by the human BET branch and the bot Bet and Raise
    /// branches. The updateHandBetsValue overload reads 0 as no bet made yet.
    /// </summary>
    public float currentLastBetValue;

	public float currentValueToBetNow;          // this is a static Bet for sure, this goes to text components of max and min
	public float currentValueToMaxRaiseNow;     // MATH : this value could be the current bet plus big blind plus everyPlayersAlreadyBetOnRound
	public float currentToStayOnTable;          // IMPORTANT : meaning equals the to bet raise values for nowdisplayed in the text mesh and user inputs
	
	public bool hasOnePlayerBetOnThisHandRound;

    /// <summary>
    /// Derives the call and the raise ceiling from the last bet. Only HOLE changes them: call =
    /// currentLastBetValue and ceiling = call + BigBlindBet. Example: with no bet yet and a big
    /// blind of 100, the last bet becomes 100, the call 100 and the ceiling 200. In other phases
    /// only the zero fallback applies.
    /// </summary>
    public void updateHandBetsValue(LocalBotsAIHelper.BetResponseValues playerBetType)
    {
        // A zero last bet is replaced with the big blind in every phase, before the phase check.
        if (currentLastBetValue == 0)
        {
            currentLastBetValue = BigBlindBet;
        }

        Debug.Log(currentUnderGun + ") < under Gug ############## updateHandBetsValue ############## playerBetType : " + playerBetType + " currentLastBetValue : " + currentLastBetValue + " currentValueToBetNow : " + currentValueToBetNow + " currentBetOnTablePot : " + currentBetOnTablePot);
        switch (gameHandPhases)
        {
            case GameHandPhases.HOLE:
                currentValueToBetNow = currentLastBetValue;
                currentValueToMaxRaiseNow = currentValueToBetNow + BigBlindBet;
                break;
            default:
                break;
        }
    }
    #endregion

    #region ( EXECUTE COMMON JOB FOR PHASES )
    /// <summary>
    /// Set to true after a raise by the human or a bot; this class never sets it back to false.
    /// </summary>
    public bool responseFromJobHasRaise;
    /// <summary>
    /// Set to true at the end of a finished turn; a fold that ends the hand exits first and leaves
    /// it unchanged. This class never clears it, so a caller watching it turn by turn has to reset
    /// it before starting the coroutine.
    /// </summary>
    public bool responseFromJobDone;
    /// <summary>
    /// Runs one turn for seat currentUnderGun and applies the choice: fold, call (SEE or bot Bet),
    /// BET or raise. A human answers through the betting panel; a bot's choice comes from
    /// botsAIHelper and may be turned from Fold into Bet. Every payment goes through executeBet,
    /// and a raise also adds currentRaise to currentToStayOnTable. The turn ends with a
    /// SecsBetweenSelection pause and then responseFromJobDone. _canRaise only chooses which
    /// buttons the panel shows.
    /// </summary>
    public IEnumerator executeCommonJobForPhases(GameHandPhases _phase, bool _canRaise, bool isHuman, float toBetRaiseValue, float toSeeValue, string playerName, float currentPlayerAlreadyBetted, float currentRaise, bool toCheckForBetRaiseCall, int maxRaiseNumberOnPhase)
    {
        if (isHuman)
        {
            if (_canRaise)
            {
                // wait the interface
                gameController.setPanelMakeNormalBets(true, isHuman, ButtonsOnNormalBettingMode.see_raise_fold, toSeeValue, toBetRaiseValue, currentPlayerAlreadyBetted, playerName);
            }
            else
            {
                // wait the interface
                gameController.setPanelMakeNormalBets(true, isHuman, ButtonsOnNormalBettingMode.see_fold, toSeeValue, 0, currentPlayerAlreadyBetted, playerName);
            }
            // Cleared after the panel opens and before any simulated click, so the wait below ends
            // only on a response given for this turn.
            gameController.gotResponseFromPlayer = false;

            // 
            // autoplay human player
            // 
            if (gameController.automateHumanPlayerBet)
            {
                // With automateHumanPlayerBet the turn plays itself. After a one-second pause, a
                // throwaway GameObject named like a panel button is passed to gotButtonClick and
                // then destroyed. In the tutorial the choice is always SEE.
                if (gameController.isTutoriaScene)
                {
                    yield return new WaitForSeconds(1);
                    GameObject auxGameObjectCheck = new GameObject("ButtonPopUpMakeNormalBetSEE");
                    gameController.gotButtonClick(auxGameObjectCheck);
                    yield return new WaitForEndOfFrame();
                    Destroy(auxGameObjectCheck);
                }
                else
                {
                    // Raises are picked at random only while the RAISE_20 button is interactable;
                    // otherwise the simulated click is SEE.
                    if (gameController.bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.GetComponent<UnityEngine.UI.Button>().interactable)
                    {
                        yield return new WaitForSeconds(1);
                        GameObject auxGameObject = null;
                        // Random.Range with int arguments excludes the upper bound, so the pick is
                        // 0–3: SEE, or a 20, 40 or 60 percent raise, each with one chance in four.
                        int selectedRandomValueToRaise = UnityEngine.Random.Range(0, 4);
                        if (selectedRandomValueToRaise == 0)
                        {
                            auxGameObject = new GameObject("ButtonPopUpMakeNormalBetSEE");
                        }
                        else if (selectedRandomValueToRaise == 1)
                        {
                            auxGameObject = new GameObject("ButtonPopUpMakeNormalBetRAISE_20");
                        }
                        else if (selectedRandomValueToRaise == 2)
                        {
                            auxGameObject = new GameObject("ButtonPopUpMakeNormalBetRAISE_40");
                        }
                        else if (selectedRandomValueToRaise == 3)
                        {
                            auxGameObject = new GameObject("ButtonPopUpMakeNormalBetRAISE_60");
                        }
                        else if (selectedRandomValueToRaise == 4)
                        {
                            auxGameObject = new GameObject("ButtonPopUpMakeNormalBetRAISE_100");
                        }

                        // Here the object is destroyed in the same frame as the click, while the
                        // two SEE paths wait for the end of the frame first.
                        gameController.gotButtonClick(auxGameObject);
                        Destroy(auxGameObject);
                    }
                    else
                    {
                        yield return new WaitForSeconds(1);
                        GameObject auxGameObject = new GameObject("ButtonPopUpMakeNormalBetSEE");
                        gameController.gotButtonClick(auxGameObject);
                        yield return new WaitForEndOfFrame();
                        Destroy(auxGameObject);
                    }
                }
            }
            // Suspends until gotResponseFromPlayer turns true; buttonPressedWhenWaitingForBet is
            // then read as the chosen button.
            yield return new WaitUntil(() => gameController.gotResponseFromPlayer);

            if (gameController.buttonPressedWhenWaitingForBet.Contains("RAISE"))
            {
                // The text after the first underscore is the percentage, so RAISE_40 gives 40. The
                // amount to pay is the table stake plus the raise, minus what the seat already put
                // in: a stake of 200, a raise of 80 and 100 already in give 180. A suffix with no
                // matching case keeps the values passed in.
                switch (gameController.buttonPressedWhenWaitingForBet.Split('_')[1])
                {
                    case "20":
                        toBetRaiseValue = currentToStayOnTable + gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._20) - currentPlayerAlreadyBetted;
                        currentRaise = gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._20);
                        break;
                    case "40":
                        toBetRaiseValue = currentToStayOnTable + gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._40) - currentPlayerAlreadyBetted;
                        currentRaise = gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._40);
                        break;
                    case "60":
                        toBetRaiseValue = currentToStayOnTable + gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._60) - currentPlayerAlreadyBetted;
                        currentRaise = gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._60);
                        break;
                    case "80":
                        toBetRaiseValue = currentToStayOnTable + gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._80) - currentPlayerAlreadyBetted;
                        currentRaise = gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._80);
                        break;
                    case "100":
                        toBetRaiseValue = currentToStayOnTable + gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._100) - currentPlayerAlreadyBetted;
                        currentRaise = gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._100);
                        break;
                }
                // Normalised to RAISE so that the action switch below needs one raise case for
                // every percentage.
                gameController.buttonPressedWhenWaitingForBet = "RAISE";
            }

            // Closes the panel before the choice is applied, whatever button was pressed.
            gameController.setPanelMakeNormalBets(false, false, ButtonsOnNormalBettingMode.see_bet_fold, 0f, 0f, currentPlayerAlreadyBetted, playerName);
            // FOLD, RAISE, BET and SEE are handled. Any other button text pays nothing, but the
            // turn still shows the counter and is marked done.
            switch (gameController.buttonPressedWhenWaitingForBet)
            {
                case "FOLD":
                    gameController.soundController.playClip(gameController.soundController.Disappeared, true, true, GallaDex.CardsUtility.BBSoundController.CustomAudioNames.HumanFold);
                    // end of game
                    if (gameController.setPlayerHasFoldNoOthersInGamePlayers(currentUnderGun))
                    {
                        // If the fold leaves no other seat to play, the end-of-hand routine starts
                        // and the turn exits without the raise-counter text or
                        // responseFromJobDone.
                        StartCoroutine(gameController.gotHandEndsForNoOthersInGamePlayerOnTable());
                        yield break;
                    }
                    gameController.setHandActionTextComponent(currentUnderGun, PlayersLastAction.Fold);
                    break;
                case "RAISE":
                    gameController.soundController.playClip(gameController.soundController.Disappeared, true, true, GallaDex.CardsUtility.BBSoundController.CustomAudioNames.HumanRaise);

                    // The payment is awaited, so the pot, the seat balance and any out-of-coins
                    // handling are finished before the stake grows.
                    yield return StartCoroutine(executeBet(currentUnderGun, toBetRaiseValue));
                    // The stake grows by the raise alone, not by the amount paid: a stake of 200
                    // and a raise of 80 give 280, even though the seat paid 180.
                    currentToStayOnTable += currentRaise;

                    gameController.setHandActionTextComponent(currentUnderGun, PlayersLastAction.Raise);

                    gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].TextCoinsLastBetDebug.text = toBetRaiseValue.ToString();
                    // currentRaiseOnHandRound counts this seat's raises and is shown against
                    // maxRaiseNumberOnPhase at the end of the turn.
                    gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].currentRaiseOnHandRound++;
                    gameController.setHandTextValuesCreate(GameControllerInHandsScene.AllGameHandTextComponent.ToSetComponent.OnTableToStayValue, GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(currentToStayOnTable));

                    responseFromJobHasRaise = true;
                    break;
                case "BET":
                    // BET pays toBetRaiseValue exactly as the caller passed it, without
                    // recomputing it from a percentage, and grows the stake by the currentRaise
                    // argument.
                    currentLastBetValue = toBetRaiseValue;
                    yield return StartCoroutine(executeBet(currentUnderGun, toBetRaiseValue));
                    currentToStayOnTable += currentRaise;
                    gameController.setHandActionTextComponent(currentUnderGun, PlayersLastAction.BetAsRaise);
                    gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].TextCoinsLastBetDebug.text = toBetRaiseValue.ToString();
                    break;
                case "SEE":
                    // SEE pays toSeeValue. A zero amount still goes through executeBet; it is
                    // labelled Check and reported to BotsSpecialActionsController.
                    yield return StartCoroutine(executeBet(currentUnderGun, toSeeValue));
                    if (toSeeValue == 0)
                    {
                        gameController.setHandActionTextComponent(currentUnderGun, PlayersLastAction.Check);
                        GetComponent<BotsSpecialActionsController>().setHumanCheck();
                    }
                    else
                    {
                        gameController.setHandActionTextComponent(currentUnderGun, PlayersLastAction.Bet);
                    }
                    gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].TextCoinsLastBetDebug.text = toSeeValue.ToString();
                    break;
                default:
                    break;
            }
            // Shows the seat's raise count as " n Of max", for example " 1 Of 3".
            gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].TextRaiseCounterDebug.text = " " + gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].currentRaiseOnHandRound.ToString() +
                " Of " + maxRaiseNumberOnPhase.ToString();
            // The pause comes before responseFromJobDone is set, so anything watching the flag
            // sees the turn end only after the pause.
            yield return new WaitForSeconds(gameController.SecsBetweenSelection);
            responseFromJobDone = true;
        }
        else
        {
            // The bot's choice is taken first; the panel then opens with the buttons a human would
            // get for this turn.
            LocalBotsAIHelper.BetResponseValues toBetAction = gameController.botsAIHelper.executeGetHowToBet(toCheckForBetRaiseCall);

			if (_canRaise)
            {
                gameController.setPanelMakeNormalBets(true, isHuman, ButtonsOnNormalBettingMode.see_raise_fold, toSeeValue, toBetRaiseValue, currentPlayerAlreadyBetted, playerName);
            }
            else
            {
                gameController.setPanelMakeNormalBets(true, isHuman, ButtonsOnNormalBettingMode.see_fold, toSeeValue, 0, currentPlayerAlreadyBetted, playerName);
            }

            // This default is replaced in the Raise branch, which is the only place in this method
            // that reads it.
            LocalBotsAIHelper.BetResponseRaisePercentage resPercent = LocalBotsAIHelper.BetResponseRaisePercentage._100;

            // at least check... if you can bet

            if (gameController.isTutoriaScene && toBetAction == LocalBotsAIHelper.BetResponseValues.Fold)
            {
                // In the tutorial a bot never folds: Fold becomes Bet before the other overrides
                // are checked.
                toBetAction = LocalBotsAIHelper.BetResponseValues.Bet;
            }


            if (toBetAction == LocalBotsAIHelper.BetResponseValues.Fold)
            {
                // Outside the tutorial a Fold also becomes Bet under isSuperSpeedUp, or when
                // BotsSpecialActionsController.canFold() returns false. canFold is not called when
                // super speed-up already applies.
                if(gameController.speedUpHandData.isSuperSpeedUp)
                {
                    toBetAction = LocalBotsAIHelper.BetResponseValues.Bet;
                }
                else if (!GetComponent<BotsSpecialActionsController>().canFold())
                {
                    toBetAction = LocalBotsAIHelper.BetResponseValues.Bet;
                }
            }

            // Only Fold, Bet and Raise have branches. Any other response pays nothing and goes
            // straight to the shared tail below.
            switch (toBetAction)
            {
                case LocalBotsAIHelper.BetResponseValues.Fold:
                    gameController.soundController.playClip(gameController.soundController.Disappeared, true, true, GallaDex.CardsUtility.BBSoundController.CustomAudioNames.BotFold);

					// end of game
					if (gameController.setPlayerHasFoldNoOthersInGamePlayers(currentUnderGun))
                    {
						StartCoroutine(gameController.gotHandEndsForNoOthersInGamePlayerOnTable());
						yield break;
                    }

                    gameController.setHandActionTextComponent(currentUnderGun, PlayersLastAction.Fold);

                    Debug.Log(currentUnderGun + ")==========================gotResponseFromPlayer============================ toBetAction : " + toBetAction);

                    break;
                case LocalBotsAIHelper.BetResponseValues.Bet:
                    // A bot Bet is a call: it pays toSeeValue, records it as the last bet and
                    // leaves currentToStayOnTable unchanged.
                    currentLastBetValue = toSeeValue; //minSeeValue is the bet value
                    // Handshake: the flag is cleared, the bot's bet coroutine starts, and the
                    // payment waits until gotResponseFromPlayer turns true again.
                    gameController.gotResponseFromPlayer = false;

					StartCoroutine(gameController.botsAIHelper.executeGameHandBet(LocalBotsAIHelper.BetResponseValues.Bet, false));
                    yield return new WaitUntil(() => gameController.gotResponseFromPlayer);
                    yield return StartCoroutine(executeBet(currentUnderGun, toSeeValue));
                    if (toSeeValue == 0)
                    {
                        gameController.setHandActionTextComponent(currentUnderGun, PlayersLastAction.Check);
                    }
                    else
                    {
                        gameController.setHandActionTextComponent(currentUnderGun, PlayersLastAction.Bet);
                    }
                    gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].TextCoinsLastBetDebug.text = toSeeValue.ToString();
                    // Started without waiting, so the turn can finish before setLastPlayerBetValue
                    // has completed. The last argument is false here and true for a raise.
                    StartCoroutine(gameController.setLastPlayerBetValue(false, currentUnderGun, false, true, toSeeValue, false));
					break;
                case LocalBotsAIHelper.BetResponseValues.Raise:
                    gameController.soundController.playClip(gameController.soundController.Disappeared, true, true, GallaDex.CardsUtility.BBSoundController.CustomAudioNames.BotRaise);
                    // botsAIHelper picks the raise size, and the payment uses the human formula:
                    // stake plus raise, minus what the seat already put in. A percentage with no
                    // matching case keeps the amounts passed in.
                    resPercent = gameController.botsAIHelper.getRaisePercentage();
                    switch (resPercent)
                    {
                        case LocalBotsAIHelper.BetResponseRaisePercentage._20:
                            toBetRaiseValue = currentToStayOnTable + gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._20) - currentPlayerAlreadyBetted;
                            currentRaise = gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._20);
                            break;
                        case LocalBotsAIHelper.BetResponseRaisePercentage._40:
                            toBetRaiseValue = currentToStayOnTable + gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._40) - currentPlayerAlreadyBetted;
                            currentRaise = gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._40);
                            break;
                        case LocalBotsAIHelper.BetResponseRaisePercentage._60:
                            toBetRaiseValue = currentToStayOnTable + gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._60) - currentPlayerAlreadyBetted;
                            currentRaise = gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._60);
                            break;
                        case LocalBotsAIHelper.BetResponseRaisePercentage._80:
                            toBetRaiseValue = currentToStayOnTable + gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._80) - currentPlayerAlreadyBetted;
                            currentRaise = gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._80);
                            break;
                        case LocalBotsAIHelper.BetResponseRaisePercentage._100:
                            toBetRaiseValue = currentToStayOnTable + gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._100) - currentPlayerAlreadyBetted;
                            currentRaise = gameController.getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._100);
                            break;
                        default:
                            break;
                    }
                    // The raise is reported before the handshake and the payment.
                    GetComponent<BotsSpecialActionsController>().setBotRaise();

                    // Same handshake as the Bet branch, with the Raise response passed to the
                    // bot's bet coroutine.
                    gameController.gotResponseFromPlayer = false;

					StartCoroutine(gameController.botsAIHelper.executeGameHandBet(LocalBotsAIHelper.BetResponseValues.Raise, false));
                    yield return new WaitUntil(() => gameController.gotResponseFromPlayer);

                    Debug.Log("**************************+%%%%%%%%%%%%%%%%%%%%*************************\n" +
                        "resPercent : " + resPercent + "\n" +
                        "currentLastBetValue : " + currentLastBetValue + "\n" +
                        "currentRaise : " + currentRaise + "\n" +
                        "underGun : " + currentUnderGun + "\n" +
                        "toBetAction : " + toBetAction + "\n" +
                        "toBetRaiseValue : " + toBetRaiseValue + "\n" +
                        "currentToStayOnTable : " + currentToStayOnTable + "\n" +
                        "coinsCurrentBettedLastPhase : " + gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].coinsCurrentBettedLastPhase + "\n" +
                        "currentPlayerAlreadyBetted : " + currentPlayerAlreadyBetted);

                    // The last bet becomes the amount paid (stake + raise - already put in), and
                    // executeBet then records the same figure.
                    currentLastBetValue = toBetRaiseValue;

                    Debug.Log(" 2 currentLastBetValue : " + currentLastBetValue + " currentRaise : " + currentRaise +
                        ") underGun : (" + currentUnderGun + ")==========================§§§§§§§§§§§§§ gotResponseFromPlayer §§§§§§§§§§§§§ ============================ toBetAction : " + toBetAction +
                        " toBetRaiseValue : " + toBetRaiseValue + " currentToStayOnTable : " + currentToStayOnTable + " coinsCurrentBettedLastPhase : " + gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].coinsCurrentBettedLastPhase);

                    // Awaited, so the stake grows only after the coins have moved.
                    yield return StartCoroutine(executeBet(currentUnderGun, toBetRaiseValue));
                    currentToStayOnTable += currentRaise;

                    gameController.setHandActionTextComponent(currentUnderGun, PlayersLastAction.Raise);
                    gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].TextCoinsLastBetDebug.text = toBetRaiseValue.ToString();
                    gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].currentRaiseOnHandRound++;
                    // Per-phase raise totals exist only for LAUNCH, BOAT, TURN and RIVER; a raise
                    // in HOLE or another phase only increments currentRaiseOnHandRound. Human
                    // raises never touch these counters.
                    switch (_phase)
                    {
                        case GameHandPhases.LAUNCH:
                            gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].generalRaiseCounter_Launch++;
                            break;
                        case GameHandPhases.BOAT:
                            gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].generalRaiseCounter_Boat++;
                            break;
                        case GameHandPhases.TURN:
                            gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].generalRaiseCounter_Turn++;
                            break;
                        case GameHandPhases.RIVER:
                            gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].generalRaiseCounter_River++;
                            break;
                        default:
                            break;
                    }

                    StartCoroutine(gameController.setLastPlayerBetValue(false, currentUnderGun, false, true, toBetRaiseValue, true));
                    responseFromJobHasRaise = true;
                    break;
                default:
                    break;
            }
            // Runs after every bot choice except a fold that ends the hand. The stake text
            // refreshes even after a call or a fold, and the panel closes.
            gameController.setHandTextValuesCreate(GameControllerInHandsScene.AllGameHandTextComponent.ToSetComponent.OnTableToStayValue, GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(currentToStayOnTable));
            gameController.setPanelMakeNormalBets(false, false, ButtonsOnNormalBettingMode.see_bet_fold, 0f, 0f, currentPlayerAlreadyBetted, playerName);
            gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].TextRaiseCounterDebug.text = " " + gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].currentRaiseOnHandRound.ToString() +
                " Of " + maxRaiseNumberOnPhase.ToString();
            yield return new WaitForSeconds(gameController.SecsBetweenSelection);
            responseFromJobDone = true;
        }

    }
    #endregion

}
