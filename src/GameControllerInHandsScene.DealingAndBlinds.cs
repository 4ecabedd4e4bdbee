/*
 * Runs the dealing and forced-bet steps of a hand as Unity coroutines on a partial MonoBehaviour.
 * executeGiveFirstCards waits for the hand helper to start the hand and for enough player cards to
 * be dealt, assigns them, then moves the hand to HOLE with a Bet request. executeBlindPhase takes
 * three forced bets in a fixed order: the player flagged OpeningBlind, then the small blind, then
 * the big blind, who also sets whether the hand is Secret or Open. executeGiveComunityCards deals
 * the table cards for the current phase and then re-evaluates each eligible player's cards, both
 * with the table cards and alone. The coroutines share state through tennesseHandHelper
 * (gameHandPhases, currentUnderGun, currentActionRequestType) and through the
 * gotResponseFromPlayer and buttonPressedWhenWaitingForBet fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GallaDex.CardsUtility;
using UnityEngine;
using UnityEngine.UI;
using Object               = UnityEngine.Object;

public partial class GameControllerInHandsScene : MonoBehaviour
{
    /// <summary>
    /// Deals the community cards for the phase already stored in tennesseHandHelper.gameHandPhases,
    /// so the caller must set the phase before starting this coroutine. LAUNCH deals two cards,
    /// TURN and RIVER deal one each, and any other phase deals none. Every phase, including those
    /// that deal nothing, then re-evaluates the players' hands.
    /// </summary>
    IEnumerator executeGiveComunityCards()
    {
        switch (tennesseHandHelper.gameHandPhases)
        {
            // Two single-card deals, each with its own croupier animation and sound and a
            // one-second pause after it, so the two cards appear one after the other rather than
            // together.
            case TennesseHandHelper.GameHandPhases.LAUNCH:
                
                /* Muovo l'iamgne del croupie */
                StartCoroutine(ImageCroupieAnimation.giveCard());
                soundController.playClip(soundController.pickCard);

                cardsContainer.useFakeCardsIsTableCard = true;
                // Yielding the IEnumerator makes Unity run it as a nested coroutine, so this step
                // waits until the card is fully placed before pausing.
                yield return cardsContainer.giveCardsToTableStartClosedThenOpenNotAnimate(1);
                yield return new WaitForSeconds(1);
                
                /* Muovo l'iamgne del croupie */
                StartCoroutine(ImageCroupieAnimation.giveCard());
                soundController.playClip(soundController.pickCard);
                
                cardsContainer.useFakeCardsIsTableCard = true;
                yield return cardsContainer.giveCardsToTableStartClosedThenOpenNotAnimate(1);
                yield return new WaitForSeconds(1);
                
                // The LAUNCH label appears only after both cards are on the table.
                allGameHandTextComponent.TextLaunchOnComunity.SetActive(true);
                
                break;
                
            case TennesseHandHelper.GameHandPhases.TURN:
                
                /* Muovo l'iamgne del croupie */
                StartCoroutine(ImageCroupieAnimation.giveCard());
                soundController.playClip(soundController.pickCard);
                
                cardsContainer.useFakeCardsIsTableCard = true;
                yield return cardsContainer.giveCardsToTableStartClosedThenOpenNotAnimate(1);
                
                yield return new WaitForSeconds(1);
                
                allGameHandTextComponent.TextTurnOnComunity.SetActive(true);
                
                break;
            
            // Unlike LAUNCH and TURN, RIVER turns on its label before the one-second pause instead
            // of after it.
            case TennesseHandHelper.GameHandPhases.RIVER:
                
                /* Muovo l'iamgne del croupie */
                StartCoroutine(ImageCroupieAnimation.giveCard());
                soundController.playClip(soundController.pickCard);
                
                cardsContainer.useFakeCardsIsTableCard = true;
                yield return cardsContainer.giveCardsToTableStartClosedThenOpenNotAnimate(1);
                
                allGameHandTextComponent.TextRiverOnComunity.SetActive(true);
                
                yield return new WaitForSeconds(1);
                
                break;
        }

        // Visits every player in the list, folded ones included, and the loop index x is also the
        // id passed to getCardsResult.
        for (int x = 0; x < playerDataController.allPlayersPlayerDataList.Count; x++)
        {
            // The lists are created fresh for each player, so one player's cards never carry over
            // into the next player's evaluation.
            List<BBcard> _cardsToCheck      = new List<BBcard>();
            List<BBcard> toCheckListJustOnHand = new List<BBcard>();
            List<BBcard> _tableCards   = new List<BBcard>();
            
            CardsCheckingController.CardsCheckResult _checkResultComplete = null;
            CardsCheckingController.CardsCheckResult _checkResultJustOnHand = null;

            // For HOLE through TURN, the player's cards are combined with every table card. Any
            // other phase, including RIVER, goes to the default branch, which picks table cards by
            // hand size.
            switch (tennesseHandHelper.gameHandPhases)
            {
                case TennesseHandHelper.GameHandPhases.HOLE:
                case TennesseHandHelper.GameHandPhases.LAUNCH:
                case TennesseHandHelper.GameHandPhases.BOAT:
                case TennesseHandHelper.GameHandPhases.TURN:
                    // Only players who hold cards and are InGame or OutForCoins are evaluated.
                    // Anyone else keeps the results stored on a previous pass, and both result
                    // locals stay null.
                    if (playerDataController.allPlayersPlayerDataList[x].playerCards.Count > 0 &&
                        (playerDataController.allPlayersPlayerDataList[x].playerStateOnTable ==
                         LocalGamePlayerDataController.PlayerStateOnTable.InGame ||
                         playerDataController.allPlayersPlayerDataList[x].playerStateOnTable ==
                         LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins
                        )
                       )
                    {
                        _cardsToCheck.AddRange(playerDataController.allPlayersPlayerDataList[x].playerCards);
                        toCheckListJustOnHand.AddRange(playerDataController.allPlayersPlayerDataList[x].playerCards);
                        
                        _tableCards = cardsContainer.getAllTableCards();
                        if (_tableCards != null)
                        {
                            _cardsToCheck.AddRange(_tableCards);
                        }

                        // Two evaluations are stored. The hand plus the table cards goes into
                        // cardsCheckResult, and the hand alone goes into
                        // cardsCheckResultCardsOnHand. Each call looks up the
                        // CardsCheckingController on this same GameObject.
                        _checkResultComplete = GetComponent<CardsCheckingController>()
                            .getCardsResult(_cardsToCheck, x);
                        
                        playerDataController.allPlayersPlayerDataList[x].cardsCheckResult = _checkResultComplete;
                        
                        // The frame yield between the two evaluations spreads the work across
                        // frames. For one frame, a player's combined result is already new while
                        // the hand-only result is still the old one.
                        yield return new WaitForEndOfFrame();

                        _checkResultJustOnHand = GetComponent<CardsCheckingController>()
                                 .getCardsResult(toCheckListJustOnHand, x);
                        playerDataController.allPlayersPlayerDataList[x].cardsCheckResultCardsOnHand = _checkResultJustOnHand;
                    }

                    break;
                
                default:
                    // In the default branch, only hands of 3, 4 or 5 cards are evaluated. Any
                    // other count skips evaluation and leaves the earlier results in place.
                    switch (playerDataController.allPlayersPlayerDataList[x].playerCards.Count)
                    {
                        // A three-card hand is treated as in the earlier phases, using every table
                        // card.
                        case 3:
                            if (playerDataController.allPlayersPlayerDataList[x].playerCards.Count > 0 &&
                                (playerDataController.allPlayersPlayerDataList[x].playerStateOnTable ==
                                 LocalGamePlayerDataController.PlayerStateOnTable.InGame ||
                                 playerDataController.allPlayersPlayerDataList[x].playerStateOnTable ==
                                 LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins)
                               )
                            {
                                _cardsToCheck.AddRange(playerDataController.allPlayersPlayerDataList[x].playerCards);
                                toCheckListJustOnHand.AddRange(playerDataController.allPlayersPlayerDataList[x]
                                    .playerCards);

                                _tableCards = cardsContainer.getAllTableCards();
                                if (_tableCards != null)
                                {
                                    _cardsToCheck.AddRange(_tableCards);
                                }

                                _checkResultComplete = GetComponent<CardsCheckingController>()
                                    .getCardsResult(_cardsToCheck, x);
                                playerDataController.allPlayersPlayerDataList[x].cardsCheckResult =
                                    _checkResultComplete;

                                yield return new WaitForEndOfFrame();
                                
                                _checkResultJustOnHand = GetComponent<CardsCheckingController>()
                                         .getCardsResult(toCheckListJustOnHand, x);
                                playerDataController.allPlayersPlayerDataList[x].cardsCheckResultCardsOnHand = _checkResultJustOnHand;
                            }

                            break;
                        case 4:
                            if (playerDataController.allPlayersPlayerDataList[x].playerCards.Count > 0 &&
                                (playerDataController.allPlayersPlayerDataList[x].playerStateOnTable ==
                                 LocalGamePlayerDataController.PlayerStateOnTable.InGame ||
                                 playerDataController.allPlayersPlayerDataList[x].playerStateOnTable ==
                                 LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins)
                               )
                            {
                                _cardsToCheck.AddRange(playerDataController.allPlayersPlayerDataList[x].playerCards);
                                toCheckListJustOnHand.AddRange(playerDataController.allPlayersPlayerDataList[x]
                                    .playerCards);

                                _tableCards = cardsContainer.getAllTableCards();
                                if (_tableCards != null)
                                {
                                    // With four hole cards, four table cards are cut to the first
                                    // three, so 4 + 3 gives 7 cards. With two or three table cards
                                    // all are used, giving 6 or 7. With any other table count none
                                    // are added, and the combined result covers the hand alone.
                                    if (_tableCards.Count == 4)
                                    {
                                        _cardsToCheck.Add(_tableCards[0]);
                                        _cardsToCheck.Add(_tableCards[1]);
                                        _cardsToCheck.Add(_tableCards[2]);
                                    }
                                    else if (_tableCards.Count == 3 ||
                                             _tableCards.Count ==
                                             2)
                                    {
                                        _cardsToCheck.AddRange(_tableCards);
                                    }
                                }

                                _checkResultComplete = GetComponent<CardsCheckingController>()
                                    .getCardsResult(_cardsToCheck, x);
                                playerDataController.allPlayersPlayerDataList[x].cardsCheckResult =
                                    _checkResultComplete;

                                yield return new WaitForEndOfFrame();

                                _checkResultJustOnHand = GetComponent<CardsCheckingController>()
                                         .getCardsResult(toCheckListJustOnHand, x);
                                playerDataController.allPlayersPlayerDataList[x].cardsCheckResultCardsOnHand = _checkResultJustOnHand;
                            }

                            break;
                        case 5:
                            if (playerDataController.allPlayersPlayerDataList[x].playerCards.Count > 0 &&
                                (playerDataController.allPlayersPlayerDataList[x].playerStateOnTable ==
                                 LocalGamePlayerDataController.PlayerStateOnTable.InGame ||
                                 playerDataController.allPlayersPlayerDataList[x].playerStateOnTable ==
                                 LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins)
                               )
                            {
                                _cardsToCheck.AddRange(playerDataController.allPlayersPlayerDataList[x].playerCards);
                                toCheckListJustOnHand.AddRange(playerDataController.allPlayersPlayerDataList[x]
                                    .playerCards);

                                _tableCards = cardsContainer.getAllTableCards();
                                if (_tableCards != null)
                                {
                                    // With five hole cards, two or three table cards are all used,
                                    // giving 7 or 8 cards. Four table cards are cut to the first
                                    // two, so 5 + 2 gives 7. Any other table count adds nothing.
                                    if (_tableCards.Count == 3 || _tableCards.Count == 2)
                                    {
                                        _cardsToCheck.AddRange(_tableCards);
                                    }
                                    else if (_tableCards.Count ==
                                             4)
                                    {
                                        _cardsToCheck.Add(_tableCards[0]);
                                        _cardsToCheck.Add(_tableCards[1]);
                                    }
                                }

                                _checkResultComplete = GetComponent<CardsCheckingController>()
                                    .getCardsResult(_cardsToCheck, x);
                                playerDataController.allPlayersPlayerDataList[x].cardsCheckResult = _checkResultComplete;

                                yield return new WaitForEndOfFrame();
                                
                                _checkResultJustOnHand = GetComponent<CardsCheckingController>()
                                         .getCardsResult(toCheckListJustOnHand, x);
                                playerDataController.allPlayersPlayerDataList[x].cardsCheckResultCardsOnHand = _checkResultJustOnHand;
                            }

                            break;
                    }

                    break;
            }

            // With showBotsCards on, the debug text is written only for players evaluated in this
            // pass. With it off, the value image is hidden for every player, evaluated or not.
            if (showBotsCards)
            {
                if (_checkResultComplete != null)
                    playerDataController.allPlayersPlayerDataList[x].ImageCardsValue
                        .transform.Find("TextDebugCardsValue").GetComponent<Text>().text =
                    _checkResultComplete.CardsResultType.ToString() + "\n" +
                    _checkResultComplete.progressiveSequenceNumber +
                    "\n" + _checkResultComplete.sameSuit + "\n" +
                    playerDataController.allPlayersPlayerDataList[x].playingStyle;
            }
            else
            {
                playerDataController.allPlayersPlayerDataList[x].ImageCardsValue
                    .gameObject.SetActive(false);
            }

            _checkResultComplete = null;
        }
    }
    
    /// <summary>
    /// Starts the hand and hands out the first cards, then leaves the hand in HOLE waiting for a
    /// bet.
    /// </summary>
    IEnumerator executeGiveFirstCards()
    {
        // Counts only InGame players, so OutForCoins players are not part of the expected card
        // total. The count is taken before executeStartGameHand runs.
        int inGamePlayers = playerDataController.allPlayersPlayerDataList.FindAll(item => item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame).Count;
        
        yield return StartCoroutine(tennesseHandHelper.executeStartGameHand());

        // Waits until the container holds at least cards-per-hand-type times the InGame count. For
        // example, 3 cards with 4 players waits for 12 or more. With zero InGame players the
        // condition is already true.
        yield return new WaitUntil(() => cardsContainer.playersCardsContainer.Count >= tennesseHandHelper.getCardsNumberForHandType(TennesseHandHelper.SharedGameHandType) * inGamePlayers);
                                           
        yield return new WaitForEndOfFrame();
        
        /* Assegno le card iniziali alla mano dei rispettivi player */
        assignCardsToPlayers();
        
        // The phase and request type are set only after the cards are assigned, so code that reads
        // them finds HOLE with the cards already in the players' hands.
        yield return new WaitForEndOfFrame();

        tennesseHandHelper.currentActionRequestType = TennesseHandHelper.ActionRequestType.Bet;
        tennesseHandHelper.gameHandPhases           = TennesseHandHelper.GameHandPhases.HOLE;
    }
    
    //BLINDS
    IEnumerator executeBlindPhase()
    {
        // The BlindChoice child of PanelMakeBlindBets is looked up once and reused on later calls.
        if (BlindChoiceRoot == null)
        {
            BlindChoiceRoot = PanelMakeBlindBets.transform.Find("BlindChoice").gameObject;
        }
        
        // All three seat positions are read before any bet is made, each from the first player
        // holding that blind state. These positions are used directly as indexes into
        // allPlayersPlayerDataList, so a player's _posOnTable has to match their place in the
        // list.
        int indexPlayerAfterDealer = playerDataController.allPlayersPlayerDataList.Find(item => item.playerBlindState == LocalGamePlayerDataController.PlayerBlindState.OpeningBlind)._posOnTable;
        
        int smallBlindId = playerDataController.allPlayersPlayerDataList.Find(item => item.playerBlindState == LocalGamePlayerDataController.PlayerBlindState.SmallBlind)._posOnTable;
        
        int bigBlindId = playerDataController.allPlayersPlayerDataList.Find(item => item.playerBlindState == LocalGamePlayerDataController.PlayerBlindState.BigBlind)._posOnTable;

        // currentUnderGun is set again at the start of each section. updatePlayerUI, executeBet
        // and the bot routines are all given that index.
        tennesseHandHelper.currentUnderGun = indexPlayerAfterDealer;
        
        String playerName = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextPlayerName.text;
        
        bool isHuman;
        GameObject butt;
        
        #region DEALER
        
        // A forced bet happens only when the player's coinsCurrent covers it. Otherwise the whole
        // section is skipped: no panel, no chip display and no bet.
        if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].coinsCurrent >= TennesseHandHelper.OpeningBet)
        {
            soundController.playClip(soundController.bing, true, true, BBSoundController.CustomAudioNames.Bing);
            yield return new WaitForEndOfFrame();

            PanelMakeBlindBets.SetActive(true);
            
            PanelMakeBlindBets.transform.Find("TextBlindBetType").GetComponent<Text>().text = getDealerName()+" is on the Button";
                

            // The table chip shows the bet amount before the bet itself runs.
            playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].ImageValOnTable.gameObject.SetActive(true);
            playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].ImageValOnTable.transform.Find("TextValueOnTable").GetComponent<Text>().text =
                BBChipController.getCashValueFromFloatStatic(TennesseHandHelper.OpeningBet);

            BlindChoiceRoot.SetActive(false);
            tennesseHandHelper.currentActionRequestType =
                TennesseHandHelper.ActionRequestType.OpeningBlind;
            updatePlayerUI(tennesseHandHelper.currentUnderGun, false);

            isHuman = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman;
            // This call with true is paired with the same call with false once the response
            // arrives, which closes the panel state opened here.
            setPanelMakeBlindBets(false, isHuman, true);

            // For a human, the OK press is simulated. A temporary GameObject named like the button
            // is passed to gotButtonClick and destroyed one frame later, followed by a one-second
            // pause, so the human is never waited on here.
            if (isHuman)
            {
                butt = new GameObject("ButtonPopUpMakeBlindBetOk");
                gotButtonClick(butt);
                yield return new WaitForEndOfFrame();
                Destroy(butt);
                
                yield return new WaitForSeconds(1);
            }
            else
            {
                // For a bot, the bot's coroutine starts and the response flag is cleared, and the
                // wait below holds until the flag becomes true again. The human branch does not
                // clear the flag, so its wait passes once gotButtonClick has left it true.
                StartCoroutine(botsAIHelper.executeOpeningBlindBet(tennesseHandHelper.currentUnderGun));
                gotResponseFromPlayer = false;
            }

            yield return new WaitUntil(() => gotResponseFromPlayer);
            setPanelMakeBlindBets(false, isHuman, false);
            // The bet runs to completion before the blinking last-action label is stopped and the
            // next section begins.
            yield return StartCoroutine(tennesseHandHelper.executeBet(tennesseHandHelper.currentUnderGun,
                TennesseHandHelper.OpeningBet));
            yield return StartCoroutine(playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextLastAction
                .GetComponent<FlashingTextScript>().StopBlinking(""));
        }

        #endregion

        #region SMALL BLIND

        // The small blind repeats the dealer sequence with SmallBlindBet, the SmallBlind request
        // type and its own sound and panel text.
        tennesseHandHelper.currentUnderGun = smallBlindId;
        playerName = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextPlayerName.text;
        
        // The timestamp is written with milliseconds in the invariant culture, so timing logs read
        // the same on every device locale.
        Debug.Log(DateTime.Now.ToString("HH:mm:ss.fff",System.Globalization.CultureInfo.InvariantCulture)+" 2 ");

        if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].coinsCurrent >= TennesseHandHelper.SmallBlindBet)
        {
            soundController.playClip(soundController.bang, true, true, BBSoundController.CustomAudioNames.Bang);
            yield return new WaitForEndOfFrame();
            
            PanelMakeBlindBets.SetActive(true);
            
            PanelMakeBlindBets.transform.Find("TextBlindBetType").GetComponent<Text>().text = "Players Place your Blinds";

            playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].ImageValOnTable.gameObject.SetActive(true);
            playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].ImageValOnTable.transform.Find("TextValueOnTable").GetComponent<Text>().text =
                BBChipController.getCashValueFromFloatStatic(TennesseHandHelper.SmallBlindBet);

            BlindChoiceRoot.SetActive(false);
            tennesseHandHelper.currentActionRequestType =
                TennesseHandHelper.ActionRequestType.SmallBlind;
            updatePlayerUI(tennesseHandHelper.currentUnderGun, false);

            isHuman = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman;
            setPanelMakeBlindBets(false, isHuman, true);

            if (isHuman)
            {
                butt = new GameObject("ButtonPopUpMakeBlindBetOk");
                gotButtonClick(butt);
                yield return new WaitForEndOfFrame();
                Destroy(butt);
                yield return new WaitForSeconds(1);
            }
            else
            {
                StartCoroutine(botsAIHelper.executeSmallBlindBet(tennesseHandHelper.currentUnderGun));
                gotResponseFromPlayer = false;
            }

            yield return new WaitUntil(() => gotResponseFromPlayer);
            setPanelMakeBlindBets(false, isHuman, false);
            yield return StartCoroutine(tennesseHandHelper.executeBet(tennesseHandHelper.currentUnderGun,
                TennesseHandHelper.SmallBlindBet));
            yield return StartCoroutine(playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextLastAction
                .GetComponent<FlashingTextScript>().StopBlinking(""));
        }
        
        #endregion

        Debug.Log(DateTime.Now.ToString("HH:mm:ss.fff",System.Globalization.CultureInfo.InvariantCulture)+" 3 ");

        #region BIG BLIND
        
        // The tutorial flag is copied once, before the big-blind steps that branch on it.
        bool isTutorialScene_ = isTutoriaScene;

        tennesseHandHelper.currentUnderGun = bigBlindId;
        // Here the name comes from _name and is placed in the panel message, unlike the earlier
        // sections, which read it from the name text.
        playerName = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun]._name;

        // The big blind also fixes whether the hand is Secret or Open, which is stored on
        // tennesseHandHelper before the bet is made.
        if (playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].coinsCurrent >= TennesseHandHelper.BigBlindBet)
        {
            soundController.playClip(soundController.bong, true, true, BBSoundController.CustomAudioNames.Bong);
            
            yield return new WaitForEndOfFrame();
            
            PanelMakeBlindBets.SetActive(true);
            
            PanelMakeBlindBets.transform.Find("TextBlindBetType").GetComponent<Text>().text = playerName + ", you placed the Big Blind, Select a \"Secret or Open hand!\"";

            playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].ImageValOnTable.gameObject.SetActive(true);
            playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].ImageValOnTable.transform.Find("TextValueOnTable").GetComponent<Text>().text =
                BBChipController.getCashValueFromFloatStatic(TennesseHandHelper.BigBlindBet);

            // Unlike the two earlier sections, BlindChoiceRoot is not hidden here.
            tennesseHandHelper.currentActionRequestType = TennesseHandHelper.ActionRequestType.BigBlind;
            updatePlayerUI(tennesseHandHelper.currentUnderGun, false);

            isHuman = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].isHuman;
            setPanelMakeBlindBets(false, isHuman, true);

            Debug.Log(isHuman+")< isHuman ("+DateTime.Now.ToString("HH:mm:ss.fff",System.Globalization.CultureInfo.InvariantCulture)+" BLINDS Done ");
            
            // For a human, the Secret/Open panel is shown with both buttons non-interactable.
            // After one second the choice is fixed to "OPEN", the secret button and the panel are
            // hidden, and the top label is updated.
            if (isHuman)
            {
                ImageSecretOpenPanel.SetActive(true);

                ButtonOpenHand.SetActive(true);
                ButtonSecretHand.SetActive(true);
                
                ButtonOpenHand.GetComponent<Button>().interactable = false;
                ButtonSecretHand.GetComponent<Button>().interactable = false;
                
                // SendMessage with DontRequireReceiver raises no error if the tagged tutorial
                // object has no gotTutorialPhaseChange method.
                if (isTutorialScene_)
                    GameObject.FindGameObjectWithTag("TutorialController").SendMessage("gotTutorialPhaseChange", "BigBlind", SendMessageOptions.DontRequireReceiver);

                yield return new WaitForSeconds(1);
                
                buttonPressedWhenWaitingForBet = "OPEN";
                ButtonSecretHand.SetActive(false);
                
                ImageSecretOpenPanel.SetActive(false);
                
                TextCurrentOpenOrSecretOnTopPanel.text = "Men Overboad : OPEN";
            }
            else
            {
                // For a bot, the flag is cleared and a temporary "ButtonOpenHand" object is passed
                // to gotButtonClick and destroyed. The code then waits one second and until the
                // flag is true. The bot's big-blind coroutine is started afterwards and is not
                // waited on.
                gotResponseFromPlayer                 = false;
                float _random                         = UnityEngine.Random.Range(0.0f, 1.0f);
                GameObject g              = new GameObject("ButtonOpenHand");
                gotButtonClick(g);
                Destroy(g);
                
                yield return new WaitForSeconds(1);
                yield return new WaitUntil(() => gotResponseFromPlayer);
                
                StartCoroutine(botsAIHelper.executeBigBlindBet(tennesseHandHelper
                    .currentUnderGun)); //NECESSARIO PER CAPIRE CHE TIPO DI MANO SARA'
            }
            
            Debug.Log("********************************************* OPEN SECRET ************************************ : "+buttonPressedWhenWaitingForBet);

            // Any value containing "SECRET" makes the hand Secret, and every other value, "OPEN"
            // included, makes it Open.
            if (buttonPressedWhenWaitingForBet.Contains("SECRET"))
            {
                tennesseHandHelper.gameHandSecretOpen =
                    TennesseHandHelper.GameHandSecretOpen.Secret;
            }
            else
            {
                tennesseHandHelper.gameHandSecretOpen =
                    TennesseHandHelper.GameHandSecretOpen.Open;
            }
            
            setPanelMakeBlindBets(false, isHuman, false);
            // After the bet completes, the big-blind amount is stored as the on-table value to
            // stay, and only then is the blinking label stopped.
            yield return StartCoroutine(tennesseHandHelper.executeBet(tennesseHandHelper.currentUnderGun,
                TennesseHandHelper.BigBlindBet));

            setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.OnTableToStayValue,
                BBChipController.getCashValueFromFloatStatic(TennesseHandHelper.BigBlindBet));
            yield return StartCoroutine(playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun].TextLastAction
                .GetComponent<FlashingTextScript>().StopBlinking(""));
        }
        
        #endregion
        
        Debug.Log("=========================== executeBlindPhase =========================== DONE executeBlindPhase");

    }

    /// <summary>
    /// Only logs and finishes at once, so a caller yielding on it carries on with no other work
    /// done.
    /// </summary>
    public IEnumerator gotHandEndsForNoOthersInGamePlayerOnTable()
    {
        Debug.Log("=============***************============== gotHandEndsForNoOthersInGamePlayerOnTable ==========********************=================");
        yield break;
    }
    
    /// <summary>
    /// Maps the current phase to a multiplier: HOLE 1, LAUNCH 2, BOAT 3, TURN 4, RIVER 5. For
    /// example, during TURN it returns 4. Any phase not listed keeps the starting value of 1.
    /// </summary>
    int getRaiseMoltiplier()
    {
        int _moltiplier = 1;
        switch (tennesseHandHelper.gameHandPhases)
        {
            case TennesseHandHelper.GameHandPhases.HOLE:
                _moltiplier = 1;
                break;
            case TennesseHandHelper.GameHandPhases.LAUNCH:
                _moltiplier = 2;
                break;
            case TennesseHandHelper.GameHandPhases.BOAT:
                _moltiplier = 3;
                break;
            case TennesseHandHelper.GameHandPhases.TURN:
                _moltiplier = 4;
                break;
            case TennesseHandHelper.GameHandPhases.RIVER:
                _moltiplier = 5;
                break;
        }

        return _moltiplier;
    }
    
    /// <summary>
    /// Sets the label colour of the five raise buttons and the SEE button back to white. Each
    /// button needs a child named "Text" that has a Text component.
    /// </summary>
    void setBettingButtonsWhite()
    {
        bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_100.Find("Text").GetComponent<Text>().color = Color.white;
        bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_80.Find("Text").GetComponent<Text>().color  = Color.white;
        bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_60.Find("Text").GetComponent<Text>().color  = Color.white;
        bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_40.Find("Text").GetComponent<Text>().color  = Color.white;
        bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.Find("Text").GetComponent<Text>().color  = Color.white;
        bettingPanelsData.ButtonPopUpMakeNormalBetSEE.Find("Text").GetComponent<Text>().color       = Color.white;
    }
}
