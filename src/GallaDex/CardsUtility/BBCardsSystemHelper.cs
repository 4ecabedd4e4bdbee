/*
 * Runs turn order for the seats at a card table. Awake builds one PlayerOnTableData record per
 * seat root. A one-second repeating tick, activateNextPlayer, then counts each turn down, drops a
 * seat that gave no answer in a local round, and asks getFirstGoodPlayer for the next waiting
 * seat, handing over to the dealer when the round wraps and the dealer behaviour asks for it.
 * Button handlers mark the active seat as answered or out, restart the tick through
 * manualNextPlayerActivation and report each action as an EventManager event whose detail is a
 * "key=value#key=value" string that getEventDetailValueById reads back. currentActivePlayer,
 * currentCountDown and the TextCountDown label are shared by the tick, the button handlers and the
 * separate countDownForPlayer coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GallaDex.CardsUtility
{
	public class BBCardsSystemHelper : MonoBehaviour
	{
        [System.Serializable]
        public class GameHandStateMainAboutPlayer
        {
            public BBCardsSystemHelper.GameHandStateAboutPlayersAction gameHandStateAboutPlayersAction;

            public int waitingForActionPlayerIdx = -1;
        }

        [System.Serializable]
        public class PlayerOnTableData
        {
            /// <summary>
            /// Taken from the seat root's activeSelf when the record is built; every seat filter in
            /// this class requires it to be true.
            /// </summary>
            public bool isEnabledPosition;

            /// <summary>
            /// Seat number, set by activatePlayerOnTableData to the seat's position in
            /// allPlayerOnTableRootPos. Lookups match on this value rather than on list position,
            /// except activateCountDownForPlayer, which indexes the list directly.
            /// </summary>
            public int playerIdx = -1;

            /// <summary>
            /// Also appears in events raised with the blank record that is used when no seat
            /// matches.
            /// </summary>
            public string playerName = "Guest";

            public UnityEngine.Transform root;

            /// <summary>
            /// Reported as text in GotPlayerDidNotAnswerAtActionRequest, and reset to None each
            /// time the seat is put out of the hand.
            /// </summary>
            public BBCardsSystemHelper.PlayerStateActionRequest playerStateActionRequest;

            /// <summary>
            /// Only IsPlaying seats take part in the tick and in getNextGoodPlayer; Isobserving
            /// seats still count as positions in getFirstGoodPlayer.
            /// </summary>
            public BBCardsSystemHelper.PlayerStateOnTable playerStateOnTable = BBCardsSystemHelper.PlayerStateOnTable.IsPlaying;

            /// <summary>
            /// Starts as IsOutOfGameHand, and IsWaitingForTurn is the only state a seat can be
            /// picked from. A seat therefore takes no turn until its state is set to
            /// IsWaitingForTurn, for example through the record returned by
            /// getPlayerOnTableDataItem.
            /// </summary>
            public BBCardsSystemHelper.PlayerStateOnGameHand playerStateOnGameHand = BBCardsSystemHelper.PlayerStateOnGameHand.IsOutOfGameHand;

            /// <summary>
            /// Turn marker: red while waiting, green for the active seat, black once out of the
            /// hand and magenta after moving to observing.
            /// </summary>
            public UnityEngine.UI.Image ImageActivePlayer;

            /// <summary>
            /// Set by a local button press on the active seat, and cleared for every seat still in
            /// the hand whenever a new seat is activated. The tick drops the finishing seat if this
            /// is still false when its countdown reaches zero.
            /// </summary>
            public bool gotResponceActionFromPlayer;
        }

        /// <summary>
        /// Only StartOnPlayers has an effect in setAutomatedPlayerIndividualActivationSteps; the
        /// other values are stored and nothing more.
        /// </summary>
        public enum AutomatedPlayerIndividualActivationAction
        {
            StartOnPlayers,
            StopOnPlayers,
            StartOnDealer,
            StopOnDealer
        }

        /// <summary>
        /// Read by getFirstGoodPlayer when the active seat is the last one. ForgetIt and
        /// DealerNotInteractWithHisCards wrap straight back to the first waiting seat.
        /// DealerInteractWhitCardsAtRoundEnds returns -100 so that the tick hands over to the
        /// dealer job.
        /// </summary>
        public enum GameHandDealerBehavior
        {
            ForgetIt,
            DealerNotInteractWithHisCards,
            DealerInteractWhitCardsAtRoundEnds
        }

        public enum GameHandDealerGivingCardsModeAfterFirst
        {
            DealerCanAskJustForOneCards,
            DealerCanAskForFreeNumbersOfCards
        }

        /// <summary>
        /// Read when ButtonActivePlayerActionGetCard is pressed: PlayerCanAskJustForOneCards ends
        /// the turn after the request, while PlayerCanAskForFreeNumbersOfCards leaves the turn and
        /// its countdown running.
        /// </summary>
        public enum GameHandPlayerGivingCardsModeAfterFirst
        {
            PlayerCanAskJustForOneCards,
            PlayerCanAskForFreeNumbersOfCards
        }

        public enum GameHandStateAboutPlayersAction
        {
            Null,
            WaitingForPlayerResponseTypeBetChip,
            WaitingForPlayerResponseTypeGetCard
        }

        public enum PlayerStateActionRequest
        {
            None,
            WaitingForBet,
            WaitingForAskForCard,
            Done,
            GettinPaid
        }

        /// <summary>
        /// Turn selection looks only for IsWaitingForTurn. AlreadyTurnDone and IsOutOfGameHand both
        /// exclude a seat from getNextGoodPlayer, while getFirstGoodPlayer excludes only
        /// IsOutOfGameHand.
        /// </summary>
        public enum PlayerStateOnGameHand
        {
            IsHisTurn,
            IsWaitingForTurn,
            IsOutOfGameHand,
            AlreadyTurnDone
        }

        public enum PlayerStateOnTable
        {
            Null,
            IsPlaying,
            Isobserving
        }

        /// <summary>
        /// Outcome code set by getNextGoodPlayer, which uses Ok, CriticalSystemNotSet,
        /// ZeroPlayersResultOnTable or NotFound.
        /// </summary>
        public enum ReturnOnGetNextPlayer
        {
            Ok,
            OnlyOnePlayerOnTable,
            CriticalSystemNotSet,
            ZeroPlayersResultOnTable,
            NotFound
        }

        public BBCardsSystemHelper.GameHandStateMainAboutPlayer gameHandStateMainAboutPlayer;

        public BBCardsSystemHelper.GameHandDealerBehavior gameHandDealerBehavior;

        public BBCardsSystemHelper.GameHandPlayerGivingCardsModeAfterFirst gameHandPlayerGivingCardsModeAfterFirst;

        public BBCardsSystemHelper.GameHandDealerGivingCardsModeAfterFirst gameHandDealerGivingCardsModeAfterFirst;

        private BBCardsSystemHelper.AutomatedPlayerIndividualActivationAction automatedPlayerIndividualActivationAction;

        /// <summary>
        /// Seconds left in the current turn, shown in TextCountDown. The tick decrements it once
        /// per call and switches seats only when it is exactly 0; countDownForPlayer and
        /// manualNextPlayerActivation also write it.
        /// </summary>
        private int currentCountDown;

        /// <summary>
        /// Seat roots in seat order, whose positions become playerIdx values. Each root must
        /// contain PlayerData/ImageActivePlayer with an Image component, because
        /// activatePlayerOnTableData reads it without a null check.
        /// </summary>
        public List<UnityEngine.Transform> allPlayerOnTableRootPos;

        /// <summary>
        /// Hidden in Start and shown when automated turns start. activatePlayerLocal writes the
        /// active player message into its TextActivePlayerMessage child when that child exists.
        /// </summary>
        public GameObject CurrentPlayerActionsButtonsRoot;

        /// <summary>
        /// Filled in Awake by appending one record per seat root, so any records already in the
        /// list stay ahead of the new ones.
        /// </summary>
        public List<BBCardsSystemHelper.PlayerOnTableData> playerOnTableDataList;

        public Transform PlayersContainerRoot;

        public Text TextCountDown;

        /// <summary>
        /// True only after activatePlayerOnTableData has found at least one seat root.
        /// </summary>
        public bool isActivated;

        public BBSoundController soundController;

        public BBCardsContainer cardsContainer;
        public BBChipController chipController;

        [Header("Optional")]
        public DataContainerScriptable dataContainerScriptable;
        public int gamesTypeModeDataIdx;
        /// <summary>
        /// Filled in Start with the entry of dataContainerScriptable whose gameIdx equals
        /// gamesTypeModeDataIdx.
        /// </summary>
        [HideInInspector] public DataContainerScriptable.GamesTypeModeData gamesTypeModeData;
        public Transform PanelGenericAskForBet;
        public Transform PanelGenericAskForGetACard;

        /// <summary>
        /// Shown when a bet is larger than the player's chips; its TextCountDown child shows the
        /// forced-exit countdown.
        /// </summary>
        public Transform PanelPlayerHasNotEnoughChipToBet;
        /// <summary>
        /// Holds the active seat, or -1 when no turn is running yet, so that getFirstGoodPlayer
        /// starts from the first waiting seat. getFirstGoodPlayer writes the chosen seat's
        /// playerIdx here, and activatePlayerLocal then sets it again with the value it was
        /// given.
        /// </summary>
        public int currentActivePlayer = -1;

        /// <summary>
        /// Turn length in seconds. setAutomatedPlayerIndividualActivationSteps overwrites it on
        /// StartOnPlayers, and both the tick and countDownForPlayer reset currentCountDown to this
        /// value.
        /// </summary>
        private int mainChangeStateEverySeconds = 20;

        public bool wantPlayBeepOnCountdown = true;

        /// <summary>
        /// Set by a non-activating countDownForPlayer call; a running activating loop reads it
        /// before each one-second wait.
        /// </summary>
        private bool stopCounter;

        /// <summary>
        /// True while a countDownForPlayer coroutine runs in activating mode, so a second
        /// activating call returns at once.
        /// </summary>
        private bool countDownInvoking;

        /// <summary>
        /// Seconds before the scene reloads after a bet shortfall. It is only ever decremented
        /// here, so after the OK button cancels the countdown, a later shortfall continues from the
        /// value that was left.
        /// </summary>
        private int forceToDisconnectCountDownCounter = 10;

        /// <summary>
        /// Called once per second by InvokeRepeating after a bet shortfall. It shows the counter,
        /// then decrements it, and once the counter drops below 1 it stops itself and loads scene
        /// index 0. Starting from 10, the calls at 0 through 9 seconds show 10 down to 1, and the
        /// tenth call loads the scene.
        /// </summary>
        private void forceToDisconnectCountDown()
        {
            PanelPlayerHasNotEnoughChipToBet.Find("TextCountDown").GetComponent<Text>().text = forceToDisconnectCountDownCounter.ToString();
            forceToDisconnectCountDownCounter--;
            if (forceToDisconnectCountDownCounter < 1)
            {
                CancelInvoke("forceToDisconnectCountDown");
                UnityEngine.SceneManagement.SceneManager.LoadScene(0);
            }
        }

        /// <summary>
        /// OK handler, attached only when the player has at least 10 chips. It hides the panel and
        /// stops the forced-exit countdown, so the scene stays loaded.
        /// </summary>
        private void TaskOnClickButtonOKTryAgainOnNotEnoughChipToPlay()
        {
            PanelPlayerHasNotEnoughChipToBet.gameObject.SetActive(false);
            Debug.Log("GOTTaskOnClickButtonOKTryAgainOnNotEnoughChipToPlay");
            CancelInvoke("forceToDisconnectCountDown");
        }

        /// <summary>
        /// Exit handler. It only logs, so the forced-exit countdown, which this handler does not
        /// cancel, is what leaves the table.
        /// </summary>
        private void TaskOnClickButtonEXITOnNotEnoughChipToPlay()
        {
            Debug.Log("TaskOnClickButtonEXITOnNotEnoughChipToPlay");
        }

        /// <summary>
        /// Handles the sit-out buttons for seats 0 through 5. The text after '_' in the button name
        /// becomes playerIdx in a GotPlayerWantSitOutDuringGameHand event. Any other name does
        /// nothing, and no seat state is changed here.
        /// </summary>
        public void gotPlayergenericButtonPressed(GameObject _go)
        {
            string name = _go.name;
            if (name == "ButtonSitOut_0" || name == "ButtonSitOut_1" || name == "ButtonSitOut_2" || name == "ButtonSitOut_3" || name == "ButtonSitOut_4" || name == "ButtonSitOut_5")
            {
                // For ButtonSitOut_3 this gives "3", which is passed on as text and not parsed.
                string playerIdxString = _go.name.Split(new char[]
                {
                    '_'
                })[1];
                if (EventManager.instance != null)
                {
                    EventManager.triggerEvent("GotPlayerWantSitOutDuringGameHand", string.Concat(new string[]
                    {
                        "playerIdx=",
                        playerIdxString,
                        "#buttonPressed=",
                        _go.name,
                        "#actionInfo=SitOutAction",
                        "#GameObjectFrom=",
                        base.gameObject.name,
                        "#Script=BBCardsSystemHelper#Function=gotPlayerActionButton"
                    }));
                }
            }
        }

        /// <summary>
        /// Handles the action, bet and card buttons by GameObject name. In a local round it acts
        /// for the seat named by currentActivePlayer. In a multiplayer round it uses a fresh blank
        /// record, so events carry playerIdx -1 and the name Guest. Each case raises its event only
        /// when EventManager.instance exists, and the cases that change turns restart the tick
        /// through manualNextPlayerActivation.
        /// </summary>
        public void gotPlayerActionButton(GameObject _go)
        {
            BBCardsSystemHelper.PlayerOnTableData tmpPlayerData = null;
            if (this.cardsContainer.isMultiplayerRound)
            {
                tmpPlayerData = new BBCardsSystemHelper.PlayerOnTableData();
            }
            else
            {
                // Marking the answer here stops the turn-end check in activateNextPlayer from
                // dropping this seat. If currentActivePlayer matches no seat, for example -1
                // before the first turn, a blank record is used instead.
                tmpPlayerData = this.playerOnTableDataList.Find((BBCardsSystemHelper.PlayerOnTableData item) => item.playerIdx == this.currentActivePlayer) ?? new BBCardsSystemHelper.PlayerOnTableData();
                tmpPlayerData.gotResponceActionFromPlayer = true;
            }
            Debug.Log("cardsContainer.isMultiplayerRound : " + cardsContainer.isMultiplayerRound + "gotPlayerActionButton : " + _go.name + " tmpPlayerData.playerIdx : " + tmpPlayerData.playerIdx + " tmpPlayerData.playerName : " + tmpPlayerData.playerName);
            string name = _go.name;
            switch (name)
            {
                case "ButtonActivePlayerActionGetCard":
                    switch (gameHandPlayerGivingCardsModeAfterFirst)
                    {
                        case BBCardsSystemHelper.GameHandPlayerGivingCardsModeAfterFirst.PlayerCanAskJustForOneCards:
                            // StartCoroutine runs the coroutine up to its first yield at once, so
                            // the tick is cancelled and the count zeroed before the event below is
                            // raised; the seat switch follows two seconds later.
                            base.StartCoroutine(manualNextPlayerActivation());
                            break;
                        case BBCardsSystemHelper.GameHandPlayerGivingCardsModeAfterFirst.PlayerCanAskForFreeNumbersOfCards:
                            break;
                    }
                    if (EventManager.instance != null)
                    {
                        EventManager.triggerEvent("GotPlayersWantCard", string.Concat(new string[]
                        {
                            "playerIdx=",
                            tmpPlayerData.playerIdx.ToString(),
                            "#playerName=",
                            tmpPlayerData.playerName,
                            "#GameObjectFrom=",
                            base.gameObject.name,
                            "#Script=BBCardsSystemHelper#Function=setPlayerOutOfGame"
                        }));
                    }
                    return;
                case "ButtonActivePlayerActionDontWantCard":
                    // Declining a card always ends the turn, whatever the giving mode.
                    base.StartCoroutine(manualNextPlayerActivation());
                    if (EventManager.instance != null)
                    {
                        EventManager.triggerEvent("GotPlayersEnoughCardsStay", string.Concat(new string[]
                        {
                            "playerIdx=",
                            tmpPlayerData.playerIdx.ToString(),
                            "#playerName=",
                            tmpPlayerData.playerName,
                            "#GameObjectFrom=",
                            base.gameObject.name,
                            "#Script=BBCardsSystemHelper#Function=setPlayerOutOfGame"
                        }));
                    }
                    return;
                case "ButtonActivePlayerActionGoOutGameHand":
                    // The seat is marked out before the turn restarts, so the restarted tick
                    // cannot pick it again. Because it was also marked as answered above, the tick
                    // does not drop it a second time through the timeout path.
                    setPlayerOutOfGameBasedOnPlayerRequest(tmpPlayerData);
                    if (EventManager.instance != null)
                    {
                        EventManager.triggerEvent("GotPlayersFoldStayOnTableButNotPlaying", string.Concat(new string[]
                        {
                            "playerIdx=",
                            tmpPlayerData.playerIdx.ToString(),
                            "#playerName=",
                            tmpPlayerData.playerName,
                            "#GameObjectFrom=",
                            base.gameObject.name,
                            "#Script=BBCardsSystemHelper#Function=setPlayerOutOfGame"
                        }));
                    }
                    base.StartCoroutine(manualNextPlayerActivation());
                    return;
                case "ButtonActivePlayerActionGoOutJustObserv":
                    // Moving to observing changes playerStateOnTable. The restarted tick therefore
                    // no longer finds this seat as the finishing player and raises no
                    // GotLastPlayerOntableFinishedHand for it.
                    setPlayerOutOfGameGoingToObserv(tmpPlayerData);
                    if (EventManager.instance != null)
                    {
                        EventManager.triggerEvent("GotPlayersStayOnTableButNotPlayingJustObserv", string.Concat(new string[]
                        {
                            "playerIdx=",
                            tmpPlayerData.playerIdx.ToString(),
                            "#playerName=",
                            tmpPlayerData.playerName,
                            "#GameObjectFrom=",
                            base.gameObject.name,
                            "#Script=BBCardsSystemHelper#Function=setPlayerOutOfGame"
                        }));
                    }
                    base.StartCoroutine(manualNextPlayerActivation());
                    return;
                // Fold only raises an event with betValue=FOLD; seat state and the turn are left
                // unchanged here.
                case "ButtonBetOnGenericBet_FOLD":
                    if (EventManager.instance != null)
                    {
                        EventManager.triggerEvent("GotPlayerBetButtonPressed", string.Concat(new string[]
                        {
                            "playerIdx=",
                            tmpPlayerData.playerIdx.ToString(),
                            "#playerName=",
                            tmpPlayerData.playerName,
                            "#buttonPressed=",
                            _go.name,
                            "#betValue=FOLD",
                            "#GameObjectFrom=",
                            base.gameObject.name,
                            "#Script=BBCardsSystemHelper#Function=gotPlayerActionButton"
                        }));
                    }
                    return;
                case "ButtonBetOnGenericBet_10":
                case "ButtonBetOnGenericBet_50":
                case "ButtonBetOnGenericBet_100":
                case "ButtonBetOnGenericBet_500":
                case "ButtonBetOnGenericBet_1000":
                    // The text after '_' is the bet: ButtonBetOnGenericBet_500 gives "500". That
                    // text is sent as betValue and parsed to 500 for the chip check.
                    string scene = _go.name.Split(new char[]
                        {
                            '_'
                        })[1];
                    float bet = float.Parse(scene);
                    float playerChip = chipController.getPlayerChipsFloatValue(tmpPlayerData.playerIdx);
                    Debug.Log("GOT BET BUTTON bet : " + bet + " playerChip : " + playerChip + " tmpPlayerData.playerIdx : " + tmpPlayerData.playerIdx);
                    // A bet equal to the player's chips is accepted. The chip count is looked up
                    // by the seat's playerIdx, which is -1 in a multiplayer round.
                    if (playerChip >= bet)
                    {
                        if (EventManager.instance != null)
                        {
                            EventManager.triggerEvent("GotPlayerBetButtonPressed", string.Concat(new string[]
                            {
                                "playerIdx=",
                                tmpPlayerData.playerIdx.ToString(),
                                "#playerName=",
                                tmpPlayerData.playerName,
                                "#buttonPressed=",
                                _go.name,
                                "#betValue=",
                                scene,
                                "#GameObjectFrom=",
                                base.gameObject.name,
                                "#Script=BBCardsSystemHelper#Function=gotPlayerActionButton"
                            }));
                        }
                    }
                    else
                    {
                        // Starts the forced-exit countdown at once, ticking every second,
                        // whichever panel variant is shown below.
                        base.InvokeRepeating("forceToDisconnectCountDown", 0f, 1f);
                        // 10 is the smallest bet button, so below it no bet is possible: OK is
                        // disabled and only Exit gets a handler. With, for example, 30 chips and a
                        // bet of 50, OK gets a handler that hides the panel and stops the
                        // countdown, leaving room for a smaller bet.
                        if (playerChip < 10f)
                        {
                            PanelPlayerHasNotEnoughChipToBet.gameObject.SetActive(true);
                            PanelPlayerHasNotEnoughChipToBet.transform.Find("ButtonOKOnNotEnoughChipToPlay").GetComponent<Button>().interactable = false;
                            PanelPlayerHasNotEnoughChipToBet.transform.Find("ButtonEXITOnNotEnoughChipToPlay").GetComponent<Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(TaskOnClickButtonEXITOnNotEnoughChipToPlay));
                        }
                        else
                        {
                            PanelPlayerHasNotEnoughChipToBet.gameObject.SetActive(true);
                            PanelPlayerHasNotEnoughChipToBet.transform.Find("ButtonOKOnNotEnoughChipToPlay").GetComponent<Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(TaskOnClickButtonOKTryAgainOnNotEnoughChipToPlay));
                            PanelPlayerHasNotEnoughChipToBet.transform.Find("ButtonEXITOnNotEnoughChipToPlay").GetComponent<Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(TaskOnClickButtonEXITOnNotEnoughChipToPlay));
                        }
                    }
                    return;
                case "GenericButtonWantOneCard":
                    // The pressed button is made non-interactable, so each button sends at most
                    // one request; it is not turned back on in this class.
                    _go.GetComponent<Button>().interactable = false;
                    if (EventManager.instance != null)
                    {
                        EventManager.triggerEvent("GotPlayerCardActionButtonPressed", string.Concat(new string[]
                        {
                            "playerIdx=",
                            tmpPlayerData.playerIdx.ToString(),
                            "#playerName=",
                            tmpPlayerData.playerName,
                            "#buttonPressed=",
                            _go.name,
                            "#playerWantCard=true",
                            "#actionInfo=CardButtonAction",
                            "#GameObjectFrom=",
                            base.gameObject.name,
                            "#Script=BBCardsSystemHelper#Function=gotPlayerActionButton"
                        }));
                    }
                    return;
                // Same as the case above but with playerWantCard=false; neither card button
                // changes the turn.
                case "GenericButtonDontWantCard":
                    _go.GetComponent<Button>().interactable = false;
                    if (EventManager.instance != null)
                    {
                        EventManager.triggerEvent("GotPlayerCardActionButtonPressed", string.Concat(new string[]
                        {
                            "playerIdx=",
                            tmpPlayerData.playerIdx.ToString(),
                            "#playerName=",
                            tmpPlayerData.playerName,
                            "#buttonPressed=",
                            _go.name,
                            "#playerWantCard=false",
                            "#actionInfo=CardButtonAction",
                            "#GameObjectFrom=",
                            base.gameObject.name,
                            "#Script=BBCardsSystemHelper#Function=gotPlayerActionButton"
                        }));
                    }
                    return;
            }
        }

        /// <summary>
        /// Fills each unset reference by searching. The players container is looked up at
        /// PanelMainOnTable/PlayersContainerRoot under the hierarchy's root transform, the sound,
        /// cards and chip controllers are found by type, and the data asset is loaded from
        /// Resources by name. Matching the game mode entry needs dataContainerScriptable to be
        /// found. The action buttons stay hidden until turns start.
        /// </summary>
        private void Start()
        {
            if (PlayersContainerRoot == null)
            {
                PlayersContainerRoot = base.transform.root.Find("PanelMainOnTable/PlayersContainerRoot");
            }
            if (soundController == null)
            {
                soundController = UnityEngine.Object.FindObjectOfType<BBSoundController>();
            }
            if (cardsContainer == null)
            {
                cardsContainer = UnityEngine.Object.FindObjectOfType<BBCardsContainer>();
            }
            if (chipController == null)
            {
                chipController = UnityEngine.Object.FindObjectOfType<BBChipController>();
            }
            if (dataContainerScriptable == null)
            {
                dataContainerScriptable = Resources.Load("DataContainerScriptable") as DataContainerScriptable;
            }
            gamesTypeModeData = dataContainerScriptable.gamesTypeModeData.Find((DataContainerScriptable.GamesTypeModeData item) => item.gameIdx == gamesTypeModeDataIdx);
            CurrentPlayerActionsButtonsRoot.SetActive(false);
        }
        /// <summary>
        /// Unity runs Awake before any Start, so the seat list is ready before Start and before any
        /// other component's Start asks for seats.
        /// </summary>
        private void Awake()
        {
            activatePlayerOnTableData();
        }

        /// <summary>
        /// Stores both modes; this class reads only the player mode, when a card is requested.
        /// </summary>
        public void setGivingCardsModeAfterFirst(BBCardsSystemHelper.GameHandPlayerGivingCardsModeAfterFirst playerMode, BBCardsSystemHelper.GameHandDealerGivingCardsModeAfterFirst dealerMode)
        {
            this.gameHandPlayerGivingCardsModeAfterFirst = playerMode;
            this.gameHandDealerGivingCardsModeAfterFirst = dealerMode;
        }

        /// <summary>
        /// Builds one seat record per root and sets isActivated from the outcome. An empty
        /// allPlayerOnTableRootPos logs an error, returns false and leaves isActivated false. Each
        /// call appends a full set of records, so a second call adds records with the same
        /// playerIdx values again.
        /// </summary>
        public bool activatePlayerOnTableData()
        {
            bool result = true;
            if (this.allPlayerOnTableRootPos.Count > 0)
            {
                for (int i = 0; i < this.allPlayerOnTableRootPos.Count; i++)
                {
                    BBCardsSystemHelper.PlayerOnTableData playerOnTableData = new BBCardsSystemHelper.PlayerOnTableData();
                    // activeSelf reads only the root's own active flag, so a seat under an
                    // inactive parent still counts as enabled.
                    playerOnTableData.isEnabledPosition = this.allPlayerOnTableRootPos[i].gameObject.activeSelf;
                    playerOnTableData.playerIdx = i;
                    playerOnTableData.root = this.allPlayerOnTableRootPos[i];
                    playerOnTableData.ImageActivePlayer = this.allPlayerOnTableRootPos[i].Find("PlayerData/ImageActivePlayer").GetComponent<Image>();
                    playerOnTableData.playerStateOnTable = BBCardsSystemHelper.PlayerStateOnTable.IsPlaying;
                    this.playerOnTableDataList.Add(playerOnTableData);
                }
            }
            else
            {
                Debug.LogError("BBCardsSystemHelper->activatePlayerOnTableData Error : you are trying to activate <PlayerOnTableData> but <allPlayerOnTableRootPos> is empty, set it on inspector...");
                result = false;
            }
            if (!result)
            {
                this.isActivated = false;
            }
            else
            {
                this.isActivated = result;
            }
            return result;
        }

        /// <summary>
        /// Replaces the stored record whose playerIdx matches data.playerIdx with the given
        /// instance, keeping its list position. Unknown seats, and any call while the system is
        /// inactive, are ignored. Because the stored reference is swapped, code still holding the
        /// old record no longer affects the table.
        /// </summary>
        public void updatePlayerOnTableDataItem(BBCardsSystemHelper.PlayerOnTableData data)
        {
            if (!this.isActivated)
            {
                return;
            }
            BBCardsSystemHelper.PlayerOnTableData playerOnTableData = this.playerOnTableDataList.Find((BBCardsSystemHelper.PlayerOnTableData item) => item.playerIdx == data.playerIdx);
            if (playerOnTableData != null)
            {
                int index = this.playerOnTableDataList.IndexOf(playerOnTableData);
                this.playerOnTableDataList[index] = data;
            }
        }

        /// <summary>
        /// Returns the live record for a seat, or null when the system is inactive or no record has
        /// that playerIdx. Changes made to the returned record take effect without calling
        /// updatePlayerOnTableDataItem.
        /// </summary>
        public BBCardsSystemHelper.PlayerOnTableData getPlayerOnTableDataItem(int playerIdx)
        {
            BBCardsSystemHelper.PlayerOnTableData result = null;
            if (!this.isActivated)
            {
                return result;
            }
            BBCardsSystemHelper.PlayerOnTableData playerOnTableData = this.playerOnTableDataList.Find((BBCardsSystemHelper.PlayerOnTableData item) => item.playerIdx == playerIdx);
            if (playerOnTableData != null)
            {
                result = playerOnTableData;
            }
            return result;
        }

        /// <summary>
        /// StartOnPlayers sets the turn length and the beep choice, starts the one-second tick with
        /// no delay and shows the action buttons. While currentCountDown is still 0, as it is
        /// before any turn, the first tick picks a seat at once. The other actions are only
        /// recorded, so none of them stops a running tick.
        /// </summary>
        public void setAutomatedPlayerIndividualActivationSteps(BBCardsSystemHelper.AutomatedPlayerIndividualActivationAction action, int startOnPlayerIdx = -1, int changeStateEverySeconds = 20, bool wantBeepOnCount = true)
        {
            this.automatedPlayerIndividualActivationAction = action;
            switch (this.automatedPlayerIndividualActivationAction)
            {
            case BBCardsSystemHelper.AutomatedPlayerIndividualActivationAction.StartOnPlayers:
                this.mainChangeStateEverySeconds = changeStateEverySeconds;
                this.wantPlayBeepOnCountdown = wantBeepOnCount;
                base.InvokeRepeating("activateNextPlayer", 0f, 1f);
                this.CurrentPlayerActionsButtonsRoot.SetActive(true);
                break;
            case BBCardsSystemHelper.AutomatedPlayerIndividualActivationAction.StopOnPlayers:
            case BBCardsSystemHelper.AutomatedPlayerIndividualActivationAction.StartOnDealer:
            case BBCardsSystemHelper.AutomatedPlayerIndividualActivationAction.StopOnDealer:
                break;
            }
        }

        public void setGameHandDealerBehavior(BBCardsSystemHelper.GameHandDealerBehavior dealerBehavior)
        {
            this.gameHandDealerBehavior = dealerBehavior;
        }

        /// <summary>
        /// Returns the first enabled, waiting seat in playingPlayers. The scan starts at position 0
        /// when currPlayer equals the last list position, and otherwise at the position after
        /// currentActivePlayer; both values are used as positions in playingPlayers, not as
        /// playerIdx values. With four candidates and currPlayer 3 the scan starts at 0, and with
        /// currentActivePlayer -1 it also starts at 0. Returns null when no seat in range is
        /// waiting.
        /// </summary>
        private BBCardsSystemHelper.PlayerOnTableData tryToGetNextPlayer(List<BBCardsSystemHelper.PlayerOnTableData> playingPlayers, int currPlayer)
        {
            BBCardsSystemHelper.PlayerOnTableData result = null;
            if (currPlayer == playingPlayers.Count - 1)
            {
                for (int i = 0; i < playingPlayers.Count; i++)
                {
                    if (playingPlayers[i].isEnabledPosition)
                    {
                        if (playingPlayers[i].playerStateOnGameHand == BBCardsSystemHelper.PlayerStateOnGameHand.IsWaitingForTurn)
                        {
                            result = playingPlayers[i];
                            break;
                        }
                    }
                }
            }
            else
            {
                for (int j = this.currentActivePlayer + 1; j < playingPlayers.Count; j++)
                {
                    if (playingPlayers[j].isEnabledPosition)
                    {
                        if (playingPlayers[j].playerStateOnGameHand == BBCardsSystemHelper.PlayerStateOnGameHand.IsWaitingForTurn)
                        {
                            result = playingPlayers[j];
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Next-seat lookup with out parameters over seats that are enabled, playing, and neither
        /// done nor out. It returns the chosen playerIdx with Ok, or -1 with CriticalSystemNotSet
        /// when inactive, ZeroPlayersResultOnTable when no candidate is left, or NotFound when
        /// tryToGetNextPlayer finds none. pDataCurrent is the enabled, playing seat matching
        /// currentPlayer and may be null. Unlike getFirstGoodPlayer, this method leaves
        /// currentActivePlayer unchanged.
        /// </summary>
        public int getNextGoodPlayer(int currentPlayer, out BBCardsSystemHelper.ReturnOnGetNextPlayer retType, out BBCardsSystemHelper.PlayerOnTableData pDataNext, out BBCardsSystemHelper.PlayerOnTableData pDataCurrent)
        {
            retType = BBCardsSystemHelper.ReturnOnGetNextPlayer.Ok;
            pDataNext = null;
            pDataCurrent = null;
            int result = -1;
            if (!this.isActivated)
            {
                retType = BBCardsSystemHelper.ReturnOnGetNextPlayer.CriticalSystemNotSet;
                return result;
            }
            List<BBCardsSystemHelper.PlayerOnTableData> candidates = this.playerOnTableDataList.FindAll((BBCardsSystemHelper.PlayerOnTableData item) => item.isEnabledPosition && item.playerStateOnTable == BBCardsSystemHelper.PlayerStateOnTable.IsPlaying && item.playerStateOnGameHand != BBCardsSystemHelper.PlayerStateOnGameHand.AlreadyTurnDone && item.playerStateOnGameHand != BBCardsSystemHelper.PlayerStateOnGameHand.IsOutOfGameHand);
            foreach (BBCardsSystemHelper.PlayerOnTableData current in candidates)
            {
                UnityEngine.Debug.Log(string.Concat(new object[]
                {
                    "getNextGoodPlayer---------------------------> : ",
                    current.playerIdx,
                    " : ",
                    current.playerName,
                    " : ",
                    current.playerStateOnGameHand
                }));
            }
            pDataCurrent = this.playerOnTableDataList.Find((BBCardsSystemHelper.PlayerOnTableData item) => item.isEnabledPosition && item.playerStateOnTable == BBCardsSystemHelper.PlayerStateOnTable.IsPlaying && item.playerIdx == currentPlayer);
            if (candidates == null)
            {
                retType = BBCardsSystemHelper.ReturnOnGetNextPlayer.CriticalSystemNotSet;
                return result;
            }
            if (candidates.Count < 1)
            {
                retType = BBCardsSystemHelper.ReturnOnGetNextPlayer.ZeroPlayersResultOnTable;
                return result;
            }
            BBCardsSystemHelper.PlayerOnTableData playerOnTableData = this.tryToGetNextPlayer(candidates, currentPlayer);
            if (playerOnTableData != null)
            {
                result = playerOnTableData.playerIdx;
                pDataNext = playerOnTableData;
            }
            else
            {
                retType = BBCardsSystemHelper.ReturnOnGetNextPlayer.NotFound;
            }
            return result;
        }

        /// <summary>
        /// Ends the current turn early. It stops the tick and zeroes currentCountDown at once, then
        /// after two seconds restarts the tick with no delay, so the first call finds the count at
        /// 0 and switches seats. Cancelling once more just before restarting leaves exactly one
        /// repeating tick, even if another one was started during the wait.
        /// </summary>
        public IEnumerator manualNextPlayerActivation()
        {
            base.CancelInvoke("activateNextPlayer");
            this.currentCountDown = 0;
            yield return new WaitForSeconds(2f);
            base.CancelInvoke("activateNextPlayer");
            base.InvokeRepeating("activateNextPlayer", 0f, 1f);
            yield break;
        }

        /// <summary>
        /// One-second tick of the automated turn loop. While currentCountDown is above 0 it only
        /// beeps, decrements and shows the count. At 0 it drops the finishing seat if that seat
        /// never answered, restarts the count and asks getFirstGoodPlayer for the next seat. It
        /// then activates that seat or, on -100, stops itself and starts the dealer job. With 20
        /// seconds, a seat chosen at second 0 shows 19 down to 0 on seconds 1 through 20, and the
        /// switch comes on second 21.
        /// </summary>
        private void activateNextPlayer()
        {
            if (!this.isActivated)
            {
                return;
            }
            // Only enabled, IsPlaying seats count here, including seats already out of the hand.
            // When there are none, the tick keeps running but does nothing.
            List<BBCardsSystemHelper.PlayerOnTableData> inGamePlayers = this.playerOnTableDataList.FindAll((BBCardsSystemHelper.PlayerOnTableData item) => item.isEnabledPosition && item.playerStateOnTable == BBCardsSystemHelper.PlayerStateOnTable.IsPlaying);
            if (inGamePlayers == null)
            {
                return;
            }
            if (inGamePlayers.Count < 1)
            {
                return;
            }
            UnityEngine.Debug.Log(string.Concat(new object[]
            {
                "activateNextPlayer --------> inGamePlayers : ",
                inGamePlayers.Count,
                " currentActivePlayer : ",
                this.currentActivePlayer,
                " currentCountDown : ",
                this.currentCountDown
            }));
            if (this.wantPlayBeepOnCountdown)
            {
                this.soundController.playClip(this.soundController.genBip);
            }
            if (this.currentCountDown != 0)
            {
                this.currentCountDown--;
                this.TextCountDown.text = this.currentCountDown.ToString();
                return;
            }
            // currentActivePlayer still names the seat whose turn is ending. When it is -1, or
            // names a seat that is not playing, no seat is dropped and no finish event is raised.
            BBCardsSystemHelper.PlayerOnTableData finishingPlayer = inGamePlayers.Find((BBCardsSystemHelper.PlayerOnTableData item) => item.playerIdx == this.currentActivePlayer);
            if (finishingPlayer != null && !finishingPlayer.gotResponceActionFromPlayer)
            {
                this.setPlayerOutOfGame(finishingPlayer);
            }
            // The count is reset before the next seat is chosen, so the label shows the full turn
            // length even when getFirstGoodPlayer returns -1 or -100.
            this.currentCountDown = this.mainChangeStateEverySeconds;
            this.TextCountDown.text = this.currentCountDown.ToString();
            int nextPlayer = this.getFirstGoodPlayer();
            UnityEngine.Debug.Log(string.Concat(new object[]
            {
                nextPlayer,
                ") < firstGoodPlayer activateNextPlayer --------> inGamePlayers : ",
                inGamePlayers.Count,
                " currentActivePlayer : ",
                this.currentActivePlayer,
                " currentCountDown : ",
                this.currentCountDown
            }));
            // -1 means no seat is left and -100 means it is the dealer's turn; any other value, 0
            // included, is activated as a seat.
            if (nextPlayer != -1 && nextPlayer != -100)
            {
                if (finishingPlayer != null && EventManager.instance != null)
                {
                    EventManager.triggerEvent("GotLastPlayerOntableFinishedHand", string.Concat(new string[]
                    {
                        "lastPlayerIdx=",
                        finishingPlayer.playerIdx.ToString(),
                        "#lastPlayerName=",
                        finishingPlayer.playerName,
                        "#GameObjectFrom=",
                        base.gameObject.name,
                        "#Script=BBCardsSystemHelper#Function=activateNextPlayer"
                    }));
                }
                this.activatePlayerLocal(nextPlayer);
            }
            // The places in this class that restart the tick after dealer time are StartOnPlayers
            // and manualNextPlayerActivation. currentActivePlayer has already been reset to -1, so
            // the restarted loop begins from the first waiting seat.
            if (nextPlayer == -100)
            {
                base.CancelInvoke("activateNextPlayer");
                base.StartCoroutine(this.activateDealerJob());
            }
        }

        /// <summary>
        /// Picks the next seat and returns its playerIdx, chosen among enabled, playing-or-observing,
        /// not-out seats. A return of -1 means no one is left (the tick is cancelled and
        /// GotNoPlayersInGameOnTable fires). A return of -100 means the round has reached the last
        /// seat and the dealer acts next. Each successful pick also writes the playerIdx to
        /// currentActivePlayer.
        /// </summary>
        public int getFirstGoodPlayer()
        {
            // Seats out of the hand are excluded here. With every record still at its default
            // IsOutOfGameHand, this list is empty, GotNoPlayersInGameOnTable fires and the tick is
            // cancelled.
            List<BBCardsSystemHelper.PlayerOnTableData> inGamePlayers = this.playerOnTableDataList.FindAll((BBCardsSystemHelper.PlayerOnTableData item) => item.isEnabledPosition && (item.playerStateOnTable == BBCardsSystemHelper.PlayerStateOnTable.IsPlaying || item.playerStateOnTable == BBCardsSystemHelper.PlayerStateOnTable.Isobserving) && item.playerStateOnGameHand != BBCardsSystemHelper.PlayerStateOnGameHand.IsOutOfGameHand);
            UnityEngine.Debug.Log(string.Concat(new object[]
            {
                "getFirstGoodPlayer --------------- *0* -------------------> inGamePlayers : ",
                inGamePlayers.Count,
                " currentActivePlayer : ",
                this.currentActivePlayer
            }));
            if (inGamePlayers == null)
            {
                return -1;
            }
            if (inGamePlayers.Count < 1)
            {
                if (EventManager.instance != null)
                {
                    EventManager.triggerEvent("GotNoPlayersInGameOnTable", "GameObjectFrom=" + base.gameObject.name + "#Script=BBCardsSystemHelper#Function=getFirstGoodPlayer");
                }
                base.CancelInvoke("activateNextPlayer");
                return -1;
            }
            // A single remaining seat is reported, but the search goes on, so that seat still gets
            // its turns.
            if (inGamePlayers.Count == 1 && EventManager.instance != null)
            {
                EventManager.triggerEvent("GotJustOnePlayerInGameOnTable", string.Concat(new string[]
                {
                    "playerIdx=",
                    inGamePlayers[0].playerIdx.ToString(),
                    "#GameObjectFrom=",
                    base.gameObject.name,
                    "#Script=BBCardsSystemHelper#Function=getFirstGoodPlayer"
                }));
            }
            int result = 0;
            // -1 starts a new pass: the first waiting seat in list order gets the turn and
            // GotFirstPlayerOntableStartedHand is raised. If no seat is waiting, result stays 0
            // and currentActivePlayer stays -1.
            if (this.currentActivePlayer == -1)
            {
                for (int i = 0; i < inGamePlayers.Count; i++)
                {
                    if (inGamePlayers[i].isEnabledPosition && inGamePlayers[i].playerStateOnGameHand == BBCardsSystemHelper.PlayerStateOnGameHand.IsWaitingForTurn)
                    {
                        result = inGamePlayers[i].playerIdx;
                        this.currentActivePlayer = inGamePlayers[i].playerIdx;
                        Debug.Log("getFirstGoodPlayer --------------- *-1* -------------------> : " + i);
                        if (EventManager.instance != null)
                        {
                            EventManager.triggerEvent("GotFirstPlayerOntableStartedHand", string.Concat(new string[]
                            {
                                "playerIdx=",
                                this.currentActivePlayer.ToString(),
                                "#playerName=",
                                inGamePlayers[i].playerName,
                                "#GameObjectFrom=",
                                base.gameObject.name,
                                "#Script=BBCardsSystemHelper#Function=getFirstGoodPlayer"
                            }));
                        }
                        break;
                    }
                }
            }
            else
            {
                // This list keeps out-of-hand seats so that FindIndex still finds the active seat
                // after it folded or timed out, and the scan resumes from that seat's position. If
                // the active seat is not in the list, FindIndex gives -1 and the scan starts at
                // position 0. The list is never empty here, because it contains every seat in
                // inGamePlayers.
                List<BBCardsSystemHelper.PlayerOnTableData> enabledPlayers = this.playerOnTableDataList.FindAll((BBCardsSystemHelper.PlayerOnTableData item) => item.isEnabledPosition && (item.playerStateOnTable == BBCardsSystemHelper.PlayerStateOnTable.IsPlaying || item.playerStateOnTable == BBCardsSystemHelper.PlayerStateOnTable.Isobserving));
                int currentPos = enabledPlayers.FindIndex((BBCardsSystemHelper.PlayerOnTableData item) => item.playerIdx == this.currentActivePlayer);
                // Example: with seats 0, 1 and 2 enabled and seat 2 active, currentPos is 2, the
                // last position, so the round wraps either to the first waiting seat or to -100
                // for the dealer.
                if (currentPos == enabledPlayers.Count - 1)
                {
                    switch (this.gameHandDealerBehavior)
                    {
                    case BBCardsSystemHelper.GameHandDealerBehavior.ForgetIt:
                    case BBCardsSystemHelper.GameHandDealerBehavior.DealerNotInteractWithHisCards:
                        this.currentActivePlayer = -1;
                        // The recursive call takes the -1 branch, which never recurses, so it goes
                        // at most one level deep; it also raises GotFirstPlayerOntableStartedHand
                        // again.
                        result = this.getFirstGoodPlayer();
                        break;
                    case BBCardsSystemHelper.GameHandDealerBehavior.DealerInteractWhitCardsAtRoundEnds:
                        this.currentActivePlayer = -1;
                        // Resetting to -1 here makes the round after the dealer's job start from
                        // the first waiting seat.
                        result = -100;
                        break;
                    }
                }
                else
                {
                    // If no later seat is waiting, result keeps 0 and currentActivePlayer is left
                    // unchanged.
                    for (int j = currentPos + 1; j < enabledPlayers.Count; j++)
                    {
                        if (enabledPlayers[j].isEnabledPosition)
                        {
                            if (enabledPlayers[j].playerStateOnGameHand == BBCardsSystemHelper.PlayerStateOnGameHand.IsWaitingForTurn)
                            {
                                result = enabledPlayers[j].playerIdx;
                                this.currentActivePlayer = enabledPlayers[j].playerIdx;
                                Debug.Log(string.Concat(new object[]
                                {
                                    this.currentActivePlayer,
                                    ") getFirstGoodPlayer ----------------* 2 * ------------------> : ",
                                    j,
                                    " : ",
                                    enabledPlayers[j].playerStateOnGameHand
                                }));
                                break;
                            }
                        }
                    }
                }
            }
            Debug.Log("getFirstGoodPlayer --------------- *3* -------------------> tmpret: " + result);
            return result;
        }

        /// <summary>
        /// Shows whose turn it is. It repaints every seat still in the hand red and clears its
        /// answered flag, then paints the chosen seat green and writes its number and name into
        /// TextActivePlayerMessage when that child and its Text exist. currentActivePlayer is set
        /// even when no record has that playerIdx.
        /// </summary>
        private void activatePlayerLocal(int playerIdx)
        {
            UnityEngine.Debug.Log("activatePlayerLocal --------------********-------------------> playerIdx: " + playerIdx);
            if (!this.isActivated)
            {
                return;
            }
            this.setAllPlayersUIStateNotInTurn();
            BBCardsSystemHelper.PlayerOnTableData activePlayer = this.playerOnTableDataList.Find((BBCardsSystemHelper.PlayerOnTableData item) => item.playerIdx == playerIdx);
            if (activePlayer != null)
            {
                activePlayer.ImageActivePlayer.color = Color.green;
                Transform messageTransform = this.CurrentPlayerActionsButtonsRoot.transform.Find("TextActivePlayerMessage");
                if (messageTransform != null)
                {
                    Text messageText = messageTransform.GetComponent<Text>();
                    if (messageText != null)
                    {
                        messageText.text = "Player : " + playerIdx.ToString() + " , " + activePlayer.playerName + ", Has To Talk...";
                    }
                }
            }
            this.currentActivePlayer = playerIdx;
        }

        /// <summary>
        /// Skips seats out of the hand, so their black or magenta marker stays. Clearing
        /// gotResponceActionFromPlayer here means each new turn needs a fresh answer before the
        /// tick ends it.
        /// </summary>
        private void setAllPlayersUIStateNotInTurn()
        {
            foreach (BBCardsSystemHelper.PlayerOnTableData current in this.playerOnTableDataList)
            {
                if (current.playerStateOnGameHand != BBCardsSystemHelper.PlayerStateOnGameHand.IsOutOfGameHand)
                {
                    current.ImageActivePlayer.color = Color.red;
                    current.gotResponceActionFromPlayer = false;
                }
            }
        }

        /// <summary>
        /// Timeout path, used by the tick and by countDownForPlayer; in a multiplayer round it
        /// changes nothing. Otherwise it plays the Bang clip, marks the seat out and black, and
        /// raises GotPlayerDidNotAnswerAtActionRequest with the request state the seat was waiting
        /// on. That state is cleared only after the event string has been built.
        /// </summary>
        private void setPlayerOutOfGame(BBCardsSystemHelper.PlayerOnTableData playerData)
        {
            if (this.cardsContainer.isMultiplayerRound)
            {
                return;
            }
            this.soundController.playClip(this.soundController.Disappeared, true, false, BBSoundController.CustomAudioNames.Bang);
            playerData.playerStateOnGameHand = BBCardsSystemHelper.PlayerStateOnGameHand.IsOutOfGameHand;
            playerData.ImageActivePlayer.color = Color.black;
            UnityEngine.Debug.Log("setPlayerOutOfGame ----------------->  : " + playerData.playerIdx);
            if (EventManager.instance != null)
            {
                EventManager.triggerEvent("GotPlayerDidNotAnswerAtActionRequest", string.Concat(new string[]
                {
                    "playerIdx=",
                    playerData.playerIdx.ToString(),
                    "#playerStateActionRequest=",
                    playerData.playerStateActionRequest.ToString(),
                    "#GameObjectFrom=",
                    base.gameObject.name,
                    "#Script=BBCardsSystemHelper#Function=setPlayerOutOfGame"
                }));
            }
            playerData.playerStateActionRequest = BBCardsSystemHelper.PlayerStateActionRequest.None;
        }

        /// <summary>
        /// Fold chosen by the player: the same marking as a timeout, with no multiplayer check and
        /// no event, because the button handler raises the fold event itself.
        /// </summary>
        private void setPlayerOutOfGameBasedOnPlayerRequest(BBCardsSystemHelper.PlayerOnTableData playerData)
        {
            this.soundController.playClip(this.soundController.Disappeared, true, false, BBSoundController.CustomAudioNames.Bang);
            playerData.playerStateOnGameHand = BBCardsSystemHelper.PlayerStateOnGameHand.IsOutOfGameHand;
            playerData.ImageActivePlayer.color = Color.black;
            playerData.playerStateActionRequest = BBCardsSystemHelper.PlayerStateActionRequest.None;
        }

        /// <summary>
        /// Like a fold, but the seat also becomes Isobserving and magenta. That removes it from the
        /// tick and from getNextGoodPlayer, while getFirstGoodPlayer still counts its position.
        /// </summary>
        private void setPlayerOutOfGameGoingToObserv(BBCardsSystemHelper.PlayerOnTableData playerData)
        {
            this.soundController.playClip(this.soundController.Disappeared, true, false, BBSoundController.CustomAudioNames.Bang);
            playerData.playerStateOnGameHand = BBCardsSystemHelper.PlayerStateOnGameHand.IsOutOfGameHand;
            playerData.playerStateOnTable = BBCardsSystemHelper.PlayerStateOnTable.Isobserving;
            playerData.ImageActivePlayer.color = Color.magenta;
            playerData.playerStateActionRequest = BBCardsSystemHelper.PlayerStateActionRequest.None;
        }

        /// <summary>
        /// Dealer hand-over: raises GotIsTimeDealerStartHisJob and shows the dealer marker in
        /// green, all within the first frame, since the coroutine never waits.
        /// </summary>
        private IEnumerator activateDealerJob()
        {
            if (EventManager.instance != null)
            {
                EventManager.triggerEvent("GotIsTimeDealerStartHisJob", "GameObjectFrom=" + base.gameObject.name + "#Script=BBCardsSystemHelper#Function=setPlayerOutOfGame");
            }
            // DealedRoot must contain ImageDealerActionState with an Image component; enabling the
            // Image makes the marker visible.
            this.cardsContainer.DealedRoot.Find("ImageDealerActionState").GetComponent<Image>().color = Color.green;
            this.cardsContainer.DealedRoot.Find("ImageDealerActionState").GetComponent<Image>().enabled = true;
            yield break;
        }

        /// <summary>
        /// Reads one value from an event detail string built by this class. It splits on '#' into
        /// key=value pairs and returns the text after the first '=' of the last pair whose key
        /// equals idToGet, or an empty string when no key matches. For
        /// "playerIdx=2#playerName=Guest#betValue=500" and "betValue" it returns "500". A value
        /// containing '=' is cut at that sign, and one containing '#' is split apart.
        /// </summary>
        public static string getEventDetailValueById(string eventCompleteLine, string idToGet)
        {
            string result = "";
            string[] array = eventCompleteLine.Split(new char[] { '#' });
            foreach (string text in array)
            {
                string[] array2 = text.Split(new char[] { '=' });
                if (array2[0] == idToGet)
                {
                    result = array2[1];
                }
            }
            return result;
        }

        /// <summary>
        /// When activating, stores actionRequest on the record at list position playerIdx so that a
        /// timeout can report it in GotPlayerDidNotAnswerAtActionRequest. In multiplayer only that
        /// state changes. playerIdx must be a valid list position.
        /// </summary>
        public void activateCountDownForPlayer(int playerIdx, bool isMultiplayer, bool wantActivate = true, BBCardsSystemHelper.PlayerStateActionRequest actionRequest = BBCardsSystemHelper.PlayerStateActionRequest.None)
        {
            if (wantActivate)
            {
                this.playerOnTableDataList[playerIdx].playerStateActionRequest = actionRequest;
            }
            if (!isMultiplayer)
            {
                // The local countdown runs in the mode given by wantActivate.
                StartCoroutine(countDownForPlayer(playerIdx, wantActivate, false));
            }
        }

        /// <summary>
        /// Activating mode counts from mainChangeStateEverySeconds down to 0, one step and beep per
        /// second. For example, 20 gives 20 waits and shows 19 through 0, after which the seat is
        /// dropped. Non-activating mode signals a running countdown to stop and shows 0. While any
        /// countdown runs, countDownInvoking makes later activating calls return at once.
        /// </summary>
        private IEnumerator countDownForPlayer(int playerIdx, bool wantActivate = true, bool isMultiplayer = false)
        {
            // A stop request passes this guard even while a countdown runs, so it can end that
            // loop.
            if (countDownInvoking && wantActivate)
            {
                yield break;
            }
            // Set in both modes; the stop branch clears it again before returning.
            countDownInvoking = true;
            if (wantActivate)
            {
                this.stopCounter = false;
                // Repaints every seat still in the hand red and clears its answered flag, so no
                // seat shows green while this countdown runs.
                this.setAllPlayersUIStateNotInTurn();
                this.currentCountDown = this.mainChangeStateEverySeconds;
                this.TextCountDown.text = this.currentCountDown.ToString();
                // stopCounter is read only before each one-second wait, so a stop takes effect at
                // the start of the next pass through the loop.
                for (int i = 0; i < this.mainChangeStateEverySeconds; i++)
                {
                    if (this.stopCounter)
                    {
                        this.TextCountDown.text = "0";
                        this.countDownInvoking = false;
                        yield break;
                    }
                    yield return new WaitForSeconds(1f);
                    this.currentCountDown--;
                    if (this.wantPlayBeepOnCountdown)
                    {
                        this.soundController.playClip(this.soundController.genBip);
                    }
                    this.TextCountDown.text = this.currentCountDown.ToString();
                }
                Debug.Log("************************** COUNT DOWN ENDS ************************");
                // The seat is found by playerIdx and dropped through setPlayerOutOfGame, which
                // leaves it as it is when the cards container reports a multiplayer round.
                BBCardsSystemHelper.PlayerOnTableData playerData = this.playerOnTableDataList.Find((BBCardsSystemHelper.PlayerOnTableData item) => item.playerIdx == playerIdx);
                this.setPlayerOutOfGame(playerData);
                this.countDownInvoking = false;
                yield break;
            }
            // Stop mode: signals any running loop, clears countDownInvoking at once, repaints the
            // seats still in the hand red and sets the label to 0.
            this.stopCounter = true;
            this.countDownInvoking = false;
            this.setAllPlayersUIStateNotInTurn();
            this.currentCountDown = 0;
            this.TextCountDown.text = this.currentCountDown.ToString();
            yield break;
        }
    }
}
