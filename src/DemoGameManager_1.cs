/*
 * Runs one hand of a seated card game with bots in a Unity scene. Start fills every player panel
 * and the hand texts, marks seats 0, 1 and 2 as opening, small and big blind, and shows the start
 * panel. The panel's OK button begins a chain: executeRequest shows each blind prompt, waits five
 * seconds and lets a bot pay, and GotPlayerExecuteBet answers each paid blind by requesting the
 * next one. After the big blind the cards are dealt and betting runs through executeBet, then
 * through ie_ExecuteCloseHandRound and executeBetClosingRound once the player marked last on the
 * round has acted. The turn, the requested action, the phase and the closing flag live on
 * tennesseHandHelper, and per-player data lives in playerDataController's list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GallaDex.CardsUtility;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// Needs TennesseHandHelper and LocalBotsAIHelper components on the same GameObject, since Awake
/// fetches them with GetComponent. Player data is read by list index, and currentUnderGun is used
/// directly as that index.
/// </summary>
public class DemoGameManager_1 : MonoBehaviour
{
    #region VARIABLES
    // ******************* INSPECTOR VARIABLES ******************* //

    [Header("PanelGame")]
    public AllGameHandTextComponent allGameHandTextComponent;
    [Header("PanelGameButtons")]
    public AllButtonsData allButtonsData;

    public BBCardsContainer cardsContainer;
    /// <summary>
    /// Source of per-player data. allPlayersPlayerDataList is indexed by seat number throughout,
    /// and humanPlayersExtraData holds the human's bet, raise and discard widgets.
    /// </summary>
    public LocalGamePlayerDataController playerDataController;  
    
    /// <summary>
    /// Filled in Awake from this GameObject, so it is hidden from the Inspector; it holds the
    /// shared turn, request, phase and closing state.
    /// </summary>
    [HideInInspector]
    public TennesseHandHelper tennesseHandHelper;
    /// <summary>
    /// Filled in Awake; supplies bot choices and runs bot blinds, bets and folds.
    /// </summary>
    [HideInInspector]
    public LocalBotsAIHelper botsAIHelper;

    public DataContainerScriptable dataContainerScriptable;

    /// <summary>
    /// Matched against the gameIdx of the entries in dataContainerScriptable in Awake to pick
    /// gamesTypeModeData.
    /// </summary>
    public int gamesTypeModeDataIdx;
    /// <summary>
    /// Mode data chosen in Awake; it supplies bot names, state overlay colors and last-action
    /// labels.
    /// </summary>
    public DataContainerScriptable.GamesTypeModeData gamesTypeModeData;

    public Transform PlayersContainerRoot;

    /// <summary>
    /// Target passed to the human's deal animation in sendCardToPlayerHuman.
    /// </summary>
    public Transform FirstHumanPlayerCard;
    /// <summary>
    /// Spot where discarded cards land; its z coordinate seeds the discard stack.
    /// </summary>
    public Transform DiscardedCard;
    /// <summary>
    /// Despite the name, both discard fields hold z values; the current one drops by 1 after each
    /// discard.
    /// </summary>
    private float startingDiscardedCardYPos;
    private float currentDiscardedCardYPos;
    
    /// <summary>
    /// Shown at the end of Start; its OK button starts the blind chain.
    /// </summary>
    public GameObject PanelStartGame;
    /// <summary>
    /// Blind prompt reused for all three blinds; executeRequest sets its text, icons and OK button.
    /// </summary>
    public GameObject PanelMakeBlindBets;
    /// <summary>
    /// Betting prompt shared by executeBet and executeBetClosingRound.
    /// </summary>
    public GameObject PanelMakeNormalBets;

    /// <summary>
    /// Shown or hidden as a whole only in executeBetClosingRound; its interactable flag is set
    /// through a Find by name under PanelMakeNormalBets.
    /// </summary>
    public GameObject ButtonPopUpMakeNormalBetRAISE;
    public GameObject ButtonPopUpMakeNormalBetBET;
    
    /// <summary>
    /// Child named BlindChoice under PanelMakeBlindBets, looked up on first use in executeRequest
    /// and shown only for the big blind.
    /// </summary>
    private GameObject BlindChoiceRoot;
    #endregion VARIABLES

    #region TEST

    /// <summary>
    /// Runs before Start, so the mode data and helper references are ready when Start uses them.
    /// </summary>
    private void Awake()
    {
        // List.Find returns the first entry whose gameIdx matches. With no match it returns the
        // type's default, and reads through it such as botsNameList[i] then throw a
        // NullReferenceException.
        gamesTypeModeData = dataContainerScriptable.
                gamesTypeModeData.Find(item=> 
                item.gameIdx == gamesTypeModeDataIdx);

        tennesseHandHelper = GetComponent<TennesseHandHelper>();
        botsAIHelper = GetComponent<LocalBotsAIHelper>();        
    }

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine. Nothing here yields before the final yield
    /// break, so the whole setup finishes in the first frame.
    /// </summary>
    IEnumerator Start()
    {      
        // Seat 0 is first under the gun, which matches the opening blind given to seat 0 below and
        // the OK button's request for currentUnderGun.
        tennesseHandHelper.currentUnderGun = 0;
        tennesseHandHelper.currentBetOnTablePot = 0.0f;
        // Passes seat 4 and true to setlastPlayerOnRound; when the first bet round opens,
        // executeBet calls it again with the first active player and false.
        tennesseHandHelper.setlastPlayerOnRound(4, true);

        // Difficulty and hand type come from static shared values on TennesseHandHelper, not from
        // the Inspector.
        tennesseHandHelper.gameHandDifficulty = TennesseHandHelper.SharedGameHandDifficulty;
        tennesseHandHelper.gameHandType = TennesseHandHelper.SharedGameHandType;

        // Gives the human a fixed display name and every seat the same starting stack of 10000
        // coins.
        setStartingPlayersValue("Alex Rivers",10000);
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.HandDifficulty, tennesseHandHelper.gameHandDifficulty.ToString());
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.GameType, tennesseHandHelper.gameHandType.ToString());
        tennesseHandHelper.gameHandPhases = TennesseHandHelper.GameHandPhases.BLIND_BET;
        // The phase enum name becomes the label text, and setHandTextValues replaces its
        // underscores with spaces.
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.CurrentPhase, tennesseHandHelper.gameHandPhases.ToString());

        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.LastBet, "0");
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.OnTablePotBets, "0");

        // Last-action labels for the three blind seats; they must match the seats that get blind
        // states on the next call.
        setHandActionTextComponent(0, TennesseHandHelper.PlayersLastAction.OpeningBlind);
        setHandActionTextComponent(1, TennesseHandHelper.PlayersLastAction.SmallBlind);
        setHandActionTextComponent(2, TennesseHandHelper.PlayersLastAction.BigBlind);

        // Seat 0 opens, seat 1 posts the small blind and seat 2 the big blind; getBlindPlayerId
        // later finds these seats by their state.
        setHandPlayersBlindState(0, 1, 2);
                
        // Records the discard spot's z coordinate as the top of the discard stack.
        startingDiscardedCardYPos = DiscardedCard.position.z;
        currentDiscardedCardYPos = startingDiscardedCardYPos;

        PanelStartGame.SetActive(true);

        yield break;
    }

    /// <summary>
    /// Handles a finished action described by a hashtable with the keys PlayerIdx (int),
    /// TotalChipsValue (float) and betType (ActionRequestType). Unboxing needs those exact types,
    /// so an int stored under TotalChipsValue, for example, throws InvalidCastException. The seat
    /// from the hashtable is only logged; decisions use currentUnderGun.
    /// </summary>
    private void GotPlayerExecuteBet(Hashtable hashtable)
    {
        int allTableIdx = (int)hashtable["PlayerIdx"];
        float betValue = (float)hashtable["TotalChipsValue"];
        TennesseHandHelper.ActionRequestType betReponseType = 
            (TennesseHandHelper.ActionRequestType)hashtable["betType"];

        Debug.Log("*********************************GotPlayerExecuteBet hashtable : " + allTableIdx + " : " + betValue + " : " + betReponseType);

        // Each blind reply moves the turn to the next blind seat: an opening blind leads to the
        // small blind seat, a small blind to the big blind seat, and the big blind to dealing
        // through BlindBetDone. Request types without a case are ignored.
        switch (betReponseType)
        {
            case TennesseHandHelper.ActionRequestType.OpeningBlind:
                // The small blind seat is found by its blind state, not by counting from the
                // current seat.
                tennesseHandHelper.currentUnderGun = getBlindPlayerId(TennesseHandHelper.ActionRequestType.SmallBlind);
                StartCoroutine(executeRequest(TennesseHandHelper.ActionRequestType.SmallBlind, tennesseHandHelper.currentUnderGun));
                break;
            case TennesseHandHelper.ActionRequestType.SmallBlind:
                tennesseHandHelper.currentUnderGun = getBlindPlayerId(TennesseHandHelper.ActionRequestType.BigBlind);
                StartCoroutine(executeRequest(TennesseHandHelper.ActionRequestType.BigBlind, tennesseHandHelper.currentUnderGun));
                break;
            case TennesseHandHelper.ActionRequestType.BigBlind:
                // currentUnderGun is still the big blind seat here; executeRequest deals cards and
                // then opens the first bet round from the first active player.
                StartCoroutine(executeRequest(TennesseHandHelper.ActionRequestType.BlindBetDone, tennesseHandHelper.currentUnderGun));
                break;
            case TennesseHandHelper.ActionRequestType.Bet:
                Debug.Log("" + 
                    playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentPlayerBetTypeChoice
                    + ")currentPlayerBetTypeChoice : " 
                    + playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isTheLastPlayerOnRound +
                    ") last on round *********************************GotPlayerExecuteBet hashtable : " 
                    + allTableIdx + " : " + betValue + " : " + betReponseType);

                // The check is made on the player who just acted, before the turn moves on.
                if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isTheLastPlayerOnRound)
                {
                    Debug.Log("***************************** FIRST BET ROUND DONE *********************************GotPlayerExecuteBet hashtable : "
                    + allTableIdx + " : " + betValue + " : " + betReponseType);

                    // Set before the closing pass, so BET, RAISE and FOLD clicks from now on
                    // restart the closing pass instead of answering a normal request, until the
                    // start OK button clears it.
                    tennesseHandHelper.isClosingRoundState = true;
                    StartCoroutine(ie_ExecuteCloseHandRound());
                }
                else /*********** NORMAL PHASE PLAYER ROUND ***********/            
                {                
                    // A player who folded on this action is greyed out before the turn moves.
                    if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].playerStateOnTable
                        == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        updatePlayerUI(tennesseHandHelper.currentUnderGun, false);

                        Debug.Log(tennesseHandHelper.currentUnderGun + ") FOLD new currentUnderGun ******GotPlayerExecuteBet");
                    }
                    // The next turn goes to whatever getFirstActivePlayer returns. The bet is then
                    // run with neither the under-gun seat nor the last-player mark changed.
                    tennesseHandHelper.currentUnderGun = tennesseHandHelper.getFirstActivePlayer();
                    Debug.Log(tennesseHandHelper.currentUnderGun + ") new currentUnderGun ******GotPlayerExecuteBet");
                    StartCoroutine(executeRequestDoneOnGameHandAfterBlindBets(betReponseType,
                        tennesseHandHelper.currentUnderGun, betValue, false));
                }
                break;
            default:
                break;
        }
    }
    
    /// <summary>
    /// Runs one step of the closing pass for the bet round. It compares the first active player's
    /// bet in the last phase with the highest bet at the table. A player level with the top bet may
    /// only raise, when canRaise allows, and otherwise the pass starts again. A player below it
    /// must call and may also raise. A folded player gets no prompt, and the pass stops when it
    /// reaches the player marked last on the round.
    /// </summary>
    private IEnumerator ie_ExecuteCloseHandRound()
    {
        float betVal = 0f, raiseVal = 0f;

        // Enumerable.Max over an empty player list throws InvalidOperationException, so at least
        // one player must exist.
        float maxBet = playerDataController.allPlayersPlayerDataList.Max(item => item.coinsCurrentBettedLastPhase);

        // Getting the first player valid for Last Bet on round
        tennesseHandHelper.currentUnderGun = tennesseHandHelper.getFirstActivePlayer();

        // Highlights the chosen seat before any prompt is shown.
        updatePlayerUI(tennesseHandHelper.currentUnderGun, false);

        //  checking again if player is last_player to do nothing
        if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isTheLastPlayerOnRound)
        {
            Debug.Log("§§§§§§§§§§§§§ ie_ExecuteCloseHandRound LAST PLAYER §§§§§§§§§§§§§§§§§§§§§§");
            yield break;
        }

        // playerBet is compared with maxBet using exact float equality.
        float playerBet = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].coinsCurrentBettedLastPhase;
        bool playerIsHuman = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman;

        Debug.Log(playerBet +
                ") < currentBetValueOnThisRound §§§§§§§§§§§§§§§§§§§§§§§§§§§§§§§§§§§ : (" + 
                tennesseHandHelper.currentUnderGun + ") < currentUnderGun ************ 1 ***************** " + 
                "ie_ExecuteCloseHandRound ****************************** maxBet : " + 
                maxBet);

        if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].playerStateOnTable
            != LocalGamePlayerDataController.PlayerStateOnTable.Fold)
        {
            // Level with the top bet means nothing to call. With maxBet 200 and a BigBlindBet of
            // 50, betVal is 0 and raiseVal is 250, and only the raise button is shown.
            if (playerBet == maxBet)
            {
                betVal = 0;
                raiseVal = maxBet + TennesseHandHelper.BigBlindBet;

                // canRaise is true only in the HOLE phase while the player's
                // currentRaiseOnHandRound is below 1.
                if (canRaise(tennesseHandHelper.currentUnderGun))
                {
                    StartCoroutine(executeBetClosingRound(playerIsHuman, betVal, raiseVal, false, true));
                }
                else
                {
                    // Starts a fresh closing pass. The seat it reaches depends on
                    // getFirstActivePlayer, since nothing here changes player state first.
                    StartCoroutine(ie_ExecuteCloseHandRound());
                }
                
            }
            else// playerBet < maxBet // pot is bigger than playerBet
            {
                // Behind the top bet, the call value is the full maxBet, not the difference. With
                // maxBet 200 and BigBlindBet 50, betVal is 200 and raiseVal 250, and the raise
                // button is shown only if canRaise allows.
                betVal = maxBet;
                raiseVal = maxBet + TennesseHandHelper.BigBlindBet;
                if (canRaise(tennesseHandHelper.currentUnderGun))
                {
                    StartCoroutine(executeBetClosingRound(playerIsHuman, betVal, raiseVal, true, true));
                }
                else
                {
                    StartCoroutine(executeBetClosingRound(playerIsHuman, betVal, raiseVal, true, false));
                }
            }
        }
 
        Debug.Log(tennesseHandHelper.currentUnderGun + ") < currentUnderGun ********** 2 ******************* " + 
                "ie_ExecuteCloseHandRound ****************************** maxBet : " + 
                maxBet);

        yield break;
    }

    /// <summary>
    /// Routes UI button clicks by the clicked GameObject's name, so renaming a button in the scene
    /// breaks its case. The three normal bet buttons behave alike. Outside the closing pass they
    /// store the human's choice on the current player and let the helper answer the pending
    /// request; during the closing pass they only restart ie_ExecuteCloseHandRound.
    /// </summary>
    public void ClickController(GameObject _go)
    {
        switch (_go.name)
        {
            // The exit button has no action here.
            case "ButtonPopUpStartGameHandExit":

                break;
            case "ButtonPopUpStartGameHandOK":
                // Clears any closing state left from an earlier round, then requests the first
                // blind for currentUnderGun, which Start set to seat 0.
                tennesseHandHelper.isClosingRoundState = false;
                PanelStartGame.SetActive(false);
                StartCoroutine(executeRequest(TennesseHandHelper.ActionRequestType.OpeningBlind, tennesseHandHelper.currentUnderGun));
                break;
            case "ButtonPopUpMakeBlindBetOk":
                Debug.Log("ClickController->ButtonPopUpMakeBlindBetOk currentUnderGun currentUnderGun : " + tennesseHandHelper.currentUnderGun + " currentActionRequestType : " + tennesseHandHelper.currentActionRequestType);
                // The blind OK button hands the reply to the helper, which works from the
                // currentActionRequestType set by executeRequest.
                StartCoroutine(tennesseHandHelper.executeRequestResponse());
                break;
            case "ButtonPopUpMakeNormalBetBET":

                Debug.Log(tennesseHandHelper.isClosingRoundState + " ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^ " 
                    + tennesseHandHelper.gameHandPhases 
                    +  ") PHASE ClickController->ButtonPopUpMakeNormalBetBET currentUnderGun currentUnderGun : " + tennesseHandHelper.currentUnderGun
                    + " currentActionRequestType : " + tennesseHandHelper.currentActionRequestType);

                if(tennesseHandHelper.isClosingRoundState == false)
                {
                    // Only a human's choice is written here; bots have their choice set in
                    // executeBet.
                    if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman)
                    {
                        playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentPlayerBetTypeChoice = LocalBotsAIHelper.BetResponseValues.Bet;
                    }                    
                    StartCoroutine(tennesseHandHelper.executeRequestResponse());
                }
                else
                {
                    StartCoroutine(ie_ExecuteCloseHandRound());
                }
                break;
            case "ButtonPopUpMakeNormalBetRAISE":

                Debug.Log(tennesseHandHelper.isClosingRoundState + " ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^ "
                    + tennesseHandHelper.gameHandPhases
                    + ") PHASE ClickController->ButtonPopUpMakeNormalBetRAISE currentUnderGun currentUnderGun : " + tennesseHandHelper.currentUnderGun
                    + " currentActionRequestType : " + tennesseHandHelper.currentActionRequestType);

                if (tennesseHandHelper.isClosingRoundState == false)
                {
                    if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman)
                    {
                        playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentPlayerBetTypeChoice = LocalBotsAIHelper.BetResponseValues.Raise;
                    }
                    StartCoroutine(tennesseHandHelper.executeRequestResponse());
                }
                else
                {
                    StartCoroutine(ie_ExecuteCloseHandRound());
                }
                break;
            case "ButtonPopUpMakeNormalBetFOLD":

                Debug.Log(tennesseHandHelper.isClosingRoundState + " ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^ "
                    + tennesseHandHelper.gameHandPhases
                    + ") PHASE ClickController->ButtonPopUpMakeNormalBetFOLD currentUnderGun currentUnderGun : " + tennesseHandHelper.currentUnderGun
                    + " currentActionRequestType : " + tennesseHandHelper.currentActionRequestType);

                if (tennesseHandHelper.isClosingRoundState == false)
                {
                    if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman)
                    {
                        playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentPlayerBetTypeChoice = LocalBotsAIHelper.BetResponseValues.Fold;
                    }
                    StartCoroutine(tennesseHandHelper.executeRequestResponse());
                }
                else
                {
                    StartCoroutine(ie_ExecuteCloseHandRound());
                }
                break;
        }
    }
    
    /// <summary>
    /// Finds the target slot for one card under playersCardsRoot by path, for example
    /// Player_3/Cards/card_1, and waits for the card container to place a closed card there without
    /// animation. Transform.Find returns null when the path does not exist.
    /// </summary>
    public IEnumerator sendCardToPlayerBot(int playerIdx,int cardIdx)
    {
        Transform cardStartingRefOnPlayerInHand = 
            cardsContainer.playersCardsRoot.Find("Player_" + playerIdx + "/Cards/cardOnTable");
        Transform cardEndingRefOnPlayerInHand = 
            cardsContainer.playersCardsRoot.Find("Player_" + playerIdx + "/Cards/card_" + cardIdx);

        yield return StartCoroutine(cardsContainer.
            giveOneCardClosedNotAnimated(playerIdx, PlayersContainerRoot, cardEndingRefOnPlayerInHand));
    }
    
    /// <summary>
    /// Waits for the container's animated deal, which starts closed and ends open, aimed at
    /// FirstHumanPlayerCard; the values 2 and -1 are passed through unchanged.
    /// </summary>
    public IEnumerator sendCardToPlayerHuman(int cardIdx)
    {
        yield return StartCoroutine(cardsContainer.
            giveOneCardStartClosedEndsOpenAnimate(2,
            PlayersContainerRoot, FirstHumanPlayerCard, true, -1));
    }

    /// <summary>
    /// Yielding the container's IEnumerator directly runs it as a nested coroutine, so this
    /// finishes only when the table card has been placed.
    /// </summary>
    private IEnumerator sendCardToTable(int cardIdx)
    {
        
        yield return cardsContainer.giveCardsToTableStartClosedThenOpenNotAnimate(1, -1);
    }

    /// <summary>
    /// Moves one player's card onto the discard pile and opens it. The card is looked up by owner
    /// seat and card index, so a missing pair leaves card null and the first access throws.
    /// </summary>
    private IEnumerator discardCardToTable(int playerIdx, int cardIdx)
    {
        BBCardsContainer.PlayersCardsContainer card = 
            cardsContainer.playersCardsContainer.Find(item=>
            item.palyerIdx == playerIdx && item.cardIdx == cardIdx);

        // Waits for a 0.2 second move from the card's current position to DiscardedCard before the
        // sound and open steps.
        yield return StartCoroutine(MoveObject.use.
                        TranslationWorld(
                        card.theCard.transform,
                        card.theCard.transform.position,
                        DiscardedCard.position,
                        0.2f,
                        MoveObject.MoveType.Time));            

        cardsContainer.soundController.playClip(cardsContainer.soundController.moveCard,
            true, false,
            BBSoundController.CustomAudioNames.Bang);

        yield return StartCoroutine(cardsContainer.openCard(card.theCard));

        // After opening, rotation and scale are forced to fixed values, so every discarded card
        // lies the same way on the pile.
        card.theCard.transform.eulerAngles = new Vector3(0,180,0);
        card.theCard.transform.localScale = new Vector3(1, 1, 1);

        // x and y are kept from the move; z is replaced by the pile's current depth.
        card.theCard.transform.position = new Vector3(
                card.theCard.transform.position.x,
                card.theCard.transform.position.y,
                currentDiscardedCardYPos);

        Debug.Log("discardCardToTable card : " + card.theCard.name);

        // Each discard sits one unit lower in z than the last: with a starting z of 0 the cards
        // land at 0, -1, -2 and so on. Nothing here resets the counter to
        // startingDiscardedCardYPos.
        currentDiscardedCardYPos -= 1;
    }

    /// <summary>
    /// Resets every player to the start of a hand: name, coins, labels, overlay color and blind
    /// role. Bots take their name from botsNameList at their own list index, so that list must be
    /// at least as long as the player list, or indexing it throws.
    /// </summary>
    private void setStartingPlayersValue(string humanName, float coinsAtStart)
    {
        for (int i = 0; i < playerDataController.allPlayersPlayerDataList.Count; i++)
        {
            if (playerDataController.allPlayersPlayerDataList[i].isHuman)
            {
                playerDataController.allPlayersPlayerDataList[i].TextPlayerName.text = humanName;
                // The human's bet and raise values start at zero.
                playerDataController.humanPlayersExtraData.
                    TextToBetValue.text = "0";
                playerDataController.humanPlayersExtraData.
                    TextToRaiseValue.text = "0";
            }
            else
            {
                playerDataController.allPlayersPlayerDataList[i].TextPlayerName.text = gamesTypeModeData.botsNameList[i];
            }
            playerDataController.allPlayersPlayerDataList[i].coinsAtStart = coinsAtStart;
            playerDataController.allPlayersPlayerDataList[i].coinsCurrent = coinsAtStart;
            // The same starting coin value is formatted for display by BBChipController.
            playerDataController.allPlayersPlayerDataList[i].TextCurrentCoins.text = BBChipController.getCashValueFromFloatStatic(coinsAtStart);
            playerDataController.allPlayersPlayerDataList[i].ImageDealer.enabled = false;

            playerDataController.allPlayersPlayerDataList[i].ImageGlassState.color = gamesTypeModeData.playerStateColor_InGame;

            playerDataController.allPlayersPlayerDataList[i].TextLastAction.text = "";

            // Everyone starts in game with no blind role; setHandPlayersBlindState assigns the
            // blind roles afterwards.
            playerDataController.allPlayersPlayerDataList[i].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.InGame;
            playerDataController.allPlayersPlayerDataList[i].playerBlindState = LocalGamePlayerDataController.PlayerBlindState.None;

            // These table-wide resets sit inside the loop, so they run once per player with the
            // same result.
            setDiscardGroup(true);

            allButtonsData.ButtonClosedHand.interactable = false;
            allButtonsData.ButtonOpenHand.interactable = false;

            playerDataController.allPlayersPlayerDataList[i].SliderCountDown.gameObject.SetActive(false);

            setGameButtons(false,false,false);
        }
    }

    /// <summary>
    /// Hides every discard button when called with true; false leaves them as they are.
    /// </summary>
    private void setDiscardGroup(bool disableAll)
    {
        if (disableAll)
        {
            foreach (Button button in playerDataController.humanPlayersExtraData.discardButtonList)
            {
                button.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Argument order is fold, bet, raise, which differs from the order of the assignments below.
    /// </summary>
    private void setGameButtons(bool fold, bool bet, bool raise)
    {
        allButtonsData.ButtonBet.interactable = bet;
        allButtonsData.ButtonFold.interactable = fold;
        allButtonsData.ButtonRaise.interactable = raise;
    }

    /// <summary>
    /// Builds a throwaway component that carries only the key and the text. Its Text fields stay
    /// null, which is why setHandTextValues writes through the Inspector-held
    /// allGameHandTextComponent instead.
    /// </summary>
    public void setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent toSet, string value)
    {
        AllGameHandTextComponent tempHandTextComp =  new AllGameHandTextComponent(toSet, value);
        setHandTextValues(tempHandTextComp);
    }

    private void setHandTextValues(AllGameHandTextComponent value)
    {
        // Each key writes one label with its own prefix; OnTablePotBets gets the raw value with no
        // prefix.
        switch (value.toSetComponent)
        {
            case AllGameHandTextComponent.ToSetComponent.CurrentPhase:
                // Underscores become spaces, so BLIND_BET shows as "Phase : BLIND BET".
                value.valueToset = value.valueToset.Replace('_', ' ');
                allGameHandTextComponent.TextCurrentPhase.text = "Phase : " + value.valueToset;
                break;
            case AllGameHandTextComponent.ToSetComponent.GameType:
                // Only leading underscores are removed, so a value such as _ABC shows as "Hand
                // Type : ABC" while inner underscores stay.
                value.valueToset = value.valueToset.TrimStart('_');
                allGameHandTextComponent.TextGameType.text = "Hand Type : " + value.valueToset;
                break;
            case AllGameHandTextComponent.ToSetComponent.HandDifficulty:
                allGameHandTextComponent.TextHandDifficulty.text = "Difficulty : " + value.valueToset;
                break;
            case AllGameHandTextComponent.ToSetComponent.LastBet:
                allGameHandTextComponent.TextLastBet.text = "Last Bet : " + value.valueToset;
                break;
            case AllGameHandTextComponent.ToSetComponent.OnTablePotBets:
                allGameHandTextComponent.TextOnTablePotBets.text = value.valueToset;
                break;
        }
    }

    /// <summary>
    /// Shows the configured label for a player's last action. A Bet is shown with the call text,
    /// and an action with no case leaves the label empty.
    /// </summary>
    public void setHandActionTextComponent(int playerIdx, TennesseHandHelper.PlayersLastAction action)
    {
        string res = "";
        switch (action)
        {
            case TennesseHandHelper.PlayersLastAction.Bet:
                res = gamesTypeModeData.playersLastActionText.text_Call;
                break;
            case TennesseHandHelper.PlayersLastAction.BigBlind:
                res = gamesTypeModeData.playersLastActionText.text_BigBlind;
                break;
            case TennesseHandHelper.PlayersLastAction.Fold:
                res = gamesTypeModeData.playersLastActionText.text_Fold;
                break;
            case TennesseHandHelper.PlayersLastAction.OpeningBlind:
                res = gamesTypeModeData.playersLastActionText.text_OpeningBlind;
                break;
            case TennesseHandHelper.PlayersLastAction.OutNoCoins:
                res = gamesTypeModeData.playersLastActionText.text_OutNoCoins;
                break;
            case TennesseHandHelper.PlayersLastAction.Raise:
                res = gamesTypeModeData.playersLastActionText.text_Raise;
                break;
            case TennesseHandHelper.PlayersLastAction.SmallBlind:
                res = gamesTypeModeData.playersLastActionText.text_SmallBlind;
                break;
        }

        playerDataController.allPlayersPlayerDataList[playerIdx].TextLastAction.text = 
            res;
    }

    /// <summary>
    /// Only sets the three given seats and leaves earlier blind states on other seats in place. If
    /// one seat is passed twice, the later assignment wins, so big blind overrides small, which
    /// overrides opening.
    /// </summary>
    public void setHandPlayersBlindState(int openingIdx, int smallIdx, int bigIdx)
    {
        playerDataController.allPlayersPlayerDataList[openingIdx].playerBlindState = 
            LocalGamePlayerDataController.PlayerBlindState.OpeningBlind;
        playerDataController.allPlayersPlayerDataList[smallIdx].playerBlindState =
            LocalGamePlayerDataController.PlayerBlindState.SmallBlind;
        playerDataController.allPlayersPlayerDataList[bigIdx].playerBlindState =
            LocalGamePlayerDataController.PlayerBlindState.BigBlind;
    }

    /// <summary>
    /// Returns the table position (_posOnTable) of the first player holding the blind state that
    /// matches the request. If no player holds that state, Find returns null and reading
    /// _posOnTable throws; any other request type returns 0.
    /// </summary>
    private int getBlindPlayerId(TennesseHandHelper.ActionRequestType type)
    {
        int finalIdx = 0;
        switch (type)
        {
            case TennesseHandHelper.ActionRequestType.OpeningBlind:
                finalIdx = playerDataController.allPlayersPlayerDataList.
                    Find(item => item.playerBlindState == 
                    LocalGamePlayerDataController.PlayerBlindState.OpeningBlind)._posOnTable;
                break;
            case TennesseHandHelper.ActionRequestType.SmallBlind:
                finalIdx = playerDataController.allPlayersPlayerDataList.
                    Find(item => item.playerBlindState ==
                    LocalGamePlayerDataController.PlayerBlindState.SmallBlind)._posOnTable;
                break;
            case TennesseHandHelper.ActionRequestType.BigBlind:
                finalIdx = playerDataController.allPlayersPlayerDataList.
                    Find(item => item.playerBlindState ==
                    LocalGamePlayerDataController.PlayerBlindState.BigBlind)._posOnTable;
                break;
        }

        return finalIdx;
    }

    /// <summary>
    /// Daddy method that manage ALL OBJECTs (cards, UI texts)
    /// </summary>
    public IEnumerator executeRequest(TennesseHandHelper.ActionRequestType requestType, 
        int playerIdx)
    {
        // Sets up and runs one blind request, or the deal and first bet after the blinds. The
        // first switch prepares the blind panel only when the player can afford the stake, and the
        // second chooses human or robot presentation. The coroutine then waits five seconds and
        // lets a bot pay its blind, while a human pays through the OK button. BlindBetDone returns
        // early after opening the first bet.
        bool isForHuman = playerDataController.allPlayersPlayerDataList[playerIdx].isHuman;

        Debug.Log(tennesseHandHelper.currentUnderGun + ") < currentUnderGun executeRequest requestType : " + requestType
            + " : " + playerIdx
            + " isForHuman : " + isForHuman);

        switch (requestType)
        {
            case TennesseHandHelper.ActionRequestType.OpeningBlind:
                // The BlindChoice child is looked up once and cached for later blind requests.
                if (BlindChoiceRoot == null)
                {
                    BlindChoiceRoot = PanelMakeBlindBets.transform.
                        Find("BlindChoice").gameObject;
                }

                // When the player has fewer coins than the stake, the panel and
                // currentActionRequestType are left unchanged, but the wait and the bot step below
                // still run.
                if (playerDataController.allPlayersPlayerDataList[playerIdx].coinsCurrent >= TennesseHandHelper.OpeningBet)
                {
                    PanelMakeBlindBets.SetActive(true);
                    PanelMakeBlindBets.transform.
                                        Find("TextBlindBetType").GetComponent<Text>().text =
                                        "Opening Bet : " + BBChipController.getCashValueFromFloatStatic(TennesseHandHelper.OpeningBet);
                    // The blind-choice group stays hidden for opening and small blinds and is
                    // shown only for the big blind.
                    BlindChoiceRoot.SetActive(false);
                    // currentActionRequestType tells the helper which blind the OK button is
                    // answering.
                    tennesseHandHelper.currentActionRequestType = TennesseHandHelper.ActionRequestType.OpeningBlind;

                    updatePlayerUI(tennesseHandHelper.currentUnderGun, false);
                }

                break;
            case TennesseHandHelper.ActionRequestType.SmallBlind:
                if (BlindChoiceRoot == null)
                {
                    BlindChoiceRoot = PanelMakeBlindBets.transform.
                        Find("BlindChoice").gameObject;
                }

                if (playerDataController.allPlayersPlayerDataList[playerIdx].coinsCurrent >= TennesseHandHelper.SmallBlindBet)
                {
                    PanelMakeBlindBets.SetActive(true);
                    PanelMakeBlindBets.transform.
                                        Find("TextBlindBetType").GetComponent<Text>().text =
                                        "Small Blind Bet : " + BBChipController.getCashValueFromFloatStatic(TennesseHandHelper.SmallBlindBet);
                    BlindChoiceRoot.SetActive(false);
                    tennesseHandHelper.currentActionRequestType = TennesseHandHelper.ActionRequestType.SmallBlind;

                    updatePlayerUI(tennesseHandHelper.currentUnderGun, false);
                }
                break;
            case TennesseHandHelper.ActionRequestType.BigBlind:
                if (BlindChoiceRoot == null)
                {
                    BlindChoiceRoot = PanelMakeBlindBets.transform.
                        Find("BlindChoice").gameObject;
                }

                if (playerDataController.allPlayersPlayerDataList[playerIdx].coinsCurrent >= TennesseHandHelper.BigBlindBet)
                {
                    PanelMakeBlindBets.SetActive(true);
                    PanelMakeBlindBets.transform.
                                        Find("TextBlindBetType").GetComponent<Text>().text =
                                        "Big Blind Bet : " + BBChipController.getCashValueFromFloatStatic(TennesseHandHelper.BigBlindBet);
                    BlindChoiceRoot.SetActive(true);
                    tennesseHandHelper.currentActionRequestType = TennesseHandHelper.ActionRequestType.BigBlind;

                    updatePlayerUI(tennesseHandHelper.currentUnderGun, false);
                }
                break;
            case TennesseHandHelper.ActionRequestType.BlindBetDone:
                Debug.Log("*************************** BLIND BETS DONE ***************************(" + tennesseHandHelper.currentUnderGun + ") < currentUnderGun  *** Cards Done *** executeRequest requestType : " + requestType
                     + " playerIdx : " + playerIdx
                     + " isForHuman : " + isForHuman);

                // Getting cards into players hands
                yield return StartCoroutine(tennesseHandHelper.executeStartGameHand());

                // Waits until the container holds at least the per-hand card count times five;
                // with 2 cards per hand it waits for 10 cards.
                yield return new WaitUntil(() => cardsContainer.playersCardsContainer.
                    Count >= tennesseHandHelper.getCardsNumberForHandType(TennesseHandHelper.SharedGameHandType)
                    * 5);

                yield return new WaitForEndOfFrame();

                // Runs only after the wait above, so every dealt card is already in the container
                // when cards are linked to players.
                assignCardsToPlayers();                
               
                yield return new WaitForEndOfFrame();

                Debug.Log("*************************** CARDS DONE ***************************(" + 
                    tennesseHandHelper.currentUnderGun + ") < currentUnderGun  *** Cards Done *** executeRequest requestType : " + requestType
                     + " playerIdx : " + playerIdx
                     + " isForHuman : " + isForHuman);

                // First Bet phase here
                tennesseHandHelper.currentActionRequestType = TennesseHandHelper.ActionRequestType.Bet;
                // The first bet round opens in the HOLE phase; executeBet picks the first active
                // player and marks that player as last on the round.
                tennesseHandHelper.gameHandPhases = TennesseHandHelper.GameHandPhases.HOLE;
                yield return StartCoroutine(executeBet(isForHuman,true, true));
                // BlindBetDone skips the presentation, wait and bot steps below.
                yield break;
        }

        switch (requestType)
        {
            case TennesseHandHelper.ActionRequestType.OpeningBlind:
            case TennesseHandHelper.ActionRequestType.SmallBlind:
            case TennesseHandHelper.ActionRequestType.BigBlind:
                // A human sees the human icon and an active OK button. For a bot the OK button is
                // disabled, so a bot's blind is never answered by a click.
                if (isForHuman)
                {
                    PanelMakeBlindBets.transform.
                                            Find("ImageHUMAN").GetComponent<Image>().enabled = true;
                    PanelMakeBlindBets.transform.
                                            Find("ImageROBOT").GetComponent<Image>().enabled = false;

                    PanelMakeBlindBets.transform.
                                        Find("ButtonPopUpMakeBlindBetOk").GetComponent<Button>().interactable = true;
                    PanelMakeBlindBets.transform.
                                        Find("ButtonPopUpMakeBlindBetOk/Text").GetComponent<Text>().enabled = true;
                }
                else
                {
                    Debug.Log("executeRequest requestType : " + requestType
                    + " : " + playerIdx
                    + " isForHuman : " + isForHuman);

                    // OPPONENT PLAYER MAKE CHOICE
                    PanelMakeBlindBets.transform.
                                            Find("ImageHUMAN").GetComponent<Image>().enabled = false;
                    PanelMakeBlindBets.transform.
                                            Find("ImageROBOT").GetComponent<Image>().enabled = true;

                    PanelMakeBlindBets.transform.
                                        Find("ButtonPopUpMakeBlindBetOk").GetComponent<Button>().interactable = false;
                    PanelMakeBlindBets.transform.
                                        Find("ButtonPopUpMakeBlindBetOk/Text").GetComponent<Text>().enabled = false;
                }
                break;
        }

        // Every blind prompt stays up for five seconds before a bot acts.
        yield return new WaitForSeconds(5f);

        Debug.Log("-------------CARDS-----2----------->>>>>>>>>>< : " + tennesseHandHelper.currentUnderGun + " : "
            + isForHuman
            + ") < isForHuman *** executeGetHowToBet *** requestType : " + requestType);

        switch (requestType)
        {
            case TennesseHandHelper.ActionRequestType.OpeningBlind:
                // Bot blinds are paid through LocalBotsAIHelper for the seat under the gun; a
                // human's blind waits for the OK click instead.
                if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman == false)
                {
                    yield return StartCoroutine(botsAIHelper.executeOpeningBlindBet(tennesseHandHelper.currentUnderGun));
                }
                break;
            case TennesseHandHelper.ActionRequestType.SmallBlind:
                if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman == false)
                {
                    yield return StartCoroutine(botsAIHelper.executeSmallBlindBet(tennesseHandHelper.currentUnderGun));
                }
                break;
            case TennesseHandHelper.ActionRequestType.BigBlind:
                if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman == false)
                {
                    yield return StartCoroutine(botsAIHelper.executeBigBlindBet(tennesseHandHelper.currentUnderGun));
                }
                break;
            case TennesseHandHelper.ActionRequestType.Bet:

                break;
            case TennesseHandHelper.ActionRequestType.BlindBetDone:
                break;
            default:
                break;
        }
    }
    
    /// <summary>
    /// Runs the next bet of a normal round for the seat already chosen. Both branches call
    /// executeBet without moving the turn or the last-player mark. executeBet reads the human flag
    /// from the current seat itself, so the flag passed here does not change the outcome. The seat
    /// is highlighted again afterward.
    /// </summary>
    private IEnumerator executeRequestDoneOnGameHandAfterBlindBets(TennesseHandHelper.ActionRequestType requestType,
        int playerIdx, float betValue, bool isFoldCall)
    {
        bool isHumMan = playerDataController.allPlayersPlayerDataList[playerIdx].isHuman;

        Debug.Log(isHumMan + ") < isForHuman : (" + 
            playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isTheLastPlayerOnRound + ") < isTheLastPlayerOnRound " + 
            "(" + tennesseHandHelper.currentUnderGun + ") < currentUnderGun " +
            "*********************************executeRequestDoneOnGameHandAfterBlindBets" +
            " ************ playerIdx : " + playerIdx
            + " betValue : " + betValue
            + " requestType : " + requestType);

        switch (requestType)
        {
            case TennesseHandHelper.ActionRequestType.Bet:

                if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isTheLastPlayerOnRound)
                {
                    // ALL OPEN CARDS AND CLOSE BET FOR THIS ROUND
                    yield return StartCoroutine(executeBet(isHumMan,false,false));
                }
                else /*********** NORMAL PHASE PLAYER ROUND ***********/
                {
                    yield return StartCoroutine(executeBet(isHumMan, false, false));
                }
                updatePlayerUI(tennesseHandHelper.currentUnderGun, false);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Grays out players lost or fold
    /// </summary>
    /// <param name="playerIdx">player currently under gun</param>
    /// <param name="setForStartingHand">set for hand start</param>
    private void updatePlayerUI(int playerIdx, bool setForStartingHand)
    {
        // With setForStartingHand every overlay is reset to the in-game color and hidden.
        // Otherwise the seat under the gun gets the under-gun color, or the fold color if it has
        // folded, and every other seat shows the fold overlay only when folded. Seats are matched
        // by _posOnTable, not by list index, and states other than InGame and Fold leave a seat's
        // overlay unchanged.
        if (setForStartingHand)
        {
            foreach (LocalGamePlayerDataController.AllPlayersPlayerData item
                in playerDataController.allPlayersPlayerDataList)
            {
                item.ImageGlassState.color = gamesTypeModeData.playerStateColor_InGame;
                item.ImageGlassState.enabled = false;
            }
        }
        else
        {            
            foreach (LocalGamePlayerDataController.AllPlayersPlayerData item
                in playerDataController.allPlayersPlayerDataList)
            {
                if (item._posOnTable == playerIdx)
                {
                    if (item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                    {
                        item.ImageGlassState.color = gamesTypeModeData.playerStateColor_Fold;
                        item.ImageGlassState.enabled = true;
                    }
                    else
                    {
                        item.ImageGlassState.color = gamesTypeModeData.playerStateColor_UnderGun;
                        item.ImageGlassState.enabled = true;
                    }
                }
                else
                {                    
                    switch (item.playerStateOnTable)
                    {
                        case LocalGamePlayerDataController.PlayerStateOnTable.InGame:
                            item.ImageGlassState.color = gamesTypeModeData.playerStateColor_InGame;
                            item.ImageGlassState.enabled = false;
                            break;
                        case LocalGamePlayerDataController.PlayerStateOnTable.Fold:
                            item.ImageGlassState.color = gamesTypeModeData.playerStateColor_Fold;
                            item.ImageGlassState.enabled = true;
                            break;                     
                    }
                }
            }
        }
    }

    /// <summary>
    /// Links every dealt card to its player. For each list index it collects the container cards
    /// whose palyerIdx equals that index, stamps the owner on the card's BBcard and appends the
    /// card to the player's playerCards. Nothing is cleared first, so each call adds the cards
    /// again.
    /// </summary>
    private void assignCardsToPlayers()
    {
        for (int i = 0; i < playerDataController.allPlayersPlayerDataList.Count; i++)
        {
            List<BBCardsContainer.PlayersCardsContainer> card =
            cardsContainer.playersCardsContainer.FindAll(
            item => item.palyerIdx == i);

            if (card.Count > 0)
            {
                for (int y = 0; y < card.Count; y++)
                {
                    // set owner player idx on table to this card
                    card[y].theCard.GetComponent<BBcard>().playerOwnerIdxOnTable = card[y].palyerIdx;

                    playerDataController.allPlayersPlayerDataList[i].playerCards.Add(card[y].theCard.
                        GetComponent<BBcard>());
                }
            }
        }
    }

    /// <summary>
    /// Only marks the seat as folded; the grey overlay appears the next time updatePlayerUI runs
    /// for it.
    /// </summary>
    public void setPlayerHasFold(int playerIdx)
    {
        Debug.Log("-----------------setPlayerHasFold------------------------->> : " + playerIdx);

        playerDataController.allPlayersPlayerDataList[playerIdx].
            playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.Fold;
    }

    /// <summary>
    /// Shows one closing-pass prompt. For a bot it picks the action first and shows the panel with
    /// every button disabled. It then sets which of BET and RAISE are visible from the two flags,
    /// fills the value texts and updates the helper's bet values, and after five seconds carries
    /// out the fold, call or raise. For a human it only shows the panel and waits, and the player's
    /// click restarts the closing pass.
    /// </summary>
    private IEnumerator executeBetClosingRound(bool isForHuman, float betval, float raiseVal, bool showBetButton, bool showRaiseButton)
    {
        // Fold is the default, but the choice is acted on only for bots, whose choice always
        // replaces it.
        LocalBotsAIHelper.BetResponseValues betResObBlindBetDone = LocalBotsAIHelper.BetResponseValues.Fold;

        PanelMakeNormalBets.SetActive(true);

        Debug.Log(tennesseHandHelper.currentUnderGun + ") < currentUnderGun **********" +
            "%%%%%%%%%%%%%%%%%%%%%%%%%%% executeBetClosingRound %%%%%%%%%%%%%%%%%%%%%" + 
            "*******************");

        // BOT PLAYER
        if (isForHuman == false)
        {
            betResObBlindBetDone = botsAIHelper.executeGetHowToBet(isForHuman);
            playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentPlayerBetTypeChoice = betResObBlindBetDone;

            PanelMakeNormalBets.transform.
                                    Find("ImageHUMAN").GetComponent<Image>().enabled = false;
            PanelMakeNormalBets.transform.
                                    Find("ImageROBOT").GetComponent<Image>().enabled = true;

            PanelMakeNormalBets.transform.
                                Find("ButtonPopUpMakeNormalBetFOLD").GetComponent<Button>().interactable = false;

            if(showBetButton)
            {
                ButtonPopUpMakeNormalBetBET.SetActive(true);

                PanelMakeNormalBets.transform.
                                Find("ButtonPopUpMakeNormalBetBET").GetComponent<Button>()
                                .interactable = false;
            }
            else
            {
                ButtonPopUpMakeNormalBetBET.SetActive(false);
            }

            if (showRaiseButton)
            {
                ButtonPopUpMakeNormalBetRAISE.SetActive(true);
                PanelMakeNormalBets.transform.
                               Find("ButtonPopUpMakeNormalBetRAISE").GetComponent<Button>()
                               .interactable = false;
            }
            else
            {
                ButtonPopUpMakeNormalBetRAISE.SetActive(false);
            }

            // These texts are written before updateHandBetsValue runs below, so they show the
            // helper's values as they were before this call.
            PanelMakeNormalBets.transform.
                                    Find("RaiseValueRoot/TextRaiseValue").GetComponent<Text>().text =
                                    BBChipController.getCashValueFromFloatStatic(tennesseHandHelper.currentValueToMaxRaiseNow);

            PanelMakeNormalBets.transform.
                                    Find("BetValueRoot/TextBetValue").GetComponent<Text>().text =
                                    BBChipController.getCashValueFromFloatStatic(tennesseHandHelper.currentValueToBetNow);

            // Passes the call and raise amounts worked out in ie_ExecuteCloseHandRound to the
            // helper.
            tennesseHandHelper.updateHandBetsValue(betval,raiseVal);
        }

        yield return new WaitForSeconds(5f);
        // BOT PLAYER
        if (isForHuman == false)
        {
            // choice made using closed cards BLIND BET
            switch (betResObBlindBetDone)
            {
                case LocalBotsAIHelper.BetResponseValues.Fold:
                    yield return StartCoroutine(botsAIHelper.executeBotFold(tennesseHandHelper.currentUnderGun));
                    break;
                case LocalBotsAIHelper.BetResponseValues.Bet:

                    // A bot call or raise runs the bot's bet step with false, then has the helper
                    // place the amount: betval for a call, raiseVal for a raise.
                    yield return StartCoroutine(botsAIHelper.executeGameHandBet(LocalBotsAIHelper.BetResponseValues.Bet, false));
                    yield return StartCoroutine(tennesseHandHelper.executeBet(
                        tennesseHandHelper.currentUnderGun,
                        betval));
                    break;
                case LocalBotsAIHelper.BetResponseValues.Raise:
                    yield return StartCoroutine(botsAIHelper.executeGameHandBet(LocalBotsAIHelper.BetResponseValues.Raise, false));
                    yield return StartCoroutine(tennesseHandHelper.executeBet(
                        tennesseHandHelper.currentUnderGun,
                        raiseVal));
                    break;                    
            }
        }
    }
    
    /// <summary>
    /// Opens one turn of the normal bet round. It can move the turn to the first active player and
    /// mark that player last on the round, then it redraws the overlays and phase label and
    /// prepares the betting panel. A bot picks and applies its choice at once with no wait. A human
    /// gets active BET, FOLD and RAISE buttons and answers through ClickController.
    /// </summary>
    private IEnumerator executeBet(bool isForHuman, bool updatePlayerLastOnRound,  bool updateUnderGun)
    {
        LocalBotsAIHelper.BetResponseValues betResObBlindBetDone = LocalBotsAIHelper.BetResponseValues.Fold;
        
        if (updateUnderGun)
        {
            tennesseHandHelper.currentUnderGun = tennesseHandHelper.getFirstActivePlayer();
        }

        if (updatePlayerLastOnRound)
        {
            tennesseHandHelper.setlastPlayerOnRound(tennesseHandHelper.currentUnderGun,false);            
        }

        updatePlayerUI(tennesseHandHelper.currentUnderGun,false);

        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.CurrentPhase, tennesseHandHelper.gameHandPhases.ToString());


        // The human flag is always re-read from the current seat, replacing the argument, because
        // the turn may have moved above.
        isForHuman = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman;
        PanelMakeNormalBets.SetActive(true);

        // BOT PLAYER
        if (isForHuman == false)
        {
            // The bot's choice is stored on the player and passed to updateHandBetsValue before
            // the value texts below are filled from the helper.
            betResObBlindBetDone = botsAIHelper.executeGetHowToBet(isForHuman);
            playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].currentPlayerBetTypeChoice = betResObBlindBetDone;

            tennesseHandHelper.updateHandBetsValue(betResObBlindBetDone);
            Debug.Log(betResObBlindBetDone + " : " + isForHuman + ") < isForHuman ************ 2 *************** executeBet ***************************("
            + tennesseHandHelper.currentUnderGun + ") < currentUnderGun  *** Cards Done *** executeRequest requestType : Bet" + " currentUnderGun : "
                + tennesseHandHelper.currentUnderGun
                 + " isForHuman : " + isForHuman);
        }

        if (isForHuman)
        {
            PanelMakeNormalBets.transform.
                                    Find("ImageHUMAN").GetComponent<Image>().enabled = true;
            PanelMakeNormalBets.transform.
                                    Find("ImageROBOT").GetComponent<Image>().enabled = false;

            // Player Makes Choice for his TURN
            PanelMakeNormalBets.transform.
                                Find("ButtonPopUpMakeNormalBetBET").GetComponent<Button>().interactable = true;
            PanelMakeNormalBets.transform.
                                Find("ButtonPopUpMakeNormalBetFOLD").GetComponent<Button>().interactable = true;
            PanelMakeNormalBets.transform.
                                Find("ButtonPopUpMakeNormalBetRAISE").GetComponent<Button>().interactable = true;
        }
        else
        {            
            PanelMakeNormalBets.transform.
                                    Find("ImageHUMAN").GetComponent<Image>().enabled = false;
            PanelMakeNormalBets.transform.
                                    Find("ImageROBOT").GetComponent<Image>().enabled = true;

            PanelMakeNormalBets.transform.
                                Find("ButtonPopUpMakeNormalBetBET").GetComponent<Button>().interactable = false;
            PanelMakeNormalBets.transform.
                                Find("ButtonPopUpMakeNormalBetFOLD").GetComponent<Button>().interactable = false;
            PanelMakeNormalBets.transform.
                                Find("ButtonPopUpMakeNormalBetRAISE").GetComponent<Button>().interactable = false;
        }

        PanelMakeNormalBets.transform.
                                    Find("RaiseValueRoot/TextRaiseValue").GetComponent<Text>().text =
                                    BBChipController.getCashValueFromFloatStatic(tennesseHandHelper.currentValueToMaxRaiseNow);


        PanelMakeNormalBets.transform.
                                    Find("BetValueRoot/TextBetValue").GetComponent<Text>().text =
                                    BBChipController.getCashValueFromFloatStatic(tennesseHandHelper.currentValueToBetNow);

        // BOT PLAYER
        if (isForHuman == false)
        {
            // CHOSEN and updated TOTAL VALUE CUMULATE
            switch (betResObBlindBetDone)
            {
                case LocalBotsAIHelper.BetResponseValues.Fold:
                    yield return StartCoroutine(botsAIHelper.executeBotFold(tennesseHandHelper.currentUnderGun));
                    break;
                case LocalBotsAIHelper.BetResponseValues.Bet:
                    // Unlike the closing pass, bot bets here pass true to executeGameHandBet and
                    // place no helper bet directly.
                    yield return StartCoroutine(botsAIHelper.executeGameHandBet(LocalBotsAIHelper.BetResponseValues.Bet, true));
                    break;
                case LocalBotsAIHelper.BetResponseValues.Raise:
                    yield return StartCoroutine(botsAIHelper.executeGameHandBet(LocalBotsAIHelper.BetResponseValues.Raise,true));
                    break;
            }
        }
    }

    /// <summary>
    /// Raising is allowed only in the HOLE phase and only while the player's
    /// currentRaiseOnHandRound is below 1; every other phase returns false.
    /// </summary>
    private bool canRaise(int playerIdx)
    {
        bool can = false;
        switch (tennesseHandHelper.gameHandPhases)
        {
            case TennesseHandHelper.GameHandPhases.HOLE:
                if (playerDataController.allPlayersPlayerDataList[playerIdx].currentRaiseOnHandRound < 1)
                {
                    can = true;
                }
                break;
        }

        return can;
        
    }
    #endregion TEST

    #region STRUCTURES
    /// <summary>
    /// Serves two roles. The Inspector-held instance keeps the header Text references, and
    /// temporary instances carry one key and value to setHandTextValues.
    /// </summary>
    [System.Serializable]
    public class AllGameHandTextComponent
    {
        /// <summary>
        /// The key and value are hidden in the Inspector; only the temporary instances use them.
        /// </summary>
        [HideInInspector]
        public ToSetComponent toSetComponent;
        [HideInInspector]
        public string valueToset;
        /// <summary>
        /// Selects which header label setHandTextValues writes.
        /// </summary>
        public enum ToSetComponent
        {
            GameType,
            HandDifficulty,
            CurrentPhase,
            LastBet,
            OnTablePotBets
        }

        public Text TextGameType;
        public Text TextHandDifficulty;
        public Text TextCurrentPhase;
        public Text TextLastBet;
        public Text TextOnTablePotBets;

        public AllGameHandTextComponent(ToSetComponent toSetComponent, string valueToset)
        {
            this.toSetComponent = toSetComponent;
            this.valueToset = valueToset;
        }
    }
    
    /// <summary>
    /// Groups the table action buttons so their interactable flags can be set together.
    /// </summary>
    [System.Serializable]
    public class AllButtonsData
    {
        public Button ButtonOpenHand;
        public Button ButtonClosedHand;
        public Button ButtonFold;
        public Button ButtonBet;
        public Button ButtonRaise;
    }
    #endregion STRUCTURES
}
