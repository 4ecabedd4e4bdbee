/*
 * Subscribes to a set of string-named game events through EventManager and relays each one onward.
 * OnEnable registers one handler per event whose use flag is on, and OnDisable removes them again,
 * so the flags decide both steps. Every handler except the two coin handlers passes the raw
 * payload string to the GameObjects configured for that event in eventItemDataList. Some handlers
 * also pull fields out of the payload, pack them into a Hashtable and send it to every object
 * tagged GameController. The coin handlers instead change the player's coins and, for wins, the
 * leaderboard and competition totals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace GallaDex.CardsUtility
{
    /// <summary>
    /// The event name strings passed to EventManager, the handler method names and the EventItem
    /// member names are all kept identical. The enum names are reused at runtime as SendMessage
    /// method names, so renaming one of them changes what receivers must implement.
    /// </summary>
    public class EventReceiver : MonoBehaviour
    {
        /// <summary>
        /// When true, each handler writes its event name and the raw payload to the Unity console.
        /// It changes nothing else; in the two coin handlers the log comes after the tutorial-scene
        /// check, so tutorial events are not logged.
        /// </summary>
        public bool debugEventsMessages = true;

        /// <summary>
        /// Serializable so that entries appear in, and are saved from, the Inspector list below.
        /// </summary>
        [Serializable]
        public class EventItemData
        {
            /// <summary>
            /// The event this entry reacts to. Several entries may name the same event, and all of
            /// them fire, in list order.
            /// </summary>
            public EventItem eventItem;
            public GameObject[] toSendGotEventRaised; //GameObject to send the messange when the event is raised
            public string functionToCall = "yourFunction"; //name of function to call
            /// <summary>
            /// With DontRequireReceiver, a target that has no method named functionToCall is
            /// skipped without an error.
            /// </summary>
            public SendMessageOptions sendMessageOptions = SendMessageOptions.DontRequireReceiver;
            /// <summary>
            /// Turning this off silences the entry without removing it from the list; it is checked
            /// once for every target GameObject.
            /// </summary>
            public bool wantEnabled = true;
        }

        /// <summary>
        /// Configured in the Inspector. When it is null or empty, handlers still log and still do
        /// their hard-coded GameController forwarding, but nothing configured is messaged.
        /// </summary>
        public List<EventItemData> eventItemDataList;

        UnityAction<string> someListener;

        GameControllerInHandsScene gameController;

        void Awake()
        {
            someListener = new UnityAction<string>(GotOnActivatedCardSystem);
        }

        /// <summary>
        /// Members serve two purposes: they are the key that getEventItem matches against
        /// eventItemDataList, and through ToString they are the method names sent to GameController
        /// objects. NULL has no handler and is never subscribed.
        /// </summary>
        public enum EventItem
        {
            GotOnActivatedCardSystem,
            GotGiveCardToPlayer,
            GotGiveCardToTable,
            GotOnInitializeCardsDeck,
            GotNeedToShuffleCards,
            GotPlayerHasRunOutOfMoney,
            GotPlayerExecuteBet,
            GotPlayerHasReceiverChips,
            GotPlayerClickOnIndividualBettingButtonOnTable,
            GotPlayerDidNotAnswerAtActionRequest,
            GotPlayerAnsweredAtActionRequest,
            GotJustOnePlayerInGameOnTable,
            GotNoPlayersInGameOnTable,
            GotPlayersWantCard,
            GotPlayersEnoughCardsStay,
            GotPlayersFoldStayOnTableButNotPlayingThisHand,
            GotPlayersStayOnTableButNotPlayingJustObserv,
            GotFirstPlayerOntableStartedHand,
            GotLastPlayerOntableFinishedHand,
            GotDealerDidHisJob,
            GotIsTimeDealerStartHisJob,
            MultiplayerGotButtonPressed,
            GotPlayerBetButtonPressed,
            GotPlayerDidResponseAction,
            GotPlayerCardActionButtonPressed,
            GotPlayerWantSitOutDuringGameHand,
            NULL
        }

        //callbacks

        [Header("Events Manager Start")]
        public bool useGotOnActivatedCardSystem=true;
        /// <summary>
        /// Each use flag gates both the subscription in OnEnable and the removal in OnDisable, and
        /// both methods read it when they run. Turning a flag off while the component is enabled
        /// therefore makes OnDisable skip that event's stopListening call.
        /// </summary>
        public bool useGotGiveCardToPlayer=true;
        public bool useGotGiveCardToTable=true;
        public bool useGotOnInitializeCardsDeck=true;
        public bool useGotNeedToShuffleCards=true;
        public bool useGotPlayerHasRunOutOfMoney=true;
        public bool useGotPlayerExecuteBet = true;
        /// <summary>
        /// Hidden from the Inspector, so this flag keeps its default of true unless code changes
        /// it.
        /// </summary>
        [HideInInspector]
        public bool useGotPlayerHasReceiverChips= true;
        public bool useGotPlayerClickOnIndividualBettingButtonOnTable = true;
        public bool useGotPlayerDidNotAnswerAtActionRequest= true;
        public bool useGotPlayerAnsweredAtActionRequest= true;
        public bool useGotJustOnePlayerInGameOnTable = true;
        public bool useGotNoPlayersInGameOnTable = true;
        public bool useGotPlayersWantCard = true;
        public bool useGotPlayersEnoughCardsStay = true;
        public bool useGotPlayersFoldStayOnTableButNotPlayingThisHand = true;
        public bool useGotPlayersStayOnTableButNotPlayingJustObserv = true;
        public bool useGotFirstPlayerOntableStartedHand = true;
        public bool useGotLastPlayerOntableFinishedHand = true;
        public bool useGotIsTimeDealerStartHisJob = true;
        public bool useGotDealerDidHisJob = true;
        public bool useMultiplayerGotButtonPressed = true;
        /// <summary>
        /// Also hidden from the Inspector, so the bet-button subscription stays on unless code
        /// changes it.
        /// </summary>
        [HideInInspector]
        public bool useGotPlayerBetButtonPressed = true;
        public bool useGotPlayerDidResponseAction = true;
        public bool useGotPlayerCardActionButtonPressed = true;
        public bool useGotPlayerWantSitOutDuringGameHand = true;


        /// <summary>
        /// Runs each time the component becomes enabled, so subscriptions are redone after every
        /// disable/enable cycle. The handlers are passed as method groups; delegates built from the
        /// same method on the same instance compare equal, which is what lets OnDisable remove
        /// them.
        /// </summary>
        void OnEnable()
        {
            if(useGotOnActivatedCardSystem)
                EventManager.startListening("GotOnActivatedCardSystem", GotOnActivatedCardSystem);

            if (useGotGiveCardToPlayer)
                EventManager.startListening("GotGiveCardToPlayer", GotGiveCardToPlayer);

            if (useGotGiveCardToTable)
                EventManager.startListening("GotGiveCardToTable", GotGiveCardToTable);

            if(useGotOnInitializeCardsDeck)
                EventManager.startListening("GotOnInitializeCardsDeck", GotOnInitializeCardsDeck);

            if (useGotNeedToShuffleCards)
                EventManager.startListening("GotNeedToShuffleCards", GotNeedToShuffleCards);

            if (useGotPlayerHasRunOutOfMoney)
                EventManager.startListening("GotPlayerHasRunOutOfMoney", GotPlayerHasRunOutOfMoney);

            if (useGotPlayerExecuteBet)
                EventManager.startListening("GotPlayerExecuteBet", GotPlayerExecuteBet);

            if (useGotPlayerHasReceiverChips)
                EventManager.startListening("GotPlayerHasReceiverChips", GotPlayerHasReceiverChips);

            if (useGotPlayerClickOnIndividualBettingButtonOnTable)
                EventManager.startListening("GotPlayerClickOnIndividualBettingButtonOnTable", GotPlayerClickOnIndividualBettingButtonOnTable);

            if (useGotPlayerDidNotAnswerAtActionRequest)
                EventManager.startListening("GotPlayerDidNotAnswerAtActionRequest", GotPlayerDidNotAnswerAtActionRequest);

            if (useGotPlayerAnsweredAtActionRequest)
                EventManager.startListening("GotPlayerAnsweredAtActionRequest", GotPlayerAnsweredAtActionRequest);

            if (useGotJustOnePlayerInGameOnTable)
                EventManager.startListening("GotJustOnePlayerInGameOnTable", GotJustOnePlayerInGameOnTable);

            if (useGotNoPlayersInGameOnTable)
                EventManager.startListening("GotNoPlayersInGameOnTable", GotNoPlayersInGameOnTable);

            if (useGotPlayersWantCard)
                EventManager.startListening("GotPlayersWantCard", GotPlayersWantCard);

            if (useGotPlayersEnoughCardsStay)
                EventManager.startListening("GotPlayersEnoughCardsStay", GotPlayersEnoughCardsStay);

            if (useGotPlayersFoldStayOnTableButNotPlayingThisHand)
                EventManager.startListening("GotPlayersFoldStayOnTableButNotPlayingThisHand", GotPlayersFoldStayOnTableButNotPlayingThisHand);

            if (useGotPlayersStayOnTableButNotPlayingJustObserv)
                EventManager.startListening("GotPlayersStayOnTableButNotPlayingJustObserv", GotPlayersStayOnTableButNotPlayingJustObserv);

            if (useGotFirstPlayerOntableStartedHand)
                EventManager.startListening("GotFirstPlayerOntableStartedHand", GotFirstPlayerOntableStartedHand);

            if (useGotLastPlayerOntableFinishedHand)
                EventManager.startListening("GotLastPlayerOntableFinishedHand", GotLastPlayerOntableFinishedHand);

            if (useGotIsTimeDealerStartHisJob)
                EventManager.startListening("GotIsTimeDealerStartHisJob", GotIsTimeDealerStartHisJob);

            if (useGotDealerDidHisJob)
                EventManager.startListening("GotDealerDidHisJob", GotDealerDidHisJob);

            if (useGotPlayerBetButtonPressed)
                EventManager.startListening("GotPlayerBetButtonPressed", GotPlayerBetButtonPressed);

            if (useGotPlayerDidResponseAction)
                EventManager.startListening("GotPlayerDidResponseAction", GotPlayerDidResponseAction);

            if (useMultiplayerGotButtonPressed)
                EventManager.startListening("MultiplayerGotButtonPressed", MultiplayerGotButtonPressed);

            if (useGotPlayerCardActionButtonPressed)
                EventManager.startListening("GotPlayerCardActionButtonPressed", GotPlayerCardActionButtonPressed);

            if (useGotPlayerWantSitOutDuringGameHand)
                EventManager.startListening("GotPlayerWantSitOutDuringGameHand", GotPlayerWantSitOutDuringGameHand);
        }

        /// <summary>
        /// Mirrors OnEnable event for event. Without it, a disabled or destroyed receiver would
        /// stay registered with EventManager under these names.
        /// </summary>
        void OnDisable()
        {
            if (useGotOnActivatedCardSystem)
                EventManager.stopListening("GotOnActivatedCardSystem", GotOnActivatedCardSystem);

            if (useGotGiveCardToPlayer)
                EventManager.stopListening("GotGiveCardToPlayer", GotGiveCardToPlayer);

            if (useGotGiveCardToTable)
                EventManager.stopListening("GotGiveCardToTable", GotGiveCardToTable);

            if (useGotOnInitializeCardsDeck)
                EventManager.stopListening("GotOnInitializeCardsDeck", GotOnInitializeCardsDeck);

            if (useGotNeedToShuffleCards)
                EventManager.stopListening("GotNeedToShuffleCards", GotNeedToShuffleCards);

            if (useGotPlayerHasRunOutOfMoney)
                EventManager.stopListening("GotPlayerHasRunOutOfMoney", GotPlayerHasRunOutOfMoney);

            if (useGotPlayerExecuteBet)
                EventManager.stopListening("GotPlayerExecuteBet", GotPlayerExecuteBet);

            if (useGotPlayerHasReceiverChips)
                EventManager.stopListening("GotPlayerHasReceiverChips", GotPlayerHasReceiverChips);

            if (useGotPlayerClickOnIndividualBettingButtonOnTable)
                EventManager.stopListening("GotPlayerClickOnIndividualBettingButtonOnTable", GotPlayerClickOnIndividualBettingButtonOnTable);

            if (useGotPlayerDidNotAnswerAtActionRequest)
                EventManager.stopListening("GotPlayerDidNotAnswerAtActionRequest", GotPlayerDidNotAnswerAtActionRequest);

            if (useGotPlayerAnsweredAtActionRequest)
                EventManager.stopListening("GotPlayerAnsweredAtActionRequest", GotPlayerAnsweredAtActionRequest);

            if (useGotJustOnePlayerInGameOnTable)
                EventManager.stopListening("GotJustOnePlayerInGameOnTable", GotJustOnePlayerInGameOnTable);

            if (useGotNoPlayersInGameOnTable)
                EventManager.stopListening("GotNoPlayersInGameOnTable", GotNoPlayersInGameOnTable);

            if (useGotPlayersWantCard)
                EventManager.stopListening("GotPlayersWantCard", GotPlayersWantCard);

            if (useGotPlayersEnoughCardsStay)
                EventManager.stopListening("GotPlayersEnoughCardsStay", GotPlayersEnoughCardsStay);

            if (useGotPlayersFoldStayOnTableButNotPlayingThisHand)
                EventManager.stopListening("GotPlayersFoldStayOnTableButNotPlayingThisHand", GotPlayersFoldStayOnTableButNotPlayingThisHand);

            if (useGotPlayersStayOnTableButNotPlayingJustObserv)
                EventManager.stopListening("GotPlayersStayOnTableButNotPlayingJustObserv", GotPlayersStayOnTableButNotPlayingJustObserv);

            if (useGotFirstPlayerOntableStartedHand)
                EventManager.stopListening("GotFirstPlayerOntableStartedHand", GotFirstPlayerOntableStartedHand);

            if (useGotLastPlayerOntableFinishedHand)
                EventManager.stopListening("GotLastPlayerOntableFinishedHand", GotLastPlayerOntableFinishedHand);

            if (useGotIsTimeDealerStartHisJob)
                EventManager.stopListening("GotIsTimeDealerStartHisJob", GotIsTimeDealerStartHisJob);

            if (useGotDealerDidHisJob)
                EventManager.stopListening("GotDealerDidHisJob", GotDealerDidHisJob);

            if (useGotPlayerBetButtonPressed)
                EventManager.stopListening("GotPlayerBetButtonPressed", GotPlayerBetButtonPressed);

            if (useGotPlayerDidResponseAction)
                EventManager.stopListening("GotPlayerDidResponseAction", GotPlayerDidResponseAction);

            if (useMultiplayerGotButtonPressed)
                EventManager.stopListening("MultiplayerGotButtonPressed", MultiplayerGotButtonPressed);

            if (useGotPlayerCardActionButtonPressed)
                EventManager.stopListening("GotPlayerCardActionButtonPressed", GotPlayerCardActionButtonPressed);

            if (useGotPlayerWantSitOutDuringGameHand)
                EventManager.stopListening("GotPlayerWantSitOutDuringGameHand", GotPlayerWantSitOutDuringGameHand);
        }

        // manager functions of callbacks
        void Start()
        {
        }

        // looks up the configured entries for the given event and, when enabled, sends the message string to their GameObjects
        void checkForSendMessageEventToGameObject(EventItem evItem,string message)
        {
            // Null means no configured entry matches this event; an entry list that exists but is
            // empty is never returned.
            List<EventItemData> eId = getEventItem(evItem);
            if (eId != null)
            {
                foreach (EventItemData eventItemData in eId)
                {
                    // Each target listed in the entry receives the same unmodified payload string.
                    foreach (GameObject goToSendmessage in eventItemData.toSendGotEventRaised)
                    {
                        if(eventItemData.wantEnabled)
                        goToSendmessage.SendMessage(eventItemData.functionToCall, message, eventItemData.sendMessageOptions);
                    }
                }
            }
        }

        /// <summary>
        /// The handlers that forward to GameController objects share one pattern: log, relay to
        /// configured objects, then parse the payload. Because relaying happens first, a payload
        /// that fails to parse still reaches the configured receivers before the exception stops
        /// the forward.
        /// </summary>
        private void GotPlayerWantSitOutDuringGameHand(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayerWantSitOutDuringGameHand ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotPlayerWantSitOutDuringGameHand, val);

            // The search is repeated on every event, so GameController objects created or
            // destroyed at runtime are picked up on the next call.
            GameObject[] gRCs = GameObject.FindGameObjectsWithTag("GameController");
            if (gRCs != null)
            {
                // int.Parse throws if the extracted text is not a whole number, for example "2.0"
                // or an empty string, and no GameController object is messaged then.
                int playerIdx = int.Parse(BBCommonStaticFunctions.getEventDetailValueById(val, "playerIdx"));
                Hashtable table = new Hashtable();
                // The table key is "PlayerIdx" with a capital P even though the payload key is
                // "playerIdx"; receivers must read the capitalised key.
                table.Add("PlayerIdx", playerIdx);
                if (gRCs.Length > 0)
                {
                    foreach (GameObject go in gRCs)
                    {
                        // The method name sent is the enum name, here
                        // "GotPlayerWantSitOutDuringGameHand", and every GameController object
                        // receives the same Hashtable instance.
                        go.SendMessage(EventItem.GotPlayerWantSitOutDuringGameHand.ToString(), table, SendMessageOptions.DontRequireReceiver);
                    }
                }
            }
        }

        private void GotPlayerCardActionButtonPressed(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayerCardActionButtonPressed ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotPlayerCardActionButtonPressed, val);

            GameObject[] gRCs = GameObject.FindGameObjectsWithTag("GameController");
            if (gRCs != null)
            {
                int playerIdx = int.Parse(BBCommonStaticFunctions.getEventDetailValueById(val, "playerIdx"));
                // bool.Parse accepts "True" or "false" in any letter case, with surrounding
                // spaces, and throws for anything else, such as "1" or "yes".
                bool playerWantCard = bool.Parse(BBCommonStaticFunctions.getEventDetailValueById(val, "playerWantCard"));
                // Kept as raw text; the receiver decides what each button string means.
                string buttonPressed = BBCommonStaticFunctions.getEventDetailValueById(val, "buttonPressed");
                Hashtable table = new Hashtable();
                table.Add("PlayerIdx", playerIdx);
                table.Add("playerWantCard", playerWantCard);
                table.Add("buttonPressed", buttonPressed);
                if (gRCs.Length > 0)
                {
                    foreach (GameObject go in gRCs)
                    {
                        go.SendMessage(EventItem.GotPlayerCardActionButtonPressed.ToString(), table, SendMessageOptions.DontRequireReceiver);
                    }
                }
            }
        }

        /// <summary>
        /// Relay only: this event is not forwarded to GameController objects.
        /// </summary>
        private void GotPlayerDidResponseAction(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayerDidResponseAction ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotPlayerDidResponseAction, val);
        }

        private void GotPlayerBetButtonPressed(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayerBetButtonPressed ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotPlayerBetButtonPressed, val);

            GameObject[] gRCs = GameObject.FindGameObjectsWithTag("GameController");
            if (gRCs != null)
            {
                int playerIdx = int.Parse(BBCommonStaticFunctions.getEventDetailValueById(val, "playerIdx"));
                // The bet amount is kept as a string, not parsed here, so a non-numeric value
                // passes through unchecked. It is stored under the same "betValue" key it had in
                // the payload.
                string currentValueToBet = BBCommonStaticFunctions.getEventDetailValueById(val, "betValue");
                Hashtable table = new Hashtable();
                table.Add("PlayerIdx", playerIdx);
                table.Add("betValue", currentValueToBet);
                if (gRCs.Length > 0)
                {
                    foreach (GameObject go in gRCs)
                    {
                        go.SendMessage(EventItem.GotPlayerBetButtonPressed.ToString(), table, SendMessageOptions.DontRequireReceiver);
                    }
                }
            }


        }

        private void MultiplayerGotButtonPressed(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* MultiplayerGotButtonPressed ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.MultiplayerGotButtonPressed, val);

            GameObject[] gRCs = GameObject.FindGameObjectsWithTag("GameController");
            if (gRCs != null)
            {
                // The index comes from the payload key "currentActivePlayer" but is stored as
                // "PlayerIdx", so receivers read it the same way as in the other forwarding
                // handlers.
                int playerIdx = int.Parse(BBCommonStaticFunctions.getEventDetailValueById(val, "currentActivePlayer"));
                string buttonPressed = BBCommonStaticFunctions.getEventDetailValueById(val, "buttonPressed");
                Hashtable table = new Hashtable();
                table.Add("PlayerIdx", playerIdx);
                table.Add("buttonPressed", buttonPressed);
                if (gRCs.Length > 0)
                {
                    foreach (GameObject go in gRCs)
                    {
                        go.SendMessage(EventItem.MultiplayerGotButtonPressed.ToString(), table, SendMessageOptions.DontRequireReceiver);
                    }
                }
            }
        }

        /// <summary>
        /// This and the relay-only handlers below only log and pass the payload to the configured
        /// objects; GameController objects never hear about these events from this class.
        /// </summary>
        private void GotFirstPlayerOntableStartedHand(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotFirstPlayerOntableStartedHand ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotFirstPlayerOntableStartedHand, val);
        }

        private void GotLastPlayerOntableFinishedHand(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotLastPlayerOntableFinishedHand ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotLastPlayerOntableFinishedHand, val);
        }

        private void GotIsTimeDealerStartHisJob(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotIsTimeDealerStartHisJob ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotIsTimeDealerStartHisJob, val);
        }

        private void GotDealerDidHisJob(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotDealerDidHisJob ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotDealerDidHisJob, val);
        }

        private void GotPlayersWantCard(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayersWantCard ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotPlayersWantCard, val);
        }

        private void GotPlayersEnoughCardsStay(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayersEnoughCardsStay ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotPlayersEnoughCardsStay, val);
        }

        private void GotPlayersFoldStayOnTableButNotPlayingThisHand(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayersFoldStayOnTableButNotPlayingThisHand ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotPlayersFoldStayOnTableButNotPlayingThisHand, val);
        }

        private void GotPlayersStayOnTableButNotPlayingJustObserv(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayersStayOnTableButNotPlayingJustObserv ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotPlayersStayOnTableButNotPlayingJustObserv, val);
        }

        private void GotPlayerDidNotAnswerAtActionRequest(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayerDidNotAnswerAtActionRequest ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotPlayerDidNotAnswerAtActionRequest, val);

            GameObject[] gRCs = GameObject.FindGameObjectsWithTag("GameController");
            if (gRCs != null)
            {
                int playerIdx = int.Parse(BBCommonStaticFunctions.getEventDetailValueById(val, "playerIdx"));
                // The requested action state stays a string, so any value in the payload reaches
                // the receivers unchanged.
                string playerStateActionRequest = BBCommonStaticFunctions.getEventDetailValueById(val, "playerStateActionRequest");
                Hashtable table = new Hashtable();
                table.Add("PlayerIdx", playerIdx);
                table.Add("playerStateActionRequest", playerStateActionRequest);
                if (gRCs.Length > 0)
                {
                    foreach (GameObject go in gRCs)
                    {
                        // For example, a payload giving playerIdx 3 and state "bet" produces a
                        // table with PlayerIdx 3 and playerStateActionRequest "bet", sent as
                        // GotPlayerDidNotAnswerAtActionRequest.
                        go.SendMessage(EventItem.GotPlayerDidNotAnswerAtActionRequest.ToString(), table, SendMessageOptions.DontRequireReceiver);
                    }
                }
            }
        }

        private void GotPlayerAnsweredAtActionRequest(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayerAnsweredAtActionRequest ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotPlayerAnsweredAtActionRequest, val);
        }

        private void GotJustOnePlayerInGameOnTable(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotJustOnePlayerInGameOnTable ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotJustOnePlayerInGameOnTable, val);
        }

        private void GotNoPlayersInGameOnTable(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotNoPlayersInGameOnTable ********########******** val : " + val);


            // Relay only, like the other table-state handlers above.
            checkForSendMessageEventToGameObject(EventItem.GotNoPlayersInGameOnTable, val);
        }


        private void GotOnActivatedCardSystem(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotOnActivatedCardSystem ********########******** val : " + val);


            // Relay only; this is the first handler that OnEnable subscribes.
            checkForSendMessageEventToGameObject(EventItem.GotOnActivatedCardSystem, val);
        }

        private void GotGiveCardToPlayer(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotGiveCardToPlayer ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotGiveCardToPlayer, val);
        }

        private void GotGiveCardToTable(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotGiveCardToTable ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotGiveCardToTable, val);
        }

        private void GotOnInitializeCardsDeck(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotOnInitializeCardsDeck ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotOnInitializeCardsDeck, val);
        }

        private void GotNeedToShuffleCards(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotNeedToShuffleCards ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotNeedToShuffleCards, val);
        }

        private void GotPlayerHasRunOutOfMoney(string val)
        {
            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayerHasRunOutOfMoney ********########******** val : " + val);

            checkForSendMessageEventToGameObject(EventItem.GotPlayerHasRunOutOfMoney, val);
        }

        /// <summary>
        /// Unlike the relay handlers, this one sends nothing to configured objects; it only changes
        /// the player's coin total.
        /// </summary>
        private void GotPlayerExecuteBet(string val)
        {
            // The controller is looked up once and then cached in the field, which
            // GotPlayerHasReceiverChips shares.
            if (gameController == null)
                gameController = FindObjectOfType(typeof(GameControllerInHandsScene)) as GameControllerInHandsScene;

            // In a tutorial scene the bet costs no coins, and the event is not even logged.
            if (gameController.isTutoriaScene)
                return;

            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayerExecuteBet ********########******** val : " + val);
            // float.Parse uses the current culture, so the payload's decimal separator must match
            // it. A value of "250" removes 250 coins.
            float betValue = float.Parse(BBCommonStaticFunctions.getEventDetailValueById(val, "playerTotalChipsValue"));
            // The player's total-coins text component is passed along with the amount.
            GallaDex.CoinsSystem.CoinsSystemScriptable.static_removeCoinsToPlayer(betValue, gameController.variousUIComponents.TextPlayerTotalCoins);
        }

        private void GotPlayerHasReceiverChips(string val)
        {
            if (gameController == null)
                gameController = FindObjectOfType(typeof(GameControllerInHandsScene)) as GameControllerInHandsScene;

            // Tutorial wins, like tutorial bets, leave coins and leaderboards untouched.
            if (gameController.isTutoriaScene)
                return;

            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayerHasReceiverChips ********########******** val : " + val);

            // The same payload key, playerTotalChipsValue, is used here for the amount won as in
            // GotPlayerExecuteBet for the amount bet.
            float winningCoinsValue = float.Parse(BBCommonStaticFunctions.getEventDetailValueById(val, "playerTotalChipsValue"));
            string totWinningType = BBCommonStaticFunctions.getEventDetailValueById(val, "totWinningType");
            bool.Parse(BBCommonStaticFunctions.getEventDetailValueById(val, "isDailyChallenge"));
            
            // Coins are granted before the prize-type check, so a "BountyHunterPrize" payout still
            // pays the player and skips only the leaderboard and competition updates below.
            GallaDex.CoinsSystem.CoinsSystemScriptable.static_giveCoinsToPlayer(winningCoinsValue, gameController.variousUIComponents.TextPlayerTotalCoins);

            // This is an exact, case-sensitive match against the payload's totWinningType text.
            if (!(totWinningType == "BountyHunterPrize"))
            {
                LeaderBoardsController.updateWonHands(); //It updates the amount of savedWonHands for a player in the process of being part of leaderboards.
                LeaderBoardsController.savedWonPot += winningCoinsValue; //It updates the amount of savedWonPot coins obtained by the player being part of the leaderboards.
                // The amount won feeds three separate totals here: the won-hands count, the
                // won-pot sum and the competition winnings, which also receive the skill-game
                // flag.
                PlayersCompetition.UpdateTotWinnings(winningCoinsValue, gameController.isSkillZGame);

                // Updating player ranking
                LeaderBoardsController lbC = FindObjectOfType<LeaderBoardsController>();
                // There are always two messages: slot 0 is fixed to Percentage, and slot 1 depends
                // on the winning tier.
                LeaderBoardsController.LeaderBoardMessage[] lbMessages = new LeaderBoardsController.LeaderBoardMessage[2];
                lbMessages[0] = LeaderBoardsController.LeaderBoardMessage.Percentage;

                // The tier is read from TennesseHandHelper's static field, not from the payload
                // string checked above. For example, _100_000 selects TotalWinning_100K. If no
                // case matches, slot 1 keeps the enum's default, which is the member whose value
                // is 0.
                switch (TennesseHandHelper.totWinningType)
                {
                    case LeaderBoardsController.TotWinningType._10_000:
                        lbMessages[1] = LeaderBoardsController.LeaderBoardMessage.TotalWinning_10K;
                        break;
                    case LeaderBoardsController.TotWinningType._100_000:
                        lbMessages[1] = LeaderBoardsController.LeaderBoardMessage.TotalWinning_100K;
                        break;
                    case LeaderBoardsController.TotWinningType._1_000_000_000:
                        lbMessages[1] = LeaderBoardsController.LeaderBoardMessage.TotalWinning_1000K;
                        break;
                    case LeaderBoardsController.TotWinningType._10_000_000_000:
                        lbMessages[1] = LeaderBoardsController.LeaderBoardMessage.TotalWinning_10000K;
                        break;
                }

                // The coroutine runs on this component, so Unity stops it if this GameObject is
                // deactivated or destroyed before it finishes.
                StartCoroutine(lbC.gotHandEndsUpdateRankingHub(lbMessages, -1f));
            }
        }

        private void GotPlayerClickOnIndividualBettingButtonOnTable(string val)
        {
            // The payload is relayed before it is parsed, so configured receivers get it even when
            // no log is written.
            checkForSendMessageEventToGameObject(EventItem.GotPlayerClickOnIndividualBettingButtonOnTable, val);
            
            string[] newInputs;
            // The payload is split into '#'-separated key=value segments. For example,
            // "playerIdx=2#currentValueToBet=50" gives playerIdx "2" and hasBet "50".
            string[] array = val.Split('#');
            string playerIdx = "", hasBet = "";
            foreach (string line in array)
            {
                newInputs = line.Split('=');
                // Segments with any other key are ignored. If a key appears twice, the later value
                // wins; only the text between the first and second '=' is kept.
                switch (newInputs[0])
                {
                    case "playerIdx":
                        playerIdx = newInputs[1];
                        break;
                    case "currentValueToBet":
                        hasBet = newInputs[1];
                        break;
                    default:
                        break;
                }
            }
            // The parsed values are used only in this log line, so with logging off the parsing
            // has no effect.
            if (debugEventsMessages)
                Debug.Log("*******########********* GotPlayerClickOnIndividualBettingButtonOnTable ********########******** val : " + val + "\nplayerIdx : " + playerIdx + "\nhasBet : " + hasBet);
        }




        /// <summary>
        /// Collects every configured entry whose eventItem equals ei, keeping list order. For
        /// example, with two GotGiveCardToPlayer entries and one GotDealerDidHisJob entry, asking
        /// for GotGiveCardToPlayer returns those two.
        /// </summary>
        List<EventItemData> getEventItem(EventItem ei)
        {
            List<EventItemData> eventItemData = null;

            if (eventItemDataList != null && eventItemDataList.Count > 0)
            {
                // FindAll returns an empty list rather than null when nothing matches; that empty
                // result is turned into null below.
                List<EventItemData> eventDataList = eventItemDataList.FindAll(item => item.eventItem == ei);
                if (eventDataList != null && eventDataList.Count > 0)
                {
                    eventItemData = eventDataList;
                }
            }
            // Null covers both a missing or empty configuration list and one with no match, and
            // checkForSendMessageEventToGameObject treats both the same way.
            return eventItemData;
        }
    }
}
