/*
 * Positions the five player seats for the screen's aspect ratio, starts the background track from
 * stored preferences, and routes every UI button click by the clicked object's name. Most betting
 * buttons do not act on their own: they record a choice in buttonPressedWhenWaitingForBet and
 * raise gotResponseFromPlayer. Those two fields are the hand-off point between the UI and the rest
 * of the controller. The fold prompt freezes the game with Time.timeScale = 0. gotButtonClick sets
 * the scale back to 1 on every click, so whichever button answers the prompt lifts the freeze. The
 * file also builds a text dump of all hands to send by mail, and ends a hand when only one player
 * is still in play.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using GallaDex.CardsUtility;
public partial class GameControllerInHandsScene : MonoBehaviour
{

    /// <summary>
    /// Chooses between the small-wide and the large-wide layout for seats 0 to 4. Only a ratio
    /// equal to (4, 3) selects the small-wide set; any other ratio, such as 16:9, 16:10 or an
    /// unusual size, uses the large-wide set. Seats whose useItToMove flag is false keep their
    /// scene position. uiPositionsOnScreen must hold at least five entries, or the loop throws.
    /// </summary>
    void setScreenPositions()
    {
        
        // Layout depends only on _ratio; the Debug.Log lines that follow report the detected ratio
        // and aspect checks and change nothing.
        Vector2 _ratio = BBCommonStaticFunctions.GetAspectRatio(Screen.width, Screen.height, true);
        Debug.Log("Ratio : " + _ratio);
        Debug.Log("Ratio isFourThreeAspect : " + BBCommonStaticFunctions.isFourThreeAspect());
        Debug.Log("Ratio isSixteenNineAspect : " + BBCommonStaticFunctions.isSixteenNineAspect());
        Debug.Log("Ratio isSixteenTenAspect : " + BBCommonStaticFunctions.isSixteenTenAspect());
        Debug.Log("camera  : " + Camera.main.aspect);
        
        // Holds the 4:3 target. If GetAspectRatio reduces a 1024x768 screen to (4, 3), that screen
        // matches; a 1920x1080 screen reduced to (16, 9) goes to the else branch.
        Vector2 _ratioForWideScreen = new Vector2(4f, 3f);
        if (_ratio == _ratioForWideScreen)
        {
            Debug.Log("_ratio got 4:3  > " + _ratio);
            for (int i = 0; i < 5; i++)
            {
                if (uiPositionsOnScreen[i].useItToMove)
                {
                    // The seat root moves by local position. The dealer marker and the on-table
                    // value image are instead snapped to the world position of the small-wide
                    // anchor transforms.
                    uiPositionsOnScreen[i].playerRoot.localPosition = uiPositionsOnScreen[i].playerUIPositionOnSmallWide;
                    uiPositionsOnScreen[i].playerRoot.Find("PlayerData/dealerImg").position = uiPositionsOnScreen[i].playerUIPosition_DealerImgOnSmallWide.position;
                    uiPositionsOnScreen[i].playerRoot.Find("PlayerData/ImageValOnTable").position = uiPositionsOnScreen[i].playerUIPosition_BlindImgOnSmallWide.position;
                    // Sibling index 1 places ImageValOnTable right after the first child of
                    // PlayerData. Among UI siblings, this index sets the drawing order.
                    uiPositionsOnScreen[i].playerRoot.Find("PlayerData/ImageValOnTable").SetSiblingIndex(1);
                    // Both anchor sets, small-wide and large-wide, have their Image and
                    // TextValueOnTable text disabled. Only their positions are used, and they
                    // never show on screen.
                    uiPositionsOnScreen[i].playerUIPosition_BlindImgOnSmallWide.GetComponent<Image>().enabled = false;
                    uiPositionsOnScreen[i].playerUIPosition_BlindImgOnSmallWide.Find("TextValueOnTable").GetComponent<Text>().enabled = false;
                    uiPositionsOnScreen[i].playerUIPosition_BlindImgOnLargeWide.GetComponent<Image>().enabled = false;
                    uiPositionsOnScreen[i].playerUIPosition_BlindImgOnLargeWide.Find("TextValueOnTable").GetComponent<Text>().enabled = false;
                }
            }
        }
        else
        {
            for (int i = 0; i < 5; i++)
            {
                if (uiPositionsOnScreen[i].useItToMove)
                {
                    // Same steps as the 4:3 branch, but using the large-wide anchors; the anchors
                    // of both sizes are still hidden.
                    uiPositionsOnScreen[i].playerRoot.localPosition = uiPositionsOnScreen[i].playerUIPositionOnLargeWide;
                    uiPositionsOnScreen[i].playerRoot.Find("PlayerData/dealerImg").position = uiPositionsOnScreen[i].playerUIPosition_DealerImgOnLargeWide.position;
                    uiPositionsOnScreen[i].playerRoot.Find("PlayerData/ImageValOnTable").position = uiPositionsOnScreen[i].playerUIPosition_BlindImgOnLargeWide.position;
                    uiPositionsOnScreen[i].playerRoot.Find("PlayerData/ImageValOnTable").SetSiblingIndex(1);
                    uiPositionsOnScreen[i].playerUIPosition_BlindImgOnSmallWide.GetComponent<Image>().enabled = false;
                    uiPositionsOnScreen[i].playerUIPosition_BlindImgOnSmallWide.Find("TextValueOnTable").GetComponent<Text>().enabled = false;
                    uiPositionsOnScreen[i].playerUIPosition_BlindImgOnLargeWide.GetComponent<Image>().enabled = false;
                    uiPositionsOnScreen[i].playerUIPosition_BlindImgOnLargeWide.Find("TextValueOnTable").GetComponent<Text>().enabled = false;
                }
            }
        }
        
    }

    /// <summary>
    /// Loads the background track chosen in PlayerPrefs, applies the stored volume, and starts or
    /// stops playback according to the MUSIC_ENABLED preference. The ButtonMusicOnOf case in
    /// gotButtonClick later toggles from the musicIsOn value set here.
    /// </summary>
    void setMusicBackgoung()
    {
        // GetInt returns 0 for a missing key, so a fresh install gets clip_0. Any stored value
        // other than 0, 1 or 2 leaves music_1 unchanged.
        switch (PlayerPrefs.GetInt("MUSIC_SELECTED"))
        {
            case 0:
                musicData.music_1 = soundController.musicContainer.clip_0;
                break;
            case 1:
                musicData.music_1 = soundController.musicContainer.clip_1;
                break;
            case 2:
                musicData.music_1 = soundController.musicContainer.clip_2;
                break;
        }

        GetComponent<AudioSource>().clip = musicData.music_1;
        GetComponent<AudioSource>().loop = true;

        // Volume falls back to 1 only when the key was never saved; a stored 0 keeps the track
        // silent.
        if (PlayerPrefs.HasKey("MUSIC_VOLUME"))
            GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("MUSIC_VOLUME");
        else
            GetComponent<AudioSource>().volume = 1f;
        
        // A missing MUSIC_ENABLED key reads as 0, so music stays off until the preference is set
        // to 1. The AudioSource is enabled in both branches, so a later toggle can play it.
        if(PlayerPrefs.GetInt("MUSIC_ENABLED") == 1)
        {
            GetComponent<AudioSource>().Play();
            musicData.musicIsOn = true;
            GetComponent<AudioSource>().enabled = true;
            musicData.buttonMusic.gameObject.GetComponent<Image>().sprite = musicData.imageOff;
        }
        else
        {
            GetComponent<AudioSource>().Stop();
            musicData.musicIsOn = false;
            GetComponent<AudioSource>().enabled = true;
            musicData.buttonMusic.gameObject.GetComponent<Image>().sprite = musicData.imageOn;
        }

        
    }
    
    /// <summary>
    /// Runs when FOLD is pressed while currentUnderGun is 2. It calls executeSetSpeedUp with
    /// ACTIVATE_BUTTON, opens the go-to-next-hand prompt titled with the name of seat 2, and
    /// freezes game time. The coroutine ends at once. The freeze lasts until some click runs
    /// gotButtonClick, which restores timeScale to 1.
    /// </summary>
    IEnumerator executeCheckForFoldAction()
    {
        executeSetSpeedUp("ACTIVATE_BUTTON");
        CanvasGoToNestHandOnFold.SetActive(true);
        CanvasGoToNestHandOnFold.transform.Find("PanelGotBotOutOfGame/Image/TextTitle").GetComponent<Text>().text = playerDataController.allPlayersPlayerDataList[2]._name;
        // A timeScale of 0 stops scaled time, so WaitForSeconds in other coroutines and any
        // deltaTime-based motion stall while the prompt is open.
        Time.timeScale = 0;
        yield break;
    }
    /// <summary>
    /// Single handler for the scene's buttons, switched on the GameObject's name, so a button
    /// renamed in the scene no longer matches any case. The timeScale reset and the tap sound run
    /// before the switch for every button, including unknown names. For bet choices the handler
    /// only stores a choice string and sets gotResponseFromPlayer.
    /// </summary>
    public void gotButtonClick(GameObject _go)
    {
        Time.timeScale = 1;
        if (soundController != null)
            soundController.playTap();
        switch (_go.name)
        {
            // Hides the start panel and starts two coroutines in the same frame. The environment
            // change and the hand run side by side, not one after the other.
            case "ButtonPopUpStartGameHandOK":
                Debug.Log(System.DateTime.Now.ToString("HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + " Player Push Start Game Hand");
                PanelStartGame.SetActive(false);
                StartCoroutine(executeChangeEnvironment());
                StartCoroutine(executeStartGameHand());
                break;
            // Confirming the blind carries no choice; only the response flag is raised.
            case "ButtonPopUpMakeBlindBetOk":
                gotResponseFromPlayer = true;
                break;
            case "ButtonPopUpMakeNormalBetFOLD":
                // With currentUnderGun at 2, the fold is not recorded yet. The prompt opens, and
                // the break inside the if skips the response. The hand keeps waiting until the
                // prompt's yes button records FOLD, or no closes the prompt and the buttons can be
                // used again.
                if (tennesseHandHelper.currentUnderGun == 2)
                {
                    StartCoroutine(executeCheckForFoldAction());
                    break;
                }

                buttonPressedWhenWaitingForBet = "FOLD";
                gotResponseFromPlayer = true;
                break;
            case "ButtonPopUpMakeNormalBetRAISE":
                // The generic raise picks the 60 or the 100 raise with even odds. A draw of 0.7
                // gives RAISE_60; a draw of 0.3 gives RAISE_100.
                if (Random.Range(0f, 1f) > 0.5f)
                    buttonPressedWhenWaitingForBet = "RAISE_60";
                else
                    buttonPressedWhenWaitingForBet = "RAISE_100";

                gotResponseFromPlayer = true;
                break;
            case "ButtonPopUpMakeNormalBetRAISE_20":
                // Each sized bet button first resets all labels with setBettingButtonsWhite, then
                // marks its own label red and records lastHumanBetType. A button without a Text
                // child still sends its choice, but without the highlight or the lastHumanBetType
                // update.
                if (_go.transform.Find("Text") != null)
                {
                    setBettingButtonsWhite();
                    _go.transform.Find("Text").GetComponent<Text>().color = Color.red;
                    lastHumanBetType = LastHumanBetType.ButtonPopUpMakeNormalBetRAISE_20;
                }
                buttonPressedWhenWaitingForBet = "RAISE_20";
                gotResponseFromPlayer = true;
                break;
            case "ButtonPopUpMakeNormalBetRAISE_40":
                if (_go.transform.Find("Text") != null)
                {
                    setBettingButtonsWhite();
                    _go.transform.Find("Text").GetComponent<Text>().color = Color.red;
                    lastHumanBetType = LastHumanBetType.ButtonPopUpMakeNormalBetRAISE_40;
                }
                buttonPressedWhenWaitingForBet = "RAISE_40";
                gotResponseFromPlayer = true;
                break;
            case "ButtonPopUpMakeNormalBetRAISE_60":
                if (_go.transform.Find("Text") != null)
                {
                    setBettingButtonsWhite();
                    _go.transform.Find("Text").GetComponent<Text>().color = Color.red;
                    lastHumanBetType = LastHumanBetType.ButtonPopUpMakeNormalBetRAISE_60;
                }
                // The generic RAISE can produce this same string, so the choice alone does not
                // show which button sent RAISE_60.
                buttonPressedWhenWaitingForBet = "RAISE_60";
                gotResponseFromPlayer = true;
                break;
            case "ButtonPopUpMakeNormalBetRAISE_80":
                if (_go.transform.Find("Text") != null)
                {
                    setBettingButtonsWhite();
                    _go.transform.Find("Text").GetComponent<Text>().color = Color.red;
                    lastHumanBetType = LastHumanBetType.ButtonPopUpMakeNormalBetRAISE_80;
                }
                buttonPressedWhenWaitingForBet = "RAISE_80";
                gotResponseFromPlayer = true;
                break;
            case "ButtonPopUpMakeNormalBetRAISE_100":
                if (_go.transform.Find("Text") != null)
                {
                    setBettingButtonsWhite();
                    _go.transform.Find("Text").GetComponent<Text>().color = Color.red;
                    lastHumanBetType = LastHumanBetType.ButtonPopUpMakeNormalBetRAISE_100;
                }
                buttonPressedWhenWaitingForBet = "RAISE_100";
                gotResponseFromPlayer = true;
                break;
            case "ButtonPopUpMakeNormalBetSEE":

                // In the tutorial, SEE is remembered in lastHumanBetType without recoloring any
                // label, even when a Text child exists.
                if (isTutoriaScene)
                {
                    lastHumanBetType = LastHumanBetType.ButtonPopUpMakeNormalBetSEE;
                }
                else if (_go.transform.Find("Text") != null)
                {
                    setBettingButtonsWhite();
                    _go.transform.Find("Text").GetComponent<Text>().color = Color.red;
                    lastHumanBetType = LastHumanBetType.ButtonPopUpMakeNormalBetSEE;
                }
                buttonPressedWhenWaitingForBet = "SEE";
                gotResponseFromPlayer = true;
                break;
            case "ButtonPopUpMakeNormalBetBET":
                if (_go.transform.Find("Text") != null)
                {
                    setBettingButtonsWhite();
                    _go.transform.Find("Text").GetComponent<Text>().color = Color.red;
                    lastHumanBetType = LastHumanBetType.ButtonPopUpMakeNormalBetBET;
                }
                buttonPressedWhenWaitingForBet = "BET";
                gotResponseFromPlayer = true;
                break;
            // Raises the response flag without setting a choice, so buttonPressedWhenWaitingForBet
            // keeps whatever value it last held.
            case "ButtonPopUpMakeNormalBetSEEandCALL":
                gotResponseFromPlayer = true;
                break;
            case "ButtonGoGetCoins":
                // sceneToLoad is set before the Loading scene starts loading, so it already holds
                // GetCoinsScene when that scene runs.
                BBLoading.sceneToLoad = "GetCoinsScene";
                SceneManager.LoadSceneAsync("Loading");
                break;
            case "ButtonPopUpRoundEndsNewOne":
                // Loads build index 0; the game-over lobby, start-exit and quit-yes buttons load
                // the same index.
                SceneManager.LoadScene(0);
                break;
            case "ButtonOpenHand":
                // Open and secret exclude each other. Choosing one hides the other button and the
                // choice panel, and the top text shows the choice made.
                buttonPressedWhenWaitingForBet = "OPEN";
                gotResponseFromPlayer = true;
                ButtonSecretHand.SetActive(false);
                ImageSecretOpenPanel.SetActive(false);
                TextCurrentOpenOrSecretOnTopPanel.text = "Men Overboad : OPEN";
                break;
            case "ButtonSecretHand":
                buttonPressedWhenWaitingForBet = "SECRET";
                gotResponseFromPlayer = true;
                ButtonOpenHand.SetActive(false);
                ImageSecretOpenPanel.SetActive(false);
                TextCurrentOpenOrSecretOnTopPanel.text = "Men Overboad : SECRET";
                break;
            case "ButtonMusicOnOf":
                // Toggles by enabling or disabling the AudioSource rather than calling Stop;
                // disabling the component halts playback. On re-enable, Play is called only if
                // nothing is playing, so the track restarts from its beginning.
                if (musicData.musicIsOn)
                {
                    musicData.musicIsOn = false;
                    GetComponent<AudioSource>().enabled = false;
                    musicData.buttonMusic.gameObject.GetComponent<Image>().sprite = musicData.imageOff;
                }
                else
                {
                    musicData.musicIsOn = true;
                    GetComponent<AudioSource>().enabled = true;
                    if (!GetComponent<AudioSource>().isPlaying)
                        GetComponent<AudioSource>().Play();
                    musicData.buttonMusic.gameObject.GetComponent<Image>().sprite = musicData.imageOn;
                }
                break;
            case "ButtonDiscardDebug":
                // Passes seat 4, card index 0 and that card's GameObject to the discardCard
                // coroutine.
                StartCoroutine(discardCard(4, 0, false, playerDataController.allPlayersPlayerDataList[4].playerCards[0].gameObject));
                break;
            case "ButtonDiscard_0":
                // Each of the five discard buttons sends only its own name, such as
                // ButtonDiscard_3, to GameHandMenOverBoard on this same object. In the tutorial
                // the pressed button also hides itself, so it can be used only once.
                Time.timeScale = 1;
                if (isTutoriaScene)
                    _go.SetActive(false);
                GetComponent<GameHandMenOverBoard>().gotResponseFromHumanPlayer(_go.name);
                break;
            case "ButtonDiscard_1":
                Time.timeScale = 1;
                if (isTutoriaScene)
                    _go.SetActive(false);
                GetComponent<GameHandMenOverBoard>().gotResponseFromHumanPlayer(_go.name);
                break;
            case "ButtonDiscard_2":
                Time.timeScale = 1;
                if (isTutoriaScene)
                    _go.SetActive(false);
                GetComponent<GameHandMenOverBoard>().gotResponseFromHumanPlayer(_go.name);
                break;
            case "ButtonDiscard_3":
                Time.timeScale = 1;
                if (isTutoriaScene)
                    _go.SetActive(false);
                GetComponent<GameHandMenOverBoard>().gotResponseFromHumanPlayer(_go.name);
                break;
            case "ButtonDiscard_4":
                Time.timeScale = 1;
                if (isTutoriaScene)
                    _go.SetActive(false);
                GetComponent<GameHandMenOverBoard>().gotResponseFromHumanPlayer(_go.name);
                break;
            case "ButtonDiscard_Retrive_0":
                // The two retrieve buttons pass index 0 or 1 to gotDiscardRetriveButton, which
                // runs as a coroutine started from this component.
                StartCoroutine(GetComponent<GameHandMenOverBoard>().gotDiscardRetriveButton(0));
                break;
            case "ButtonDiscard_Retrive_1":
                StartCoroutine(GetComponent<GameHandMenOverBoard>().gotDiscardRetriveButton(1));
                break;
            case "ButtonGoMainMenu":
                // Only opens the confirmation; ButtonQuitHandYES or ButtonQuitHandNO decides what
                // happens next.
                CanvasAskBeforeGoToLobby.SetActive(true);
                break;
            case "ButtonPopUpGameOverAgain":
                // The flag is set before StartCoroutine, so it already reads true when ManualStart
                // runs its first step.
                isContinuingTheHand = true;
                StartCoroutine(ManualStart());
                break;
            case "ButtonPopUpGameOverLobby":
                SceneManager.LoadScene(0);
                break;
            case "ButtonPopUpStartGameHandExit":
                SceneManager.LoadScene(0);
                break;
            case "ButtonGetExperienceGift":
                // The gift button is hidden first, so it can't be pressed again while the coin
                // sound plays and the leaderboard coroutine runs with the stored rank position.
                variousUIComponents.ImageGiftButtonRoot.SetActive(false);
                soundController.playClip(soundController.getCoins, true, false, BBSoundController.CustomAudioNames.Bang);
                StartCoroutine(leaderBoardsController.gotLeaderBoardMessageExtraAndExperience(leaderBoardsController.lastTmpRankPosForExtraExperincesPoints));
                break;
            case "ButtonSetBotOut":
                // The dropdown value is the index of the selected option; it goes straight to
                // executeFakeSetPlayerOutOfCoins.
                executeFakeSetPlayerOutOfCoins(_go.transform.Find("DropdownSetBotOut").GetComponent<Dropdown>().value);
                break;
            case "ButtonSendHandValueLog":
                // The button is hidden before the log is built and sent, so one press sends one
                // report.
                _go.SetActive(false);
                sendLogEMail();
                break;
            case "ButtonNotEnoughTotalCoinsToPlay":
                CanvasHumanOutOfCoins.SetActive(false);
                CanvasMainGetCoinsInApp.SetActive(true);
                break;
            case "ButtonGoDirecltyToNextHandAfterFold_no":
                Time.timeScale = 1;
                CanvasGoToNestHandOnFold.SetActive(false);
                break;
            case "ButtonGoDirecltyToNextHandAfterFold_yes":
                // Closes the fold prompt, calls GotSuperSpeedUp, then records the FOLD held back
                // when the prompt opened, which releases the waiting hand.
                Time.timeScale = 1;
                CanvasGoToNestHandOnFold.SetActive(false);
                GotSuperSpeedUp();
                buttonPressedWhenWaitingForBet = "FOLD";
                gotResponseFromPlayer = true;
                break;
            case "ButtonPopUpGameOverGetMedals":
                StartCoroutine(getMedalsWinner());
                break;
            case "ButtonQuitHandNO":
                CanvasAskBeforeGoToLobby.SetActive(false);
                break;
            case "ButtonQuitHandYES":
                // When isSkillZGame is true, the yes button does nothing and the confirmation
                // stays open.
                if (!isSkillZGame)
                    SceneManager.LoadScene(0);
                break;
        }
    }

    /// <summary>
    /// Builds seven text blocks. Blocks 0 to 4 cover one seat each: result type, high card, suit
    /// flag, own cards, table cards, winning cards from both checks, table state and used community
    /// cards. The sixth lists every active inGameCard object with its owner seat and value, and the
    /// seventh holds one line per showdown rank entry. All seven go to sendEMailPhp, which runs as
    /// a coroutine.
    /// </summary>
    void sendLogEMail()
    {
        // Each entry starts as null. String += treats null as empty, so the first append just sets
        // the text.
        string[] _logInfo = new string[5];
        for (int i = 0; i < 5; i++)
        {
            _logInfo[i] += playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.CardsResultType.ToString() + "\n" +
                            playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.highCardInRank.ToString() + "\n" +
                            playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.sameSuit.ToString() + "\n";
            foreach (BBcard _card in playerDataController.allPlayersPlayerDataList[i].playerCards)
            {
                _logInfo[i] += " Player: " + _card.name + " : "+_card.cardValue + "\n";
            }
            // The loop runs inside the per-seat loop, so every seat's block repeats the full list
            // of table cards.
            foreach (BBCardsContainer.TableCardsContainer _cardHold in cardsContainer.tableCardsContainer)
            {
                _logInfo[i] += " Table: " + _cardHold.cardNameCode + " : " + _cardHold.cardValue + "\n\r";
            }
            foreach (BBcard _cardTmpRes in playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.winningCardsList)
            {
                _logInfo[i] += " WINNIG: " + _cardTmpRes.cardValue + "\n";
            }

            foreach (BBcard _cardTmpRes in playerDataController.allPlayersPlayerDataList[i].cardsCheckResultCardsOnHand.winningCardsList)
            {
                _logInfo[i] += " WINNIGHAND: " + _cardTmpRes.cardValue + "\n";
            }
            _logInfo[i] += " State: " + playerDataController.allPlayersPlayerDataList[i].playerStateOnTable.ToString();

            foreach (BBcard _cardTmpRes in playerDataController.allPlayersPlayerDataList[i].usedComunityCards)
            {
                _logInfo[i] += " COMMUNITY: " + _cardTmpRes.cardValue + "\n";
            }
            _logInfo[i] += " (" + i.ToString() + ")========================\n";
        }
        string _test = "";
        string _useComm = "";
        // FindGameObjectsWithTag returns only active objects, so inactive cards are left out. Each
        // tagged object is expected to carry a BBcard component.
        GameObject[] _cardsInGame = GameObject.FindGameObjectsWithTag("inGameCard");
        foreach (GameObject go in _cardsInGame)
        {
            BBcard _cards = go.GetComponent<BBcard>();
            _test += " C : " + _cards.playerOwnerIdxOnTable.ToString() + " : " + _cards.cardValue.ToString() + "\n";
        }

        // Fields are joined with " : " in a fixed order per rank entry, from position in the rank
        // through the five flush values; each entry ends with " *** ".
        foreach (GameHandShowDown.WinnerRakList _winAm in GetComponent<GameHandShowDown>().winnerRakList)
        {
            _useComm += _winAm.posInRank + " : " + _winAm.playerTablePos + " : " + _winAm.cardsResultType + " : " + _winAm.highCardInRank + " : " + _winAm.highCardInRankKicker + " : " + _winAm.highSecondValueOnTwoPair
            + " : " + _winAm.highSecondValueOnFull + " : " + _winAm.flush_0 + " : " + _winAm.flush_1 + " : " + _winAm.flush_2 + " : " + _winAm.flush_3 + " : " + _winAm.flush_4 + " *** \n";
        }

        // Report order: seats 0 to 4 first, then the card dump at index 5 and the ranking at index
        // 6.
        string[] _log = new string[7];
        _log[0] = _logInfo[0];
        _log[1] = _logInfo[1];
        _log[2] = _logInfo[2];
        _log[3] = _logInfo[3];
        _log[4] = _logInfo[4];
        _log[5] = _test;
        _log[6] = _useComm;



        StartCoroutine(BBCommonStaticFunctions.sendEMailPhp("handlog@mail.example", "Test Tennessee", _log, null, "handlog@mail.example", null, null));
    }
    /// <summary>
    /// Ends the hand when one player remains InGame. It stops the hand, shows the round-end panel
    /// naming the first InGame player found, and lights that seat's showdown panel as the winner.
    /// It then credits the whole pot to that seat's coinsCurrent. For a human winner it also raises
    /// the chips event outside the tutorial and, outside daily challenges, reports the pot to the
    /// leaderboard.
    /// </summary>
    public IEnumerator executeCantPlayeGameHandOnFreePlay()
    {
        gameHandStopped = true;
        PanelRoundEnds.SetActive(true);

        // The pot is read once, so the same amount is displayed, credited and reported.
        float _potCash = tennesseHandHelper.currentBetOnTablePot;

        LocalGamePlayerDataController.AllPlayersPlayerData _winner = playerDataController.allPlayersPlayerDataList.Find(item => item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame);
        PanelRoundEnds.transform.Find("TextInfo").GetComponent<Text>().text = "Just One Player In Game On Table, The Winner : " + _winner._name;

        // _posOnTable indexes allPlayersPlayerDataList, so each entry's _posOnTable must equal its
        // own list index.
        playerDataController.allPlayersPlayerDataList[_winner._posOnTable].ShowDownPanel.gameObject.SetActive(true);
        // The rank badge, its text and its blink are turned off, since there is no ranked
        // showdown. Only the winner, points and pot images blink.
        playerDataController.allPlayersPlayerDataList[_winner._posOnTable].ShowDownPanel.Find("ImagePosition").GetComponent<Image>().enabled = false;
        playerDataController.allPlayersPlayerDataList[_winner._posOnTable].ShowDownPanel.Find("ImagePosition/Text").GetComponent<Text>().enabled = false;
        playerDataController.allPlayersPlayerDataList[_winner._posOnTable].ShowDownPanel.Find("ImagePosition").GetComponent<BlinkImage>().enabled = false;
        playerDataController.allPlayersPlayerDataList[_winner._posOnTable].ShowDownPanel.Find("ImageWinner").GetComponent<BlinkImage>().setBlink(true, false);
        playerDataController.allPlayersPlayerDataList[_winner._posOnTable].ShowDownPanel.Find("ImageResultPoints/Image").GetComponent<BlinkImage>().setBlink(true, false);
        playerDataController.allPlayersPlayerDataList[_winner._posOnTable].ShowDownPanel.Find("ImageResultPotGet/Image").GetComponent<BlinkImage>().setBlink(true, false);
        // getCashValueFromFloatStatic formats the pot only for display; the raw float is what gets
        // added to coinsCurrent.
        playerDataController.allPlayersPlayerDataList[_winner._posOnTable].ShowDownPanel.Find("ImageResultPotGet/Text").GetComponent<Text>().text = BBChipController.getCashValueFromFloatStatic(_potCash);
        playerDataController.allPlayersPlayerDataList[_winner._posOnTable].ShowDownPanel.Find("ImageResultPoints/Text").GetComponent<Text>().text = playerDataController.allPlayersPlayerDataList[_winner._posOnTable].cardsCheckResult.CardsResultType.ToString();
        playerDataController.allPlayersPlayerDataList[_winner._posOnTable].coinsCurrent += _potCash;


        // Only a human winner triggers the event and the leaderboard report; a bot winner just
        // gets the coins and the panel.
        if (playerDataController.allPlayersPlayerDataList[_winner._posOnTable].isHuman)
        {
            
            if (!isTutoriaScene)
            {
                // The payload is one string of key=value pairs joined by #, for example
                // playerIdx=2#playerTotalChipsValue=1500#..., so listeners must read it in this
                // layout.
                EventManager.triggerEvent("GotPlayerHasReceiverChips",
                 "playerIdx=" + _winner._posOnTable.ToString() +
                 "#playerTotalChipsValue=" + _potCash +
                 "#GameObjectFrom=" + gameObject.name +
                 "#isDailyChallenge=" + isDailyChallenge.ToString() +
                 "#totWinningType=" + TennesseHandHelper.totWinningType.ToString());
            }
            if (!isDailyChallenge)
            {
                if (leaderBoardsController != null)
                {
                    // Starts at _10_000, so any totWinningType outside the four listed cases is
                    // reported as _10_000. The listed cases copy the value unchanged.
                    LeaderBoardsController.TotWinningType _totWinningTypeTmp = LeaderBoardsController.TotWinningType._10_000;
                    switch (TennesseHandHelper.totWinningType)
                    {
                        case LeaderBoardsController.TotWinningType._10_000:
                            _totWinningTypeTmp = LeaderBoardsController.TotWinningType._10_000;
                            break;
                        case LeaderBoardsController.TotWinningType._100_000:
                            _totWinningTypeTmp = LeaderBoardsController.TotWinningType._100_000;
                            break;
                        case LeaderBoardsController.TotWinningType._1_000_000_000:
                            _totWinningTypeTmp = LeaderBoardsController.TotWinningType._1_000_000_000;
                            break;
                        case LeaderBoardsController.TotWinningType._10_000_000_000:
                            _totWinningTypeTmp = LeaderBoardsController.TotWinningType._10_000_000_000;
                            break;
                    }

                    // Skipped when leaderBoardsController is null, so scenes without a leaderboard
                    // still finish the hand.
                    StartCoroutine(leaderBoardsController.gotLeaderBoardMessageForWinner(LeaderBoardsController.LeaderBoardMessage.TotalWinning, _potCash, _totWinningTypeTmp, 0));
                }
            }
        }
        // Everything above runs in the frame the coroutine starts; nothing is yielded before it
        // ends.
        yield break;
    }
}
