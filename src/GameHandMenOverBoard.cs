/*
 * Runs the MEN OVERBOARD discard phase of a hand. executeMenOverBoatPhase picks the seat under the
 * gun and starts a twenty-step countdown. It lets the bots discard through executeBotsDiscard and
 * waits until the countdown sets countDownEnds. It then turns over the bots' discarded cards when
 * the hand is Open, and removes discarded cards from the hands. Meanwhile the human discards
 * through button callbacks: gotResponseFromHumanPlayer marks a card and fills slot 0 or 1 of the
 * shared humanPlayersExtraData, and gotDiscardRetriveButton undoes a slot and rebuilds the visible
 * discard buttons.
 */
using GallaDex.CardsUtility;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects GameControllerInHandsScene and TennesseHandHelper on the same GameObject. Start fetches
/// both with GetComponent, and most methods dereference them, so those methods should not run
/// before Start has.
/// </summary>
public class GameHandMenOverBoard : MonoBehaviour {

    /// <summary>
    /// Gives access to playerDataController, soundController and the discard, dealer and speed-up
    /// calls this class makes.
    /// </summary>
    GameControllerInHandsScene gameController;
    /// <summary>
    /// Holds the hand type, the Open setting, the phase and the seat under the gun. This class both
    /// reads and writes them.
    /// </summary>
    TennesseHandHelper tennesseHandHelper;
    /// <summary>
    /// Starting value of the countdown, decremented in place. ie_executeCountDown always takes 20
    /// steps, so from 20 (the value resetOnRestart sets) the display ends at 0, while from the
    /// default 60 it ends at 40.
    /// </summary>
    public int countDownSeconds = 60;
    /// <summary>
    /// Seconds waited per countdown step. The field is static, so every instance shares one value.
    /// At 1.0 the 20 steps take about 20 seconds.
    /// </summary>
    public static float contDownSpeed = 1.0f;
    public Text TextCountDown;
    /// <summary>
    /// Gate for executeMenOverBoatPhase: it is set true when a countdown finishes, and the phase's
    /// WaitUntil holds until then. Only resetOnRestart sets it back to false.
    /// </summary>
    private bool countDownEnds;

    /// <summary>
    /// Chooses the slot for the human's next discard in two-discard hand types: false sends it to
    /// slot 0 and true to slot 1. Retrieving slot 0 clears it, while retrieving slot 1 leaves it
    /// set.
    /// </summary>
    private bool humanFirstCardDiscarted;

    /// <summary>
    /// Clears the per-hand human discard state. The five button flags go back to false and both
    /// saved card indices go back to 0. The countdown is set to 20, and countDownEnds is cleared so
    /// the next phase waits again. The discartedCards references and the buttons' visibility are
    /// left as they are.
    /// </summary>
    public void resetOnRestart() {

        countDownEnds = false;
        humanFirstCardDiscarted = false;
        countDownSeconds = 20;
        this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList[0] = false;
        this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList[1] = false;
        this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList[2] = false;
        this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList[3] = false;
        this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList[4] = false;
        this.gameController.playerDataController.humanPlayersExtraData.discartedCardsIndex[0] = 0;
        this.gameController.playerDataController.humanPlayersExtraData.discartedCardsIndex[1] = 0;
    }

    // Use this for initialization
    void Start() {
        // Both lookups search only this GameObject. If a component is absent, the field stays null
        // and later member access throws NullReferenceException.
        this.gameController = this.GetComponent<GameControllerInHandsScene>();
        this.tennesseHandHelper = this.GetComponent<TennesseHandHelper>();
    }

    /// <summary>
    /// Coroutine behind a retrieve button, where idx 0 or 1 names the discard slot to undo. The
    /// card moves back to its hand position, its flags are cleared, and then the discard buttons
    /// are rebuilt from discartedButtonList. Any other idx skips the undo but still rebuilds the
    /// buttons.
    /// </summary>
    public IEnumerator gotDiscardRetriveButton(int idx) {

        Transform handCardPlace = null;
        int discartedIdx = 0;
        Debug.Log("gotDiscardRetriveButton >>>>>>>>>>>>>>>>>>>>>>>>< : " + idx);
        switch (idx) {
            case (0):
                discartedIdx = this.gameController.playerDataController.humanPlayersExtraData.discartedCardsIndex[0];
                // The target is the child Cards/card_<index> under seat 2's root, using the hand
                // index saved when the card was discarded. For example, a saved index of 3 looks
                // up Cards/card_3.
                handCardPlace = this.gameController.playerDataController.allPlayersPlayerDataList[2].playerRoot.Find("Cards/card_" + discartedIdx);
                this.gameController.soundController.playClip(this.gameController.soundController.pickCard, true, false, BBSoundController.CustomAudioNames.Bang);
                this.gameController.playerDataController.humanPlayersExtraData.discartedCards[0].GetComponent<BBcard>().isDiscarted = false;
                // yield return waits for the 0.2 second move to finish, so the buttons below are
                // refreshed only once the card is back in place.
                yield return StartCoroutine(MoveObject.use.TranslationWorld(this.gameController.playerDataController.humanPlayersExtraData.discartedCards[0].transform, this.gameController.playerDataController.humanPlayersExtraData.discartedCards[0].transform.position, handCardPlace.position, 0.2f, MoveObject.MoveType.Time));
                this.gameController.playerDataController.humanPlayersExtraData.discardRetriveButtonList[0].gameObject.SetActive(false);
                // Clearing the flag at the saved hand index lets that card's discard button be
                // shown again below.
                this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList[discartedIdx] = false;
                // Resetting this sends the next discard to slot 0 again. The idx 1 branch keeps it
                // set, so the next discard after that undo refills slot 1.
                this.humanFirstCardDiscarted = false;
                break;
            case (1):
                discartedIdx = this.gameController.playerDataController.humanPlayersExtraData.discartedCardsIndex[1];
                handCardPlace = this.gameController.playerDataController.allPlayersPlayerDataList[2].playerRoot.Find("Cards/card_" + discartedIdx);
                this.gameController.soundController.playClip(this.gameController.soundController.pickCard, true, false, BBSoundController.CustomAudioNames.Bang);
                this.gameController.playerDataController.humanPlayersExtraData.discartedCards[1].GetComponent<BBcard>().isDiscarted = false;
                yield return StartCoroutine(MoveObject.use.TranslationWorld(this.gameController.playerDataController.humanPlayersExtraData.discartedCards[1].transform, this.gameController.playerDataController.humanPlayersExtraData.discartedCards[1].transform.position, handCardPlace.position, 0.2f, MoveObject.MoveType.Time));
                this.gameController.playerDataController.humanPlayersExtraData.discardRetriveButtonList[1].gameObject.SetActive(false);
                this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList[discartedIdx] = false;
                break;
        }

        switch (this.tennesseHandHelper.gameHandType) {
            case (TennesseHandHelper.GameHandType._222):
            case (TennesseHandHelper.GameHandType._321):
            case (TennesseHandHelper.GameHandType._123):

                // Three-card types allow one discard. If a flag is still set, every discard button
                // is hidden; otherwise each button is shown or hidden by its flag. This loop stops
                // at Length - 1, so the last button is not touched here.
                if (this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList.FindAll(item => item == true).Count == 1) {

                    foreach (Button btn in this.gameController.playerDataController.humanPlayersExtraData.discardButtonList) {
                        btn.gameObject.SetActive(false);
                    }
                }
                else {
                    for (int i = 0; i < this.gameController.playerDataController.humanPlayersExtraData.discardButtonList.Length - 1; i++) {
                        if (this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList[i]) {
                            this.gameController.playerDataController.humanPlayersExtraData.discardButtonList[i].gameObject.SetActive(false);
                        }
                        else {
                            this.gameController.playerDataController.humanPlayersExtraData.discardButtonList[i].gameObject.SetActive(true);
                        }
                    }
                }

                break;
            default:

                // Two-discard types hide every button once two flags are set; otherwise each
                // unflagged button is shown. Example: cards 1 and 3 are discarded and slot 0 (card
                // 1) is retrieved. Flag 1 clears and the count drops to 1, so buttons 0, 1, 2 and
                // 4 are shown and 3 stays hidden.
                if (this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList.FindAll(item => item == true).Count == 2) {

                    foreach (Button btn in this.gameController.playerDataController.humanPlayersExtraData.discardButtonList) {
                        btn.gameObject.SetActive(false);
                    }
                }
                else {
                    for (int i = 0; i < this.gameController.playerDataController.humanPlayersExtraData.discardButtonList.Length; i++) {
                        if (this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList[i]) {
                            this.gameController.playerDataController.humanPlayersExtraData.discardButtonList[i].gameObject.SetActive(false);
                        }
                        else {
                            this.gameController.playerDataController.humanPlayersExtraData.discardButtonList[i].gameObject.SetActive(true);
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Handles a click on one of the human's discard buttons; cardToDiscardIdx carries the hand
    /// index after its first underscore. The card is discarded into a slot, its button is hidden
    /// and its flag is set. The card object and index are stored in that slot so
    /// gotDiscardRetriveButton can undo it.
    /// </summary>
    public void gotResponseFromHumanPlayer(string cardToDiscardIdx) {

        // Takes the text between the first and second underscore, so a value like btn_3 gives 3.
        // Without an underscore the [1] index throws IndexOutOfRangeException, and non-numeric
        // text makes int.Parse throw FormatException.
        int cardToDiscard = int.Parse(cardToDiscardIdx.Split('_')[1]);
        // The human's _posOnTable is then used as a list index, so this relies on each entry's
        // _posOnTable matching its position in allPlayersPlayerDataList.
        int playerIdx = gameController.playerDataController.allPlayersPlayerDataList.Find(item => item.isHuman == true)._posOnTable;
        Debug.Log(cardToDiscardIdx + ")(" + cardToDiscard + ")================= gotResponseFromHumanPlayer ================================== MEN OVER BOARD EXECUTION=========================================");

        switch (tennesseHandHelper.gameHandType) {
            case TennesseHandHelper.GameHandType._222:
            case TennesseHandHelper.GameHandType._321:
            case TennesseHandHelper.GameHandType._123:
                // Three-card types allow one discard only, always into slot 0.
                this.gameController.setDiscardGroup(false);
                // discardCard runs as its own coroutine and is not awaited, so the flags below are
                // set at once, before its animation ends.
                StartCoroutine(this.gameController.discardCard(playerIdx, 0, true, this.gameController.playerDataController.allPlayersPlayerDataList[playerIdx].playerCards[cardToDiscard].gameObject));
                this.gameController.playerDataController.humanPlayersExtraData.discardRetriveButtonList[0].gameObject.SetActive(true);
                this.gameController.playerDataController.humanPlayersExtraData.discardButtonList[cardToDiscard].gameObject.SetActive(false);
                this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList[cardToDiscard] = true;
                this.gameController.playerDataController.humanPlayersExtraData.discartedCards[0] = this.gameController.playerDataController.allPlayersPlayerDataList[playerIdx].playerCards[cardToDiscard].gameObject;
                this.gameController.playerDataController.humanPlayersExtraData.discartedCardsIndex[0] = cardToDiscard;

                // Once one flag is set, every discard button is hidden and the method returns. The
                // human cannot pick another card until a retrieve clears the flag.
                if (this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList.FindAll(item => item == true).Count == 1) {

                    foreach (Button btn in this.gameController.playerDataController.humanPlayersExtraData.discardButtonList) {
                        btn.gameObject.SetActive(false);
                    }

                    return;
                }

                break;
            default:

                // Two-discard types fill slot 0 first and slot 1 second. The flag flips after the
                // first discard so the next click goes to slot 1.
                if (this.humanFirstCardDiscarted) {

                    StartCoroutine(this.gameController.discardCard(playerIdx, 1, true, this.gameController.playerDataController.allPlayersPlayerDataList[playerIdx].playerCards[cardToDiscard].gameObject));
                    this.gameController.playerDataController.humanPlayersExtraData.discardRetriveButtonList[1].gameObject.SetActive(true);
                    this.gameController.playerDataController.humanPlayersExtraData.discardButtonList[cardToDiscard].gameObject.SetActive(false);
                    this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList[cardToDiscard] = true;
                    this.gameController.playerDataController.humanPlayersExtraData.discartedCards[1] = this.gameController.playerDataController.allPlayersPlayerDataList[playerIdx].playerCards[cardToDiscard].gameObject;
                    this.gameController.playerDataController.humanPlayersExtraData.discartedCardsIndex[1] = cardToDiscard;
                }
                else {
                    StartCoroutine(this.gameController.discardCard(playerIdx, 0, true, this.gameController.playerDataController.allPlayersPlayerDataList[playerIdx].playerCards[cardToDiscard].gameObject));

                    this.humanFirstCardDiscarted = true;

                    this.gameController.playerDataController.humanPlayersExtraData.discardRetriveButtonList[0].gameObject.SetActive(true);
                    this.gameController.playerDataController.humanPlayersExtraData.discardButtonList[cardToDiscard].gameObject.SetActive(false);
                    this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList[cardToDiscard] = true;
                    this.gameController.playerDataController.humanPlayersExtraData.discartedCards[0] = this.gameController.playerDataController.allPlayersPlayerDataList[playerIdx].playerCards[cardToDiscard].gameObject;
                    this.gameController.playerDataController.humanPlayersExtraData.discartedCardsIndex[0] = cardToDiscard;
                }



                // After the second discard all buttons are hidden. With only one discard, the
                // other buttons stay visible so a second card can still be chosen.
                if (this.gameController.playerDataController.humanPlayersExtraData.discartedButtonList.FindAll(item => item == true).Count == 2) {

                    foreach (Button btn in this.gameController.playerDataController.humanPlayersExtraData.discardButtonList) {
                        btn.gameObject.SetActive(false);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Drives the whole phase and returns only after the cards are removed and the markers updated.
    /// With updateMainSettings true it chooses the first seat, starts the countdown, switches the
    /// helper to the MEN_OVERBOARD discard phase and clears every hasPlayerDiscartedCards. With
    /// false all that setup is skipped, including starting the countdown, so the wait on
    /// countDownEnds below relies on a countdown already running or finished.
    /// </summary>
    public IEnumerator executeMenOverBoatPhase(bool updateMainSettings = true) {

        Debug.Log("=================================================== MEN OVER BOARD EXECUTION========================================= updateMainSettings : " + updateMainSettings);
        // Called with true here, and with false after the countdown and again at the very end.
        this.gameController.setDealerBouble(true, "MEN OVERBOARD", false, true);
        this.gameController.soundController.playClip(this.gameController.soundController.splash, true, false, BBSoundController.CustomAudioNames.Bang);
        bool humanPlayer = false;
        int currentUnderGun;
        int i;

        if (updateMainSettings) {

            // The round's first player is looked up through isTheFirstPlayerOnRound. That player
            // keeps the turn only if still InGame or OutForCoinsEndingHand; otherwise the helper
            // looks for the next one.
            currentUnderGun = gameController.playerDataController.allPlayersPlayerDataList.Find(item => item.isTheFirstPlayerOnRound)._posOnTable;
            // InGame and OutForCoinsEndingHand count as still playing, here and in the checks
            // further down.
            if ((this.gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame) || (this.gameController.playerDataController.allPlayersPlayerDataList[currentUnderGun].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)) {

                this.tennesseHandHelper.currentUnderGun = currentUnderGun;
            }
            else {
                this.tennesseHandHelper.currentUnderGun = this.tennesseHandHelper.getCurrentUnderGunAfterHandPhase(currentUnderGun);

                // -100 is the helper's result when no seat can take the turn. The hand then ends
                // through the controller, and this phase stops before starting the countdown.
                if (this.tennesseHandHelper.currentUnderGun == -100) {
                    // HANDLE SITUATION ON ALL OUT AT THIS POINT
                    yield return StartCoroutine(this.gameController.gotHandEndsForNoOthersInGamePlayerOnTable());
                    yield break;
                }
            }
            // The seat used by the rest of the phase is the one getFirstActivePlayer returns.
            this.tennesseHandHelper.currentUnderGun = this.tennesseHandHelper.getFirstActivePlayer();
            // In both scene types the countdown runs as its own coroutine, in parallel with the
            // bot discards below.
            if (this.gameController.isTutoriaScene) {
                {
                    Debug.Log("=====================isTutoriaScene============================== MEN OVER BOARD EXECUTION========================================= updateMainSettings : ");
                    StartCoroutine(ie_executeCountDown());
                }
            }
            else {
                StartCoroutine(ie_executeCountDown());
            }

            this.tennesseHandHelper.currentActionRequestType = TennesseHandHelper.ActionRequestType.Discard;
            this.tennesseHandHelper.gameHandPhases = TennesseHandHelper.GameHandPhases.MEN_OVERBOARD;

            this.gameController.setCleanUpForNextHandPhase();

            // The bot code sets this flag when a bot discards, and the Open reveal below only
            // visits seats where it is true.
            for (i = 0; i < gameController.playerDataController.allPlayersPlayerDataList.Count; i++) {

                gameController.playerDataController.allPlayersPlayerDataList[i].hasPlayerDiscartedCards = false;
            }
        }




        humanPlayer = this.gameController.playerDataController.allPlayersPlayerDataList[this.tennesseHandHelper.currentUnderGun].isHuman;

        Debug.Log(this.tennesseHandHelper.currentToStayOnTable + ")< stay (" + this.tennesseHandHelper.currentUnderGun + ")####=========================== executeBettingForLaunchPhase ===========================#### isHuman : " + humanPlayer);

        // Called with false before discards start and with true once the countdown has ended.
        this.gameController.setDiscardGroup(false);

        // Tutorial only: simulates two discard button clicks a second apart by handing
        // gotButtonClick new GameObjects named ButtonDiscard_0 and ButtonDiscard_1. It then clears
        // goOnOnTutorial and reports MenOverBoardDiscarted to the object tagged
        // TutorialController. DontRequireReceiver avoids an error if no component handles that
        // message.
        if (this.gameController.isTutoriaScene) {

            Debug.Log(countDownEnds + ")< countDownEnds =====================isTutoriaScene==============2================ MEN OVER BOARD EXECUTION========================================= updateMainSettings : " + updateMainSettings);
            yield return new WaitForSeconds(1.0f);

            GameObject go = new GameObject("ButtonDiscard_0");
            this.gameController.gotButtonClick(go);

            yield return new WaitForSeconds(1.0f);
            go = new GameObject("ButtonDiscard_1");
            this.gameController.gotButtonClick(go);
            GameObject.Destroy(go, 1.0f);

            yield return new WaitForEndOfFrame();
            GameObject.FindObjectOfType<TutorialControllerNew>().goOnOnTutorial = false;
            GameObject.FindGameObjectWithTag("TutorialController").SendMessage("gotTutorialPhaseChange", "MenOverBoardDiscarted", SendMessageOptions.DontRequireReceiver);
        }

        // Both branches let the bot discards finish before the countdown wait starts.
        if (this.gameController.cardsContainer.useFakeSimulatedCards) {

            yield return StartCoroutine(this.executeBotsDiscard());
        }
        else {
            yield return StartCoroutine(this.executeBotsDiscard());
        }

        // Sent after the bots have discarded. ie_executeCountDown sends the matching
        // SPEEDUP_COUNTDOWN_STOP when its last step ends.
        gameController.executeSetSpeedUp("SPEEDUP_COUNTDOWN_START");
        // Holds the phase until the countdown coroutine sets countDownEnds. While waiting, the
        // human can still discard and retrieve through the button callbacks.
        yield return new WaitUntil(() => this.countDownEnds);

        this.gameController.soundController.playClip(this.gameController.soundController.Disappeared, true, false, BBSoundController.CustomAudioNames.Bang);
        this.gameController.setDealerBouble(false, "MEN OVERBOARD", false, true);
        this.gameController.setDiscardGroup(true);
        // Pause before the reveal: 0.1 seconds under super speed-up, 1 second otherwise.
        if (gameController.speedUpHandData.isSuperSpeedUp) {
            yield return new WaitForSeconds(0.10f);
        }
        else {
            yield return new WaitForSeconds(1.0f);
        }

        // Tutorial only: reports MenOverBoardCountDownEnds the same way the discard step was
        // reported.
        if (this.gameController.isTutoriaScene) {

            yield return new WaitForEndOfFrame();
            GameObject.FindObjectOfType<TutorialControllerNew>().goOnOnTutorial = false;
            GameObject.FindGameObjectWithTag("TutorialController").SendMessage("gotTutorialPhaseChange", "MenOverBoardCountDownEnds", SendMessageOptions.DontRequireReceiver);
        }

        // Only the Open setting reveals cards; any other setting goes straight to removal. For
        // each seat with hasPlayerDiscartedCards, each card still marked isDiscarted plays a
        // sound. On non-human seats the card is also set to 180 degrees around Y. There is a 0.25
        // second pause after each card and another after each seat.
        switch (tennesseHandHelper.gameHandSecretOpen) {

            case TennesseHandHelper.GameHandSecretOpen.Open:

                for (i = 0; i < gameController.playerDataController.allPlayersPlayerDataList.Count; i++) {

                    if (gameController.playerDataController.allPlayersPlayerDataList[i].hasPlayerDiscartedCards) {

                        foreach (BBcard card in gameController.playerDataController.allPlayersPlayerDataList[i].playerCards) {

                            if (card.isDiscarted) {
                                gameController.soundController.playClip(gameController.soundController.pickCard, true, false, BBSoundController.CustomAudioNames.Bang);
                                if (!gameController.playerDataController.allPlayersPlayerDataList[i].isHuman) {
                                    card.gameObject.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
                                }
                                yield return new WaitForSeconds(0.25f);
                            }
                        }
                        yield return new WaitForSeconds(0.25f);
                    }
                }

                break;
        }

        // activeList refers to the same list object, not a filtered copy, so the removals below
        // change the shared player data.
        List<LocalGamePlayerDataController.AllPlayersPlayerData> activeList = gameController.playerDataController.allPlayersPlayerDataList;

        // Runs once per seat that is InGame or OutForCoinsEndingHand, but acts on the seat in
        // currentUnderGun rather than on seat i. After each pass the next seat comes from
        // getFirstActivePlayer, so that helper decides the order. Each pass waits 2 seconds first.
        for (i = 0; i < activeList.Count; i++) {

            if ((activeList[i].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame) || (activeList[i].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)) {

                yield return new WaitForSeconds(2.0f);
                Debug.Log("#################################################### tennesseHandHelper.currentUnderGun #################################################### : " + tennesseHandHelper.currentUnderGun);

                // FindAll returns a new list, so cards can be removed from playerCards below
                // without changing the list being looped over.
                List<BBcard> arr = activeList[tennesseHandHelper.currentUnderGun].playerCards.FindAll(item => item.isDiscarted == true);

                if (arr != null && arr.Count > 0) {

                    List<BBcard> destroy = new List<BBcard>();

                    foreach (BBcard card in arr) {
                        gameController.soundController.playClip(gameController.soundController.Disappeared, true, false, BBSoundController.CustomAudioNames.Bang);
                        // Turning the renderer off makes each discarded card vanish at once,
                        // before its object is destroyed.
                        card.GetComponent<MeshRenderer>().enabled = false;
                        destroy.Add(card);
                    }

                    // One or two discarded cards are taken out of the hand list and then
                    // destroyed, so playerCards no longer holds them.
                    switch (destroy.Count) {
                        case (1):
                            activeList[tennesseHandHelper.currentUnderGun].playerCards.Remove(destroy[0]);
                            GameObject.Destroy(destroy[0].gameObject);
                            break;
                        case (2):
                            activeList[tennesseHandHelper.currentUnderGun].playerCards.Remove(destroy[0]);
                            activeList[tennesseHandHelper.currentUnderGun].playerCards.Remove(destroy[1]);
                            GameObject.Destroy(destroy[0].gameObject);
                            GameObject.Destroy(destroy[1].gameObject);
                            break;
                    }
                }

                tennesseHandHelper.currentUnderGun = tennesseHandHelper.getFirstActivePlayer();
            }
        }


        // Sets the markers from each seat's remaining card count. A seat left with 4 cards gets
        // the River image turned on; a seat with 5 gets both Turn and River, each with
        // setBlink(false, false). Folded seats then have both images turned off, whatever their
        // count.
        for (i = 0; i < activeList.Count; i++) {

            switch (activeList[i].playerCards.Count) {

                case (4):
                    activeList[i].ImageNoRiverAndTurn_River.enabled = true;
                    activeList[i].ImageNoRiverAndTurn_River.gameObject.GetComponent<BlinkImage>().setBlink(false, false);
                    break;
                case (5):
                    activeList[i].ImageNoRiverAndTurn_Turn.enabled = true;
                    activeList[i].ImageNoRiverAndTurn_Turn.gameObject.GetComponent<BlinkImage>().setBlink(false, false);
                    activeList[i].ImageNoRiverAndTurn_River.enabled = true;
                    activeList[i].ImageNoRiverAndTurn_River.gameObject.GetComponent<BlinkImage>().setBlink(false, false);
                    break;
            }
            if (activeList[i].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold) {

                activeList[i].ImageNoRiverAndTurn_Turn.enabled = false;
                activeList[i].ImageNoRiverAndTurn_River.enabled = false;
            }
        }
        this.gameController.setDealerBouble(false, "MEN OVERBOARD", false, true);
    }

    /// <summary>
    /// Picks which cards a bot throws away. Candidates are the hand cards not in
    /// cardsCheckResult.winningCardsList, sorted ascending by cardValueAce.y so the lowest values
    /// come first. Example: non-winning cards with y values 9, 3 and 12 sort to 3, 9, 12; asking
    /// for 2 returns 3 and 9, and asking for 1 returns 3. Asking for 2 with one candidate, or for
    /// any other count, returns an empty list.
    /// </summary>
    List<BBcard> getCardsToDiscards(int playerIdx, int toDiscardNumber) {

        List<BBcard> arr = new List<BBcard>();
        List<BBcard> toDestroy = new List<BBcard>();
        List<BBcard> playerCards = gameController.playerDataController.allPlayersPlayerDataList[playerIdx].playerCards;
        List<BBcard> winingCardsList = gameController.playerDataController.allPlayersPlayerDataList[playerIdx].cardsCheckResult.winningCardsList;

        foreach (BBcard card in playerCards) {
            if (!winingCardsList.Contains(card)) {
                toDestroy.Add(card);
            }
        }

        toDestroy = toDestroy.OrderBy(o => o.cardValueAce.y).ToList();

        // With simulated cards the choice comes from this seat's preset entry instead.
        // idxToDiscard_1 and idxToDiscard_2 index into its cards, and -1 means no discard. Seat 2,
        // or a seat with no entry, gets an empty list.
        if (gameController.cardsContainer.useFakeSimulatedCards) {
            BBCardsContainer.FakeCardsToGive simulatedCards = gameController.cardsContainer.fakeCardsToGivesList.Find(item => item.toPlayerIdx == playerIdx);
            if (simulatedCards != null && playerIdx != 2) {
                if (simulatedCards.idxToDiscard_1 != -1) {
                    arr.Add(simulatedCards.cards[simulatedCards.idxToDiscard_1]);
                }
                if (simulatedCards.idxToDiscard_2 != -1) {
                    arr.Add(simulatedCards.cards[simulatedCards.idxToDiscard_2]);
                }
            }
        }
        else {
            // With no candidates the list stays empty, whatever count was asked.
            if (toDestroy.Count > 0) {
                if (toDiscardNumber == 1) {
                    arr.Add(toDestroy[0]);
                }
                else if (toDiscardNumber == 2 && toDestroy.Count > 1) {
                    arr.Add(toDestroy[0]);
                    arr.Add(toDestroy[1]);
                }
            }
        }
        return arr;
    }


    /// <summary>
    /// Lets each bot seat decide on and perform its discards, in a random order with short random
    /// pauses. Seats 0, 1, 3 and 4 are shuffled, leaving out seat 2, whose card slots hold the
    /// human's cards. Each seat still playing asks LocalBotsAIHelper for a count; 1 or 2 triggers
    /// discards, and any other value means none.
    /// </summary>
    public IEnumerator executeBotsDiscard() {

        bool isFiveHoleCardsType = false;

        // The three-card types leave isFiveHoleCardsType false. A bot in those types then discards
        // at most one card, even when the AI asks for two.
        switch (tennesseHandHelper.gameHandType) {
            case TennesseHandHelper.GameHandType._222:
            case TennesseHandHelper.GameHandType._321:
            case TennesseHandHelper.GameHandType._123:
                break;
            default:
                isFiveHoleCardsType = true;
                break;
        }
        Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> executeBotsDiscard isFiveHoleCardsType : " + isFiveHoleCardsType);

        int randomNum;

        // Draws three seats without replacement, and the one left over becomes fourth. Example:
        // from 0, 1, 3, 4, drawing index 2 takes seat 3 and leaves 0, 1, 4; the next draws work
        // the same way on what remains.
        List<int> doneList = new List<int>();

        doneList.Add(0);
        doneList.Add(1);
        doneList.Add(3);
        doneList.Add(4);

        // Next(n) returns a value from 0 to n - 1, so each draw is a valid index into the seats
        // still in the list.
        randomNum = new System.Random().Next(doneList.Count);
        int first = doneList[randomNum];
        doneList.RemoveAt(randomNum);

        yield return new WaitForEndOfFrame();
        randomNum = new System.Random().Next(doneList.Count);
        int second = doneList[randomNum];
        doneList.RemoveAt(randomNum);

        yield return new WaitForEndOfFrame();
        randomNum = new System.Random().Next(doneList.Count);
        int third = doneList[randomNum];
        doneList.RemoveAt(randomNum);

        yield return new WaitForEndOfFrame();

        // After three removals exactly one seat is left.
        int fourth = doneList[0];

        Debug.Log("executeBotsDiscard : " + first + " : " + second + " : " + third + " : " + fourth);

        // botType is reassigned from each seat's playingStyle before the AI call. The three styles
        // map one to one onto BotsSettings types.
        BotsSettings.BotType botType = BotsSettings.BotType.BLUFFER;
        List<BBcard> cardsToDiscard = new List<BBcard>();
        int firstCards = 0;

        // Only InGame and OutForCoinsEndingHand seats discard, and each waits a random 0.01 to 0.1
        // seconds first.
        if ((this.gameController.playerDataController.allPlayersPlayerDataList[first].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame) || (this.gameController.playerDataController.allPlayersPlayerDataList[first].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)) {

            yield return new WaitForSeconds(Random.Range(0.01f, 0.1f));
            switch (gameController.playerDataController.allPlayersPlayerDataList[first].playingStyle) {

                case LocalBotsAIHelper.PLAYINGSTYLE.TIGHT:
                    botType = BotsSettings.BotType.TIGHT;
                    break;
                case LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE:
                    botType = BotsSettings.BotType.AGRESSIVE;
                    break;
                case LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER:
                    botType = BotsSettings.BotType.BLUFFER;
                    break;
            }

            // The AI receives the on-hand result type, the full result type, the bot type, the
            // hand group and the seat, and returns how many cards to discard.
            firstCards = GetComponent<LocalBotsAIHelper>().getNumberToDiscardcards(gameController.playerDataController.allPlayersPlayerDataList[first].cardsCheckResultCardsOnHand.CardsResultType, gameController.playerDataController.allPlayersPlayerDataList[first].cardsCheckResult.CardsResultType, botType, isFiveHoleCardsType, first);

            switch (firstCards) {

                case (1):

                    cardsToDiscard = getCardsToDiscards(first, 1);

                    foreach (var card in cardsToDiscard) {
                        Debug.Log(firstCards + ")player ########### executeBotsDiscard >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>< ########## : " + card.gameObject.name);
                    }

                    // discardCard is started, not awaited, with slot 0 for the first card.
                    // hasPlayerDiscartedCards is set only when a card was actually chosen, which
                    // puts this seat into the Open reveal later.
                    if (cardsToDiscard.Count > 0) {

                        // Find looks the chosen card up in the seat's hand to get its GameObject,
                        // so it relies on the card being in playerCards.
                        GameObject card = (this.gameController.playerDataController.allPlayersPlayerDataList[first].playerCards.Find(item => item == cardsToDiscard[0])).gameObject;
                        StartCoroutine(this.gameController.discardCard(first, 0, true, card));
                        this.gameController.playerDataController.allPlayersPlayerDataList[first].hasPlayerDiscartedCards = true;
                    }

                    break;
                case (2):

                    cardsToDiscard = getCardsToDiscards(first, 2);

                    //FROM PROTOTYPE HAND PHASE STARTED
                    foreach (var card in cardsToDiscard) {
                        Debug.Log(first + ")player ########### executeBotsDiscard >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>< ########## : " + card.gameObject.name);
                    }

                    if (cardsToDiscard.Count > 0) {

                        GameObject card = (this.gameController.playerDataController.allPlayersPlayerDataList[first].playerCards.Find(item => item == cardsToDiscard[0])).gameObject;

                        StartCoroutine(this.gameController.discardCard(first, 0, true, card));
                        this.gameController.playerDataController.allPlayersPlayerDataList[first].hasPlayerDiscartedCards = true;

                        // The second card, if there is one, goes to slot 1 after a 0.03 second
                        // pause. In three-card types it is skipped.
                        if (isFiveHoleCardsType) {
                            if (cardsToDiscard.Count > 1) {
                                yield return new WaitForSeconds(0.03f);
                                card = (this.gameController.playerDataController.allPlayersPlayerDataList[first].playerCards.Find(item => item == cardsToDiscard[1])).gameObject;
                                StartCoroutine(this.gameController.discardCard(first, 1, true, card));
                            }
                        }
                    }

                    //FROM PROTOTYPE HAND PHASE ENDED
                    break;
            }
        }

        int secondCards = 0;

        // The second seat goes through the same steps as the first.
        if ((this.gameController.playerDataController.allPlayersPlayerDataList[second].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame) || (this.gameController.playerDataController.allPlayersPlayerDataList[second].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)) {

            yield return new WaitForSeconds(Random.Range(0.01f, 0.1f));
            switch (gameController.playerDataController.allPlayersPlayerDataList[second].playingStyle) {

                case LocalBotsAIHelper.PLAYINGSTYLE.TIGHT:
                    botType = BotsSettings.BotType.TIGHT;
                    break;
                case LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE:
                    botType = BotsSettings.BotType.AGRESSIVE;
                    break;
                case LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER:
                    botType = BotsSettings.BotType.BLUFFER;
                    break;
            }

            secondCards = GetComponent<LocalBotsAIHelper>().getNumberToDiscardcards(gameController.playerDataController.allPlayersPlayerDataList[second].cardsCheckResultCardsOnHand.CardsResultType, gameController.playerDataController.allPlayersPlayerDataList[second].cardsCheckResult.CardsResultType, botType, isFiveHoleCardsType, second);

            switch (secondCards) {

                case (1):

                    cardsToDiscard = getCardsToDiscards(second, 1);

                    foreach (var card in cardsToDiscard) {
                        Debug.Log(second + ")player ########### executeBotsDiscard >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>< ########## : " + card.gameObject.name);
                    }

                    if (cardsToDiscard.Count > 0) {

                        GameObject card = (this.gameController.playerDataController.allPlayersPlayerDataList[second].playerCards.Find(item => item == cardsToDiscard[0])).gameObject;
                        StartCoroutine(this.gameController.discardCard(second, 0, true, card));
                        this.gameController.playerDataController.allPlayersPlayerDataList[second].hasPlayerDiscartedCards = true;
                    }

                    break;
                case (2):

                    cardsToDiscard = getCardsToDiscards(second, 2);

                    //FROM PROTOTYPE HAND PHASE STARTED
                    foreach (var card in cardsToDiscard) {
                        Debug.Log(second + ")player ########### executeBotsDiscard >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>< ########## : " + card.gameObject.name);
                    }

                    if (cardsToDiscard.Count > 0) {

                        GameObject card = (this.gameController.playerDataController.allPlayersPlayerDataList[second].playerCards.Find(item => item == cardsToDiscard[0])).gameObject;

                        StartCoroutine(this.gameController.discardCard(second, 0, true, card));
                        this.gameController.playerDataController.allPlayersPlayerDataList[second].hasPlayerDiscartedCards = true;

                        if (isFiveHoleCardsType) {
                            if (cardsToDiscard.Count > 1) {
                                yield return new WaitForSeconds(0.03f);
                                card = (this.gameController.playerDataController.allPlayersPlayerDataList[second].playerCards.Find(item => item == cardsToDiscard[1])).gameObject;
                                StartCoroutine(this.gameController.discardCard(second, 1, true, card));
                            }
                        }
                    }

                    //FROM PROTOTYPE HAND PHASE ENDED
                    break;
            }
        }

        int thirdCards = 0;

        // The third seat goes through the same steps as the first.
        if ((this.gameController.playerDataController.allPlayersPlayerDataList[third].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame) || (this.gameController.playerDataController.allPlayersPlayerDataList[third].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)) {

            yield return new WaitForSeconds(Random.Range(0.01f, 0.1f));
            switch (gameController.playerDataController.allPlayersPlayerDataList[third].playingStyle) {

                case LocalBotsAIHelper.PLAYINGSTYLE.TIGHT:
                    botType = BotsSettings.BotType.TIGHT;
                    break;
                case LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE:
                    botType = BotsSettings.BotType.AGRESSIVE;
                    break;
                case LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER:
                    botType = BotsSettings.BotType.BLUFFER;
                    break;
            }

            thirdCards = GetComponent<LocalBotsAIHelper>().getNumberToDiscardcards(gameController.playerDataController.allPlayersPlayerDataList[third].cardsCheckResultCardsOnHand.CardsResultType, gameController.playerDataController.allPlayersPlayerDataList[third].cardsCheckResult.CardsResultType, botType, isFiveHoleCardsType, third);

            switch (thirdCards) {

                case (1):

                    cardsToDiscard = getCardsToDiscards(third, 1);

                    foreach (var card in cardsToDiscard) {
                        Debug.Log(third + ")player ########### executeBotsDiscard >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>< ########## : " + card.gameObject.name);
                    }

                    if (cardsToDiscard.Count > 0) {

                        GameObject card = (this.gameController.playerDataController.allPlayersPlayerDataList[third].playerCards.Find(item => item == cardsToDiscard[0])).gameObject;
                        StartCoroutine(this.gameController.discardCard(third, 0, true, card));
                        this.gameController.playerDataController.allPlayersPlayerDataList[third].hasPlayerDiscartedCards = true;
                    }

                    break;
                case (2):

                    cardsToDiscard = getCardsToDiscards(third, 2);

                    //FROM PROTOTYPE HAND PHASE STARTED
                    foreach (var card in cardsToDiscard) {
                        Debug.Log(third + ")player ########### executeBotsDiscard >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>< ########## : " + card.gameObject.name);
                    }

                    if (cardsToDiscard.Count > 0) {

                        GameObject card = (this.gameController.playerDataController.allPlayersPlayerDataList[third].playerCards.Find(item => item == cardsToDiscard[0])).gameObject;

                        StartCoroutine(this.gameController.discardCard(third, 0, true, card));
                        this.gameController.playerDataController.allPlayersPlayerDataList[third].hasPlayerDiscartedCards = true;

                        if (isFiveHoleCardsType) {
                            if (cardsToDiscard.Count > 1) {
                                yield return new WaitForSeconds(0.03f);
                                card = (this.gameController.playerDataController.allPlayersPlayerDataList[third].playerCards.Find(item => item == cardsToDiscard[1])).gameObject;
                                StartCoroutine(this.gameController.discardCard(third, 1, true, card));
                            }
                        }
                    }

                    //FROM PROTOTYPE HAND PHASE ENDED
                    break;
            }
        }

        int fourthCards = 0;

        // The fourth seat goes through the same steps, without the debug listing of the chosen
        // cards.
        if ((this.gameController.playerDataController.allPlayersPlayerDataList[fourth].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame) || (this.gameController.playerDataController.allPlayersPlayerDataList[fourth].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)) {

            yield return new WaitForSeconds(Random.Range(0.01f, 0.1f));
            switch (gameController.playerDataController.allPlayersPlayerDataList[fourth].playingStyle) {

                case LocalBotsAIHelper.PLAYINGSTYLE.TIGHT:
                    botType = BotsSettings.BotType.TIGHT;
                    break;
                case LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE:
                    botType = BotsSettings.BotType.AGRESSIVE;
                    break;
                case LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER:
                    botType = BotsSettings.BotType.BLUFFER;
                    break;
            }

            fourthCards = GetComponent<LocalBotsAIHelper>().getNumberToDiscardcards(gameController.playerDataController.allPlayersPlayerDataList[fourth].cardsCheckResultCardsOnHand.CardsResultType, gameController.playerDataController.allPlayersPlayerDataList[fourth].cardsCheckResult.CardsResultType, botType, isFiveHoleCardsType, fourth);

            switch (fourthCards) {

                case (1):

                    cardsToDiscard = getCardsToDiscards(fourth, 1);

                    if (cardsToDiscard.Count > 0) {

                        GameObject card_ = (this.gameController.playerDataController.allPlayersPlayerDataList[fourth].playerCards.Find(item => item == cardsToDiscard[0])).gameObject;
                        StartCoroutine(this.gameController.discardCard(fourth, 0, true, card_));
                        this.gameController.playerDataController.allPlayersPlayerDataList[fourth].hasPlayerDiscartedCards = true;
                    }

                    break;
                case (2):

                    cardsToDiscard = getCardsToDiscards(fourth, 2);

                    //FROM PROTOTYPE HAND PHASE STARTED
                    if (cardsToDiscard.Count > 0) {

                        GameObject card_ = (this.gameController.playerDataController.allPlayersPlayerDataList[fourth].playerCards.Find(item => item == cardsToDiscard[0])).gameObject;

                        StartCoroutine(this.gameController.discardCard(fourth, 0, true, card_));
                        this.gameController.playerDataController.allPlayersPlayerDataList[fourth].hasPlayerDiscartedCards = true;

                        if (isFiveHoleCardsType) {
                            if (cardsToDiscard.Count > 1) {
                                yield return new WaitForSeconds(0.03f);
                                card_ = (this.gameController.playerDataController.allPlayersPlayerDataList[fourth].playerCards.Find(item => item == cardsToDiscard[1])).gameObject;
                                StartCoroutine(this.gameController.discardCard(fourth, 1, true, card_));
                            }
                        }
                    }

                    //FROM PROTOTYPE HAND PHASE ENDED
                    break;
            }
        }
        Debug.Log("executeBotsDiscard : " + firstCards + " : " + secondCards + " : " + thirdCards + " : " + fourthCards);
    }

    /// <summary>
    /// One countdown tick. Each call lowers countDownSeconds and shows it. The call that takes it
    /// below zero sets countDownEnds and cancels further invocations of this method by name. From
    /// 20, the display goes 19 down to 0 over 20 calls, and the 21st call ends it.
    /// </summary>
    void executeCountDown() {

        countDownSeconds--;
        if (countDownSeconds < 0) {
            countDownEnds = true;
            CancelInvoke("executeCountDown");
            return;
        }

        TextCountDown.text = countDownSeconds.ToString();
    }

    /// <summary>
    /// Coroutine countdown started by executeMenOverBoatPhase. It shows the start value, then 20
    /// times lowers it, shows it, waits contDownSpeed seconds and plays a beep. From 20 the display
    /// runs 20, 19 and so on down to 0, taking about 20 seconds at a speed of 1.0. Then
    /// countDownEnds releases the phase and the speed-up stop is sent.
    /// </summary>
    IEnumerator ie_executeCountDown() {

        TextCountDown.text = countDownSeconds.ToString();

        for (int i = 0; i < 20; i++) {
            countDownSeconds--;
            TextCountDown.text = countDownSeconds.ToString();
            yield return new WaitForSeconds(contDownSpeed);
            gameController.soundController.playClip(gameController.soundController.genBip, true, false, BBSoundController.CustomAudioNames.Bang);
        }
        countDownEnds = true;
        gameController.executeSetSpeedUp("SPEEDUP_COUNTDOWN_STOP");

    }




}
