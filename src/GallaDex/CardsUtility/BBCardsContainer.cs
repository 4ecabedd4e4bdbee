/*
 * Manages a multi-deck playing-card shoe for a Unity table game: it builds and shuffles a list of
 * (suit, rank) values, creates card prefabs from Resources as they are dealt, animates them to
 * player or table slots, and tracks what lies on the table. GlobalDeck holds the dealing order and
 * givedCardCounter is the shared cursor into it. The dealing methods pass
 * GlobalDeck[givedCardCounter], or an explicit index, to instantiateCard, which advances the
 * cursor by one for each card it creates. Start resolves scene references and configuration, then
 * builds the deck and the slot lists that dealing relies on. Dealt cards are recorded in
 * playersCardsContainer and tableCardsContainer, which the opening, cleanup and rank-total methods
 * read later. Progress is reported as EventManager events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace GallaDex.CardsUtility
{
    /// <summary>
    /// Expects a scene whose root has PanelMainOnTable children; Start looks up any missing roots
    /// there by path. soundController, gamesTypeModeData and the slot lists must be set before any
    /// dealing method runs, because those methods use them without checks.
    /// </summary>
    public class BBCardsContainer : MonoBehaviour
    {
        #region INPUTS
        /// <summary>
        /// Slot transforms for table cards, one per position found under TableCardsContainerRoot.
        /// giveCardToTableExecute indexes this list by slot number, so entry i must be slot i.
        /// </summary>
        public List<TableCardsTransformlist> tableCardsTransformlist = new List<TableCardsTransformlist>();
        /// <summary>
        /// Cards currently on the table, one entry per dealt card, keyed by cardIdx (the slot).
        /// Cleanup either removes single entries or replaces the whole list with a new one.
        /// </summary>
        public List<TableCardsContainer> tableCardsContainer = new List<TableCardsContainer>();

        /// <summary>
        /// Hand slot transforms for every player, filled in Start. An automatic deal searches it by
        /// the pair (playerIdx, cardPos).
        /// </summary>
        public List<PlayersCardsTransformlist> playersCardsTransformlist = new List<PlayersCardsTransformlist>();
        /// <summary>
        /// Cards currently held by players. The next free slot for a player is one past the highest
        /// cardIdx stored here for that player.
        /// </summary>
        public List<PlayersCardsContainer> playersCardsContainer = new List<PlayersCardsContainer>();

        /// <summary>
        /// When true, giveOneCardClosedNotAnimated deals face up instead of face down; it is the
        /// only method in this class that reads this flag.
        /// </summary>
        public bool giveAllOpenCards = false;

        //the card deck transform (for animating cards movement)
        public Transform CardPositionDeckGivingCards;

        /// <summary>
        /// if you are making a PvP game, config the local player's referencing data in advance.
        /// </summary>
        public LocalPlayerUIData localPlayerUIData;

        //players cards root container gameObject 
        public Transform playersCardsRoot;

        /// <summary>
        /// if true the system automatically inizialize the deck of cards
        /// </summary>
        public bool inizializeAtStart = true;

        /// <summary>
        /// if preferred give cards to players or to given table the card will end on this position
        /// </summary>
        public Transform discardCardTransform;

        /// <summary>
        /// choose a modality to get the cards from
        /// </summary>
        public DeckCardsMode deckCardsMode;

        /// <summary>
        /// times to shuffle the deck. 
        /// </summary>
        int timesToShuffle = 0;

        /// <summary>
        /// network givedCardCounter
        /// </summary>
        public int givedCardCounter = 0;

        /// <summary>
        /// time on seconds the card will take to move to the destination transform
        /// </summary>
        public float timeWaitGiveingEachCard = 0.5f;

        /// <summary>
        /// number of deck's on game
        /// </summary>
        public int numberOfCardsDeck = 6;

        /// <summary>
        /// GlobalDeck order to give will use this if not usePreDefinedCards
        /// </summary>
        public List<Vector2> GlobalDeck = new List<Vector2>();

        /// <summary>
        /// GlobalDeck order to give  will use this if usePreDefinedCards
        /// </summary>
        public List<Vector2> GlobalDeckPreDefined = new List<Vector2>();

        /// <summary>
        /// FakeGlobalDeck order to give will use this if useFakeNumbers
        /// </summary>
        public List<Vector2> FakeGlobalDeck = new List<Vector2>();

        /// <summary>
        /// Freshly built, ordered deck that ShuffleDeck permutes. In RandomDeck mode it is appended
        /// to GlobalDeck; in the other modes GlobalDeck comes from the predefined text asset or
        /// from FakeGlobalDeck.
        /// </summary>
        List<Vector2> mainDeck = new List<Vector2>();

        /// <summary>
        /// Attention use deckCardsMode = DeckCardsMode.FakeForTestDeck 
        /// </summary>
        public bool useFakeNumbers;

        /// <summary>
        /// Attention use deckCardsMode = DeckCardsMode.PreDefinedDeck 
        /// </summary>
        public bool usePreDefinedCards = false;

        /// <summary>
        /// When true, the string overload of showDealerCardsRankOnTable and
        /// showPlayerCardsRankOnTable leave the UI text unchanged.
        /// </summary>
        public bool isMultiplayerRound = false;

        /// <summary>
        /// Resolved in Start from the root's children if it is not assigned. ShuffleDeck and
        /// instantiateCard call it without a null check, so it must exist before InitializeDeck
        /// runs.
        /// </summary>
        public BBSoundController soundController;

        /// <summary>
        /// Reset to -1 by getNewShuffledDeck before a new deck is built.
        /// </summary>
        [HideInInspector]
        public float startingCardYValue = -1f; // The initial value for the Y position of the cards
        [HideInInspector]
        public float originStartingCardYValue = -1f; // The initial value for the Y position of the cards

        /// <summary>
        /// this is the cards size to apply when shuffle cards
        /// </summary>
        public Vector3 creteCardsSize = new Vector3(1f, 1f, 1f);

        public bool addTouchAndMove = false;

        /// <summary>
        /// shufflePos Transform shuffleTransform 
        /// </summary>
        public Transform shuffle_a_pos;

        /// <summary>
        /// shufflePos Transform shuffleTransform 
        /// </summary>
        public Transform shuffle_b_pos;

        /// <summary>
        /// uses the default touch events to rotate and move cards 
        /// </summary>
        public bool useCardsTouchEvents = false;

        /// <summary>
        /// players cards starting  pos transform's root container gameObject
        /// </summary>
        public Transform PlayersContainerRoot;

        /// <summary>
        /// players cards ending  pos transform's root container gameObject
        /// </summary>
        public Transform DealedRoot;

        /// <summary>
        /// table cards transforms root container gameObject
        /// </summary>
        public Transform TableCardsContainerRoot;

        /// <summary>
        /// Name of the TextAsset loaded from Resources in PreDefinedDeck mode. Its text is trimmed
        /// and split on newlines, and StringToVector2 turns each piece into one GlobalDeck entry.
        /// </summary>
        public string currentPredefinedDeckFileName = "0_deck";

        /// <summary>
        /// Selects the source of GlobalDeck in DisplayMainDeck; mainDeck is shuffled in every mode.
        /// </summary>
        public enum DeckCardsMode { RandomDeck, PreDefinedDeck, FakeForTestDeck };

        /// <summary>
        /// if you can select a number of card pos available to the game where your card could be scriptable
        /// </summary>
        [Header("Optional")]
        public DataContainerScriptable dataContainerScriptable;

        /// <summary>
        /// select gameTypeMode data in the dataContainerScriptable->gamesTypeModeData by index
        /// </summary>
        [Header("Set The Index Of Game Type In DataContainerScriptable Asset(gameIdx)")]
        public int gamesTypeModeDataIdx = 0;
        /// <summary>
        /// Filled in Start by matching gameIdx against gamesTypeModeDataIdx. It supplies the slot
        /// counts, the table card titles, the move speed and the big-cards flag used while dealing.
        /// </summary>
        [HideInInspector]
        public DataContainerScriptable.GamesTypeModeData gamesTypeModeData;

        /// <summary>
        /// Test mode for instantiateCard: the values come from fakeCardsToGivesList or onTableCard
        /// instead of the value the caller passes.
        /// </summary>
        public bool useFakeSimulatedCards;
        /// <summary>
        /// Chooses which fake source instantiateCard reads. True uses onTableCard; false uses the
        /// fakeCardsToGivesList entry for useFakeCardsCurrentPlayerIdx.
        /// </summary>
        public bool useFakeCardsIsTableCard = false;
        public int useFakeCardsCurrentPlayerIdx = 0;
        public Vector2[] onTableCard;
        /// <summary>
        /// Cursor into onTableCard, advanced once for each fake table card.
        /// </summary>
        public int toGiveOnTableCardIdx = 0;
        public List<FakeCardsToGive> fakeCardsToGivesList;

        /// <summary>
        /// Found by GameObject name on the first call of getCardToGiveIdx, then cached.
        /// </summary>
        private Text TextTotalRemainingCards;

        /// <summary>
        /// These enum numbers are not the suit ids stored in card values. The ids are 1 Hearts, 2
        /// Clubs, 3 Spades and 4 Diamonds, and the getCardSuit methods convert between the two.
        /// </summary>
        public enum CardsSuits { Hearts = 0, Diamonds = 1, Clubs = 2, Spades = 3 }
        #endregion

        #region INIT
        /// <summary>
        /// Rebuilds the table slot list from the children named tableCard_i/card_i, for i from 0 to
        /// maxCardsOnTable-1, and labels each with tableCardsTitle[i]. A missing child is skipped,
        /// which shifts every later entry down one index.
        /// </summary>
        void popolateTableCardsContainer()
        {
            tableCardsTransformlist = new List<TableCardsTransformlist>();
            for (int i = 0; i < gamesTypeModeData.maxCardsOnTable; i++)
            {
                Transform t = TableCardsContainerRoot.Find("tableCard_" + i.ToString()+"/card_"+i.ToString());
                if (t != null)
                {
                    //Container for card on the table
                    TableCardsTransformlist entry1 = new TableCardsTransformlist();
                    entry1.cardContainer = t;
                    entry1.cardPos = i;
                    // tableCardsTitle needs an entry at index i for every slot found.
                    entry1.cardNameCode = gamesTypeModeData.tableCardsTitle[i];
                    tableCardsTransformlist.Add(entry1);
                }
            }
        }

        /// <summary>
        /// populate the list of playerCardsTransformlist
        /// </summary>
        void popolatePlayersCardsContainer()
        {
            //add other players cards transform container references 
            for (int i = 0; i < gamesTypeModeData.maxPlayersOnTable; i++)
            {
                // A player with no Player_i child adds no slots. The list is appended to and never
                // cleared, so calling this twice duplicates the entries.
                Transform ptf = playersCardsRoot.Find("Player_" + i.ToString());
                if (ptf != null)
                {
                    for (int r2 = 0; r2 < gamesTypeModeData.maxPlayersCards; r2++)
                    {
                        // Hand slots are looked up as Cards/card_r2 under each player, up to
                        // maxPlayersCards per player.
                        Transform tf = ptf.Find("Cards/card_" + r2.ToString());
                        if (tf != null)
                        {
                            //Container for card on player's hand cards
                            PlayersCardsTransformlist entry1 = new PlayersCardsTransformlist();
                            entry1.cardContainer = tf;
                            entry1.playerIdx = i;
                            entry1.cardPos = r2;
                            playersCardsTransformlist.Add(entry1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order matters here. The scene roots and soundController are resolved first, then
        /// gamesTypeModeData, because InitializeDeck plays the shuffle sound and the populate
        /// methods read the slot counts from gamesTypeModeData.
        /// </summary>
        void Start()
        {
            if (this.useFakeNumbers == true)
                Debug.LogWarning("BBCardsContainer --> ATTENTION YOU ARE USING FAKE NUMBERS <-- useFakeNumbers = true");

            #region INPUTS

            // These fallback lookups by fixed path under the scene root run only when the field
            // was not set in the inspector.
            if (PlayersContainerRoot == null)
                PlayersContainerRoot = transform.root.Find("PanelMainOnTable/PlayersContainerRoot");

            if (DealedRoot == null)
                DealedRoot = transform.root.Find("PanelMainOnTable/DealedRoot");

            if (TableCardsContainerRoot == null)
                TableCardsContainerRoot = transform.root.Find("PanelMainOnTable/TableCardsContainerRoot");

            if (soundController == null)
                soundController = transform.root.GetComponentInChildren<BBSoundController>();

            #endregion

            // Falls back to the DataContainerScriptable asset in a Resources folder.
            if (dataContainerScriptable == null)
                dataContainerScriptable = Resources.Load("DataContainerScriptable") as DataContainerScriptable;
            // Matches on gameIdx, not on list position: gamesTypeModeDataIdx 2 picks the entry
            // whose gameIdx is 2, wherever that entry sits in the list.
            gamesTypeModeData = dataContainerScriptable.gamesTypeModeData.Find(item => item.gameIdx == gamesTypeModeDataIdx);

            #region INIT
            if (inizializeAtStart == true)
            {
                InitializeDeck();
            }
            popolatePlayersCardsContainer();
            // The table slot list is built only when the inspector list is empty.
            if (tableCardsTransformlist.Count < 1)
                popolateTableCardsContainer();
            #endregion
            // Sent after the deck and the slot lists exist, so listeners can start dealing.
            EventManager.triggerEvent("GotOnActivatedCardSystem", "NULL");
        }

        /// <summary>
        /// prepare a new shuffled deck
        /// </summary>
        /// <returns></returns>
        public IEnumerator getNewShuffledDeck()
        {
            //set the initial value for the Y position of the cards to -1
            startingCardYValue = -1;
            //reinitializa deck
            InitializeDeck();
            // The deck is already rebuilt before this wait; the two seconds only delay callers
            // that yield on this coroutine.
            yield return new WaitForSeconds(2f);
        }

        /// <summary>
        /// initialize and shuffle card's deck
        /// </summary>
        public void InitializeDeck(int decksNumber)
        {
            // The deck count is kept for later rebuilds too: 2 gives a 104-card deck now and on
            // every parameterless InitializeDeck call afterwards.
            numberOfCardsDeck = decksNumber;
            InitializeDeck();
        }

        /// <summary>
        /// initialize and shuffle card's deck
        /// </summary>
        public void InitializeDeck()
        {
            // The cursor is reset together with the lists, so dealing restarts at GlobalDeck[0] of
            // the new order.
            mainDeck.Clear();
            GlobalDeck.Clear();
            givedCardCounter = 0;

            // Builds numberOfCardsDeck copies of 52 values, each Vector2(suit 1..4, rank 1..13).
            // With the default 6 decks that is 312 cards, grouped by rank before shuffling.
            for (int d = 0; d < numberOfCardsDeck; d++) //in each deck                 
            {
                for (int v = 1; v <= 13; v++)  //from value 1 to 13
                {
                    for (int c = 1; c <= 4; c++) //set up symbols
                    {
                        mainDeck.Add(new Vector2(c, v));//add deck element
                    }

                }
            }
            Debug.Log("Deck Initialized. Size: " + mainDeck.Count);

            // and order them...
            DisplayMainDeck();

            // The event reports GlobalDeck.Count, which in PreDefinedDeck or FakeForTestDeck mode
            // can differ from the 52-per-deck size of mainDeck.
            if(EventManager.instance!=null)
                EventManager.triggerEvent("GotOnInitializeCardsDeck", "cardsNumber="+ GlobalDeck.Count + "#GameObjectFrom=" + this.gameObject.name + "#Script=BBCardsContainer#Function=InitializeDeck");
        }

        /// <summary>
        /// a single shuffle in time of all deck's card placeholders, shues the deck times time
        /// </summary>
        /// <param name = “times”></param>
        private void ShuffleDeck(int times)
        {
            // Each pass copies mainDeck, then keeps drawing a random remaining element into a new
            // list, which gives a random permutation. Later passes reshuffle that result. A times
            // value of 0 leaves the order unchanged but still plays the sound.
            soundController.playClip(soundController.cardsShuffle);
            for (int i = 0; i < times; i++)
            {
                List<Vector2> newDeck = new List<Vector2>();//Temp deck for new ordering deck
                for (int j = 0; j < mainDeck.Count; j++)
                {
                    newDeck.Add(mainDeck[j]);
                }

                List<Vector2> finalDeck = new List<Vector2>();
                while (0 < newDeck.Count)
                {
                    // Range with int arguments excludes the upper bound, so rand is a valid index
                    // from 0 to Count-1. Removing the drawn element ensures each card is taken
                    // exactly once per pass.
                    int rand = UnityEngine.Random.Range(0, newDeck.Count);
                    finalDeck.Add(newDeck[rand]);
                    newDeck.RemoveAt(rand);
                }

                mainDeck.Clear();
                //asign to maindeck for return the deck randomly
                for (int j = 0; j < finalDeck.Count; j++)
                {
                    mainDeck.Add(finalDeck[j]);
                }

                finalDeck.Clear(); //clean final updated deck
            }
        }

        /// <summary>
        /// a single shuffle in time of all deck's card placeholders, shues the deck times time
        /// </summary>
        /// <param name = “times”></param>
        public List<Vector2> shuffleCards(List<Vector2> cardsListToShuffle, int times)
        {
            // Same draw-without-replacement permutation as ShuffleDeck, applied in place to the
            // caller's list. The returned reference is that same list, so anyone holding it sees
            // the new order.
            soundController.playClip(soundController.cardsShuffle);
            for (int i = 0; i < times; i++)
            {
                List<Vector2> newDeck = new List<Vector2>();//Temp deck for new ordering deck
                for (int j = 0; j < cardsListToShuffle.Count; j++)
                {
                    newDeck.Add(cardsListToShuffle[j]);
                }

                List<Vector2> finalDeck = new List<Vector2>();
                while (0 < newDeck.Count)
                {
                    int rand = UnityEngine.Random.Range(0, newDeck.Count);
                    finalDeck.Add(newDeck[rand]);
                    newDeck.RemoveAt(rand);
                }

                cardsListToShuffle.Clear();
                //asign to maindeck for return the deck randomly
                for (int j = 0; j < finalDeck.Count; j++)
                {
                    cardsListToShuffle.Add(finalDeck[j]);
                }

                finalDeck.Clear(); //clean final updated deck
            }

            return cardsListToShuffle;
        }

        /// <summary>
        /// Display the mainDeck in the z dimension 
        /// </summary>
        private void DisplayMainDeck()
        {
            // The int Range excludes 1000, so between 1 and 999 passes are made. Each pass alone
            // already produces a random order.
            this.timesToShuffle = UnityEngine.Random.Range(1, 1000);
            Debug.Log(">>>>>>>>>>>>>>>>>>>>><< timesToShuffle : " + this.timesToShuffle);

            ShuffleDeck(timesToShuffle);

            // mainDeck is shuffled in every mode, but only RandomDeck copies it into GlobalDeck.
            // The other modes fill GlobalDeck from their own source and keep whatever order the
            // asset or list holds.
            switch (deckCardsMode)
            {
                case DeckCardsMode.RandomDeck:
                    GlobalDeck.AddRange(mainDeck);
                    break;
                case DeckCardsMode.PreDefinedDeck:
                    // There is no null check on Load, so the named asset must exist under
                    // Resources.
                    List<string> predefinedTempStrList = BBCommonStaticFunctions.getStringListFromString(((TextAsset)Resources.Load(this.currentPredefinedDeckFileName, typeof(TextAsset))).text.Trim(), '\n');
                    // A new list replaces GlobalDeck here, while the other modes append to the
                    // cleared list.
                    GlobalDeck = new List<Vector2>();
                    foreach (string item in predefinedTempStrList)
                    {
                        GlobalDeck.Add(BBCommonStaticFunctions.StringToVector2(item));
                    }
                    break;
                case DeckCardsMode.FakeForTestDeck:
                    // FakeGlobalDeck is used as given, without shuffling.
                    GlobalDeck.AddRange(FakeGlobalDeck);
                    break;
            }

            Debug.Log("Deck size: " + GlobalDeck.Count);
        }

        /// <summary>
        /// its update the counter of cards given in LogicManager
        /// </summary>
        /// <returns></returns>
        public int getCardToGiveIdx()
        {
            // Returns the cursor value from before the increment. With 312 cards and a counter of
            // 0, it returns 0, sets the counter to 1 and shows 311 remaining. This advances
            // givedCardCounter on its own, and instantiateCard advances it as well.
            if (TextTotalRemainingCards == null)
                TextTotalRemainingCards = GameObject.Find("TextTotalRemainingCards").GetComponent<Text>();

            int cardsCounter = (int)givedCardCounter;

            givedCardCounter++;
            TextTotalRemainingCards.text = (this.GlobalDeck.Count - givedCardCounter).ToString();

            return cardsCounter;
        }

        #endregion

        #region NETWORK AND GAME DATA

        /// <summary>
        /// Instantiate a test Card based on the selected BBcard in the LockDropScreen and return a reference
        /// </summary>
        /// <param name = “aCard”></param>
        /// <param name = “val”></param>
        /// <returns></returns>
        public GameObject instantiateTestCard(GameObject cardToInstantiate, Vector2 val, Transform pos, bool wantClosed, bool wantHide, bool horizontal)
        {
            // The name is rank_suit (y, then x), the same pattern instantiateCard uses for
            // resources: suit 3, rank 12 gives "12_3".
            string cardIdx = val.y.ToString() + "_" + val.x.ToString();

            GameObject aCardGO = Instantiate(cardToInstantiate, pos.position, pos.rotation);
            aCardGO.name = cardIdx;
            BBcard cardAttached = aCardGO.GetComponent<BBcard>();
            cardAttached.cardValue = val;
            //transform here ace in 14.
            if (val.y == 1)
            {
                // Aces (rank 1) are also stored with rank 14 in cardValueAce, while cardValue
                // keeps 1: (2,1) gives cardValueAce (2,14).
                cardAttached.cardValueAce = new Vector2(val.x, 14);
            }
            else
            {
                cardAttached.cardValueAce = val;
            }

            // Horizontal cards first turn 90° about y. Closed cards then flip 180° about x; open
            // cards get only the y turn.
            if (wantClosed)
            {
                if (horizontal)
                {
                    aCardGO.transform.Rotate(Vector3.up * 90);
                }
                aCardGO.transform.Rotate(Vector3.right * 180);
            }
            else
            {
                if (horizontal)
                {
                    aCardGO.transform.Rotate(Vector3.up * 90);
                }
            }

            // Both branches advance the shared cursor by one, so a test card uses up a deck
            // position just like a dealt card.
            if (isMultiplayerRound)
            {
                givedCardCounter++;
            }
            else
            {
                givedCardCounter++;
            }

            return aCardGO;
        }

        /// <summary>
        /// Instantiate a Card based on the selected BBcard in the LockDropScreen and return a reference
        /// </summary>
        /// <param name = “aCard”></param>
        /// <param name = “val”></param>
        /// <returns></returns>
        public GameObject instantiateCard(Vector2 val, Transform pos, bool wantClosed, bool wantHide)
        {
            GameObject aCard = null;
            Debug.Log("instantiateCard GlobalDeck.Count : " + GlobalDeck.Count + " givedCardCounter : " + givedCardCounter + " pos : " + pos.name);
            // Returns null with no other effect once fewer than one card remains (GlobalDeck.Count
            // - givedCardCounter). For example, 312 cards with the counter at 312 yields null.
            if ((this.GlobalDeck.Count - givedCardCounter) < 1)
                return aCard;

            soundController.playClip(soundController.pickCard);
            //Retrieve card value
            string cardIdx = "";
            // In fake mode the caller's val is replaced. Fake values are read in (x, y) order into
            // the resource name and swapped into val, so onHandCards and onTableCard hold (rank,
            // suit) while deck values hold (suit, rank).
            if (this.useFakeSimulatedCards)
            {
                if (useFakeCardsIsTableCard == false)
                {
                    // Finds the fake entry for useFakeCardsCurrentPlayerIdx; if there is none, the
                    // caller's val is used unchanged.
                    FakeCardsToGive cTGive = fakeCardsToGivesList.Find(item => item.toPlayerIdx == this.useFakeCardsCurrentPlayerIdx);
                    if (cTGive != null)
                    {
                        Debug.Log("instantiateCard ******************************** PLAYER ********************************+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++ cTGive.toGiveIdx : " + cTGive.toGiveIdx);
                        cardIdx = cTGive.onHandCards[cTGive.toGiveIdx].x.ToString() + "_" + cTGive.onHandCards[cTGive.toGiveIdx].y.ToString();
                        val = new Vector2(cTGive.onHandCards[cTGive.toGiveIdx].y, cTGive.onHandCards[cTGive.toGiveIdx].x);
                        // Advances this player's fake cursor; the created BBcard is written back
                        // below to cards[toGiveIdx-1], the slot just consumed.
                        cTGive.toGiveIdx += 1;
                    }
                    else
                    {
                        cardIdx = val.y.ToString() + "_" + val.x.ToString();
                    }
                }
                else
                {
                    // Fake table values are taken from onTableCard in order, whatever slot is
                    // being dealt.
                    cardIdx = onTableCard[this.toGiveOnTableCardIdx].x.ToString() + "_" + onTableCard[this.toGiveOnTableCardIdx].y.ToString();
                    val = new Vector2(onTableCard[this.toGiveOnTableCardIdx].y, onTableCard[this.toGiveOnTableCardIdx].x);
                    this.toGiveOnTableCardIdx += 1;
                }
            }
            else
            {
                // The resource name is rank_suit: deck value (4, 13) loads "13_4".
                cardIdx = val.y.ToString() + "_" + val.x.ToString();
            }
            
            GameObject aCardGO = Resources.Load(cardIdx) as GameObject;
            // The card is created with the prefab's rotation. Open cards take pos.rotation below;
            // closed cards keep the prefab's rotation.
            aCard = Instantiate(aCardGO, pos.position, aCardGO.transform.rotation);
            aCard.name = cardIdx;
            BBcard cardAttached = aCard.GetComponent<BBcard>();
            cardAttached.cardValue = val;
            //transform here ace in 14.
            if (val.y == 1)
            {
                cardAttached.cardValueAce = new Vector2(val.x, 14);
            }
            else
            {
                cardAttached.cardValueAce = val;
            }

            if (this.useFakeSimulatedCards && this.useFakeCardsIsTableCard==false)
            {
                //save card ov Idx
                FakeCardsToGive cTGive = fakeCardsToGivesList.Find(item => item.toPlayerIdx == this.useFakeCardsCurrentPlayerIdx);
                if (cTGive != null)
                {
                    cTGive.cards[cTGive.toGiveIdx-1] = aCard.GetComponent<BBcard>();
                }
            }

            // Hiding turns off the mesh renderer. The face-mode assignment that follows overwrites
            // Hidden with FaceDown or FaceUp, so the renderer flag is what keeps the card
            // invisible.
            if (wantHide)
            {
                aCard.GetComponent<MeshRenderer>().enabled = false;
                aCard.GetComponent<BBcard>().cardFaceMode = BBcard.CardFaceMode.Hidden;
            }

            if (wantClosed)
            {
                aCard.GetComponent<BBcard>().cardFaceMode = BBcard.CardFaceMode.FaceDown;
            }
            else
            {
                aCard.transform.rotation = pos.rotation;
                aCard.GetComponent<BBcard>().cardFaceMode = BBcard.CardFaceMode.FaceUp;
            }

            // The cursor advances only after a card has been created, so the next caller reading
            // GlobalDeck[givedCardCounter] gets the following value.
            if (isMultiplayerRound)
            {
                givedCardCounter++;
            }
            else
            {
                givedCardCounter++;
            }

            // Warns listeners when fewer than three cards remain after this one. With 312 cards
            // and the counter at 310, 2 remain and GotNeedToShuffleCards fires; it fires again for
            // every card dealt after that.
            if (GlobalDeck.Count - givedCardCounter < 3)
            {
                if (EventManager.instance != null)
                    EventManager.triggerEvent("GotNeedToShuffleCards", "Script=BBCardsContainer#Function=instantiateCard#currentCardOnDeck=" + givedCardCounter + "#cardsStillOnDeck=" + (GlobalDeck.Count - givedCardCounter) + "#totalDeckCards=" + GlobalDeck.Count);
            }

            return aCard;

        }

        /// <summary>
        /// Instantiate a Card for scene mode based on the selected BBcard in the LockDropScreen and return a reference
        /// </summary>
        /// <param name = “aCard”></param>
        /// <param name = “val”></param>
        /// <returns></returns>
        public GameObject getCard(Vector2 vCard, bool wantRotate)
        {
            // Builds the name as x_y, the reverse of instantiateCard's y_x, so vCard must be given
            // as (rank, suit) to load the same resource. No BBcard value is set and the deck
            // counter does not move.
            string xx = vCard.x.ToString();
            string yy = vCard.y.ToString();
            string cardIdx = xx + "_" + yy;
            GameObject aCard = Instantiate(Resources.Load(cardIdx)) as GameObject;
            aCard.name = cardIdx;

            return aCard;
        }

        /// <summary>
        /// animate cards before the game begin, simula il movimento di shufflare le carte
        /// </summary>
        /// <param name="shufflePos"></param>
        /// <param name="cardsSize"></param>
        /// <returns></returns>
        public IEnumerator animatedShuffle(Transform shufflePos, Vector3 cardsSize)
        {
            // Stores the scale in creteCardsSize; every placeholder below is created at this
            // scale.
            creteCardsSize = cardsSize;
            List<GameObject> cardsKist = new List<GameObject>();
            // Starts at the pile's y and climbs 0.01 per card, so the 52 placeholders form a
            // visible stack. The moves below keep each card's y, so the stack height is preserved.
            float spessoreCarta = shufflePos.position.y;

            //create a cards stack 
            for (int i = 0; i < 52; i++)
            {
                // Every placeholder uses the "0_0" resource, so no real card values appear during
                // the animation.
                GameObject tempCards = Instantiate(Resources.Load("0_0") as GameObject, shufflePos.position, shufflePos.rotation); //create card
                tempCards.transform.position = new Vector3(shufflePos.position.x, spessoreCarta, shufflePos.position.z);
                tempCards.transform.localScale = creteCardsSize;

                cardsKist.Add(tempCards);
                spessoreCarta += 0.01f;
            }

            //move randomly from one cards stack to other one time a > -> move selected a cards -> move selected b card -> move selected a card -> etc
            for (int i = 0; i < 52; i++)
            {
                // Odd indices go to shuffle_a_pos and even ones to shuffle_b_pos. Each move is
                // awaited, so 52 moves of 0.1 s take about 5.2 s per phase.
                if (IsOdd(i))
                {
                    yield return StartCoroutine(MoveObject.use.Translation(cardsKist[i].transform, cardsKist[i].transform.position, new Vector3(shuffle_a_pos.position.x, cardsKist[i].transform.position.y, shuffle_a_pos.position.z), 0.1f, MoveObject.MoveType.Time));
                }
                else
                {
                    yield return StartCoroutine(MoveObject.use.Translation(cardsKist[i].transform, cardsKist[i].transform.position, new Vector3(shuffle_b_pos.position.x, cardsKist[i].transform.position.y, shuffle_b_pos.position.z), 0.1f, MoveObject.MoveType.Time));
                }

                // Replays the shuffle clip only while the AudioSource on soundController's object
                // reports it is not playing.
                if (soundController.GetComponent<AudioSource>().isPlaying == false)
                    soundController.playClip(soundController.cardsShuffle);
            }

            //move all cards back to the single stack
            for (int i = 0; i < 52; i++)
            {
                // Both branches send the card back to shufflePos and keep its y.
                if (IsOdd(i))
                {
                    yield return StartCoroutine(MoveObject.use.Translation(cardsKist[i].transform, cardsKist[i].transform.position, new Vector3(shufflePos.position.x, cardsKist[i].transform.position.y, shufflePos.position.z), 0.1f, MoveObject.MoveType.Time));
                }
                else
                {
                    yield return StartCoroutine(MoveObject.use.Translation(cardsKist[i].transform, cardsKist[i].transform.position, new Vector3(shufflePos.position.x, cardsKist[i].transform.position.y, shufflePos.position.z), 0.1f, MoveObject.MoveType.Time));
                }

                if (soundController.GetComponent<AudioSource>().isPlaying == false)
                    soundController.playClip(soundController.cardsShuffle);
            }

            //they all were transitioned to a single cards stack
            soundController.playClip(soundController.moveCard, true, false, BBSoundController.CustomAudioNames.Bang);

            yield return new WaitForSeconds(1f);
            //destroy all cards object created in the cards stack
            for (int i = 0; i < 52; i++)
            {
                // Destroys one placeholder after each short wait, which spreads the removal over
                // several frames.
                yield return new WaitForSeconds(0.001f);
                Destroy(cardsKist[i]);
            }

            // Turns on the first MeshRenderer found on shufflePos or its children once the
            // placeholders have been destroyed.
            shufflePos.GetComponentInChildren<MeshRenderer>().enabled = true;

            cardsKist.Clear();//finally clean the cards stack
        }

        /// <summary>
        /// return true if value passed is odd
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool IsOdd(int value)
        {
            // Uses the remainder, so negative odd numbers also count as odd: -3 % 2 is -1, which
            // is not 0.
            return value % 2 != 0;
        }

        public List<PlayersCardsContainer> getPlayerCardsList(int playerIdx)
        {
            List<PlayersCardsContainer> result = new List<PlayersCardsContainer>();
            // FindAll never returns null; an unknown player gives an empty list.
            result = playersCardsContainer.FindAll(item => item.palyerIdx == playerIdx);
            return result;
        }

        public List<TableCardsContainer> getTableCardsList()
        {
            // Returns the live list rather than a copy, so changes made by the caller affect the
            // table state.
            return tableCardsContainer;
        }

        public List<BBcard> getAllTableCards()
        {
            // Returns null, not an empty list, when there are no table cards. Otherwise it returns
            // one BBcard per entry, in table order.
            List<BBcard> result = null;
            List<TableCardsContainer> tableCards = getTableCardsList();
            if (tableCards != null && tableCards.Count > 0)
            {
                result = new List<BBcard>();
                for (int i = 0; i < tableCards.Count; i++)
                {
                    result.Add(tableCards[i].theCard.GetComponent<BBcard>());
                }
            }

            return result;
        }

        /// <summary>
        /// open cards of a single player or of all, if playerIdx and openAllPlayer = false nothing happens and the method is serverfull
        /// </summary>
        /// <param name="playerIdx"></param>
        /// <param name="openAllPlayer"></param>
        /// <returns></returns>
        public IEnumerator openPlayerCards(int playerIdx, bool openAllPlayer = false)
        {
            // Opens the matching face-down cards one after another, each waiting for openCard to
            // finish. Cards that are face up or Hidden are skipped.
            if (openAllPlayer)
            {
                if (playersCardsContainer != null)
                {
                    foreach (var singlePlCard in playersCardsContainer)
                    {
                        if (singlePlCard.theCard.GetComponent<BBcard>().cardFaceMode == BBcard.CardFaceMode.FaceDown)
                            yield return StartCoroutine(openCard(singlePlCard.theCard));
                    }
                }
            }
            else
            {
                List<PlayersCardsContainer> selectedPlayerCards = playersCardsContainer.FindAll(item => item.palyerIdx == playerIdx);
                if (selectedPlayerCards != null)
                {
                    foreach (var singlePlCard in selectedPlayerCards)
                    {
                        if (singlePlCard.theCard.GetComponent<BBcard>().cardFaceMode == BBcard.CardFaceMode.FaceDown)
                            yield return StartCoroutine(openCard(singlePlCard.theCard));
                    }
                }
            }
        }

        /// <summary>
        /// open cards of a single table card or of all, if cardIdx and openAllCards = false nothing happens and the method is serverfull
        /// </summary>
        /// <param name="cardIdx"></param>
        /// <param name="openAllCards"></param>
        /// <returns></returns>
        public IEnumerator openTableCards(int cardIdx, bool openAllCards = false)
        {
            if (openAllCards)
            {
                if (tableCardsContainer != null)
                {
                    foreach (var singleTableCard in tableCardsContainer)
                    {
                        if (singleTableCard.theCard.GetComponent<BBcard>().cardFaceMode == BBcard.CardFaceMode.FaceDown)
                            yield return StartCoroutine(openCard(singleTableCard.theCard));
                    }
                }
            }
            else
            {
                // Matches by table slot (cardIdx), so only cards recorded at that slot are opened.
                List<TableCardsContainer> selectedTableCards = tableCardsContainer.FindAll(item => item.cardIdx == cardIdx);
                if (selectedTableCards != null)
                {
                    foreach (var singleTableCard in selectedTableCards)
                    {
                        if (singleTableCard.theCard.GetComponent<BBcard>().cardFaceMode == BBcard.CardFaceMode.FaceDown)
                            yield return StartCoroutine(openCard(singleTableCard.theCard));
                    }
                }
            }
        }

        /// <summary>
        /// Selects what cleanUpTable removes. The single-card modes use playerIndex as the player
        /// and cardIndex as the hand or table slot.
        /// </summary>
        public enum CleanUpTableMode { RemoveAllCards, RemoveAllPlayerCardsOnly, RemoveAllTableCardsOnly, RemoveSinglePlayerCardsAll, RemoveSinglePlayerCardsIdx, RemoveSingleTableCard }

        /// <summary>
        /// clean table playersCardsRoot and tableCardsContainer and their generated objects(cards)
        /// </summary>
        /// <returns></returns>
        public IEnumerator cleanUpTable(CleanUpTableMode mode, int playerIndex = 0, int cardIndex = 0)
        {
            Debug.Log("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%cleanUpTable BBCardsContainer mode : " + mode + " playerIndex: " + playerIndex);
            switch (mode)
            {
                // Destroys the player cards and then the table cards, waiting briefly after each
                // one, then replaces both lists.
                case CleanUpTableMode.RemoveAllCards:
                    //clean all players cards on table

                    if (playersCardsContainer != null)
                    {
                        foreach (PlayersCardsContainer s in playersCardsContainer)
                        {
                            GameObject.Destroy(s.theCard);
                            yield return new WaitForSeconds(0.01f);
                        }
                        soundController.playClip(soundController.Disappeared, true, false, BBSoundController.CustomAudioNames.Bang);
                        playersCardsContainer.Clear();
                        // Anything still holding the old list keeps an empty one; later deals add
                        // to this new list.
                        playersCardsContainer = new List<PlayersCardsContainer>();
                    }

                    //clean all table cards on table
                    if (tableCardsContainer != null)
                    {
                        foreach (TableCardsContainer s in tableCardsContainer)
                        {
                            GameObject.Destroy(s.theCard);
                            yield return new WaitForSeconds(0.01f);
                        }

                        tableCardsContainer.Clear();
                        // References obtained earlier from getTableCardsList point to the old,
                        // emptied list and do not see cards dealt afterwards.
                        tableCardsContainer = new List<TableCardsContainer>();
                        soundController.playClip(soundController.cleanTable, true, false, BBSoundController.CustomAudioNames.Bang);
                    }
                    break;
                case CleanUpTableMode.RemoveAllPlayerCardsOnly:
                    //clean all players cards on table
                    if (playersCardsContainer != null)
                    {
                        foreach (PlayersCardsContainer s in playersCardsContainer)
                        {
                            soundController.playClip(soundController.Disappeared, true, false, BBSoundController.CustomAudioNames.Bang);
                            GameObject.Destroy(s.theCard);
                            yield return new WaitForSeconds(0.1f);
                        }

                        playersCardsContainer.Clear();
                        playersCardsContainer = new List<PlayersCardsContainer>();
                        yield return new WaitForEndOfFrame();
                        soundController.playClip(soundController.cleanTable, true, false, BBSoundController.CustomAudioNames.Bang);
                    }

                    break;
                case CleanUpTableMode.RemoveAllTableCardsOnly:
                    //clean all table cards on table
                    if (tableCardsContainer != null)
                    {
                        foreach (TableCardsContainer s in tableCardsContainer)
                        {
                            soundController.playClip(soundController.Disappeared, true, false, BBSoundController.CustomAudioNames.Bang);
                            GameObject.Destroy(s.theCard);
                            yield return new WaitForSeconds(0.1f);
                        }

                        tableCardsContainer.Clear();
                        tableCardsContainer = new List<TableCardsContainer>();
                        yield return new WaitForEndOfFrame();
                        soundController.playClip(soundController.cleanTable, true, false, BBSoundController.CustomAudioNames.Bang);
                    }

                    break;
                case CleanUpTableMode.RemoveSinglePlayerCardsAll:
                    //clean all cards of a single player
                    if (playersCardsContainer != null)
                    {
                        // Loops over a FindAll copy, so removing entries from
                        // playersCardsContainer inside the loop is allowed. Each entry is removed
                        // after its wait.
                        List<PlayersCardsContainer> playerData = playersCardsContainer.FindAll(item => item.palyerIdx == playerIndex);
                        if (playerData != null)
                        {
                            for (int i = 0; i < playerData.Count; i++)
                            {
                                soundController.playClip(soundController.Disappeared, true, false, BBSoundController.CustomAudioNames.Bang);
                                GameObject.Destroy(playerData[i].theCard);
                                yield return new WaitForSeconds(0.1f);
                                playersCardsContainer.Remove(playerData[i]);
                            }
                        }
                    }
                    break;
                case CleanUpTableMode.RemoveSinglePlayerCardsIdx:
                    //clean a single card of a single player
                    if (playersCardsContainer != null)
                    {
                        // Matches both the player and the hand slot. If no card is there, nothing
                        // is destroyed and no sound plays.
                        PlayersCardsContainer playerData = playersCardsContainer.Find(item => item.palyerIdx == playerIndex && item.cardIdx == cardIndex);
                        if (playerData != null)
                        {
                            soundController.playClip(soundController.Disappeared, true, false, BBSoundController.CustomAudioNames.Bang);
                            GameObject.Destroy(playerData.theCard);
                            yield return new WaitForSeconds(0.1f);
                            playersCardsContainer.Remove(playerData);
                        }
                    }
                    break;
                case CleanUpTableMode.RemoveSingleTableCard:
                    Debug.Log("RemoveSingleTableCard cardIndex : " + cardIndex + " : " + (tableCardsContainer != null));
                    //clean a single table card
                    if (tableCardsContainer != null)
                    {
                        // Removes only the first entry found at that slot.
                        TableCardsContainer tableData = tableCardsContainer.Find(item => item.cardIdx == cardIndex);
                        Debug.Log("RemoveSingleTableCard tableData : " + (tableData != null));
                        if (tableData != null)
                        {
                            soundController.playClip(soundController.Disappeared, true, false, BBSoundController.CustomAudioNames.Bang);
                            GameObject.Destroy(tableData.theCard);
                            yield return new WaitForSeconds(0.1f);
                            tableCardsContainer.Remove(tableData);
                        }
                    }
                    break;
            }
        }
        #endregion

        #region BBMethods Give card to table and player
        public Transform getCardPosTransformByIdx(int playerIdx, int cardPos, bool cardOnFront = false)
        {
            Transform result = null;

            // With cardOnFront the slot comes from the local player's array by position and
            // playerIdx is ignored; an index past the end of that array throws. Otherwise a
            // missing (player, slot) pair returns null.
            if (cardOnFront)
            {
                result = localPlayerUIData.cards[cardPos];
            }
            else
            {
                PlayersCardsTransformlist selCardElements = playersCardsTransformlist.Find(item => item.playerIdx == playerIdx && item.cardPos == cardPos);
                if (selCardElements != null)
                {
                    result = selCardElements.cardContainer;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the player's highest hand slot in use, or -1 if none. Callers add one: with
        /// slots 0 and 1 held it returns 1 and the next card goes to slot 2. Gaps left by removed
        /// cards are not refilled.
        /// </summary>
        public int getCardToMovePosition(int playerIdx)
        {
            int result = -1;
            List<PlayersCardsContainer> selectedCards = playersCardsContainer.FindAll(item => item.palyerIdx == playerIdx);
            if (selectedCards != null && selectedCards.Count > 0)
                result = selectedCards.Max(x => x.cardIdx);

            return result;
        }

        /// <summary>
        /// Ids 1 to 4 map to Hearts, Clubs, Spades and Diamonds; any other id falls back to Hearts.
        /// </summary>
        public CardsSuits getCardSuitById(int id)
        {
            CardsSuits result = CardsSuits.Hearts;
            switch (id)
            {
                case 1:
                    result = CardsSuits.Hearts;
                    break;
                case 2:
                    result = CardsSuits.Clubs;
                    break;
                case 3:
                    result = CardsSuits.Spades;
                    break;
                case 4:
                    result = CardsSuits.Diamonds;
                    break;
            }
            return result;
        }


        /// <summary>
        /// Inverse of getCardSuitById (Spades gives 3); the rank totals compare this id with
        /// cardValue.x.
        /// </summary>
        public int getCardSuitIdByCardsSuit(CardsSuits cardSuit)
        {
            int result = 1;
            switch (cardSuit)
            {
                case CardsSuits.Clubs:
                    result = 2;
                    break;
                case CardsSuits.Diamonds:
                    result = 4;
                    break;
                case CardsSuits.Hearts:
                    result = 1;
                    break;
                case CardsSuits.Spades:
                    result = 3;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Same id mapping as getCardSuitById, returned as text; unknown ids give an empty string.
        /// </summary>
        public string getCardSuitStringById(int id)
        {
            string result = "";
            switch (id)
            {
                case 1:
                    result = "Hearts"; 
                    break;
                case 2:
                    result = "Clubs";
                    break;
                case 3:
                    result = "Spades";
                    break;
                case 4:
                    result = "Diamonds";
                    break;
            }
            return result;
        }

        public IEnumerator giveOneCardStartClosedEndsOpenAnimate(int playerIdx, Transform playersContainerRoot = null, Transform startingPositionTransform = null, bool isLocalPlayer = false, int cardCounterIdx = -1)
        {
            // Uses DealedRoot/cardsDealerContainer as the starting point when none is given.
            if (startingPositionTransform == null)
                startingPositionTransform = DealedRoot.Find("cardsDealerContainer");

            Debug.Log("giveOneCardStartClosedEndsOpenAnimate : " + playerIdx + " : " + (startingPositionTransform == null) + " gamesTypeModeData.showBigCardsForLocalPlayer : " + gamesTypeModeData.showBigCardsForLocalPlayer);

            // Both branches build the same request. Only the big-cards branch lets isLocalPlayer
            // send the card to localPlayerUIData's front slots through cardOnFront.
            if (gamesTypeModeData.showBigCardsForLocalPlayer)
            {
                GivingCardsInfo giveCardInfo = new GivingCardsInfo();
                giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
                giveCardInfo.playersCardsContainer.cardTransformPosition = null;
                giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
                // The -1 is overwritten by giveCardToPlayer with the chosen hand slot when it
                // picks the slot automatically.
                giveCardInfo.playersCardsContainer.cardIdx = -1;

                giveCardInfo.playerIdx = playerIdx;
                giveCardInfo.endingPos = Vector3.zero;
                giveCardInfo.StartingPos = startingPositionTransform;
                giveCardInfo.wantAnimRotation = true;
                giveCardInfo.wantClosed = true;
                giveCardInfo.wantHide = false;
                giveCardInfo.wantStartClosedThenOpenAtEndPos = true;
                if (isLocalPlayer)
                {
                    yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, true, cardCounterIdx));
                }
                else
                {
                    yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false, cardCounterIdx));
                }
            }
            else
            {
                GivingCardsInfo giveCardInfo = new GivingCardsInfo();
                giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
                giveCardInfo.playersCardsContainer.cardTransformPosition = null;
                giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
                giveCardInfo.playersCardsContainer.cardIdx = -1;

                giveCardInfo.playerIdx = playerIdx;
                giveCardInfo.endingPos = Vector3.zero;
                giveCardInfo.StartingPos = startingPositionTransform;
                giveCardInfo.wantAnimRotation = true;
                giveCardInfo.wantClosed = true;
                giveCardInfo.wantHide = false;
                giveCardInfo.wantStartClosedThenOpenAtEndPos = true;
                yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false, cardCounterIdx));
            }

        }

        /// <summary>
        /// Same request as the animated variant but with wantAnimRotation off. giveCardToPlayer
        /// reads that flag only on its double-phase path, so it has no effect on this deal.
        /// </summary>
        public IEnumerator giveOneCardStartClosedEndsOpenNotAnimate(int playerIdx, Transform playersContainerRoot, Transform startingPositionTransform)
        {
            GivingCardsInfo giveCardInfo = new GivingCardsInfo();
            giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
            giveCardInfo.playersCardsContainer.cardTransformPosition = null;
            giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
            giveCardInfo.playersCardsContainer.cardIdx = -1;

            giveCardInfo.playerIdx = playerIdx;
            giveCardInfo.endingPos = Vector3.zero;
            giveCardInfo.StartingPos = startingPositionTransform;
            giveCardInfo.wantAnimRotation = false;
            giveCardInfo.wantClosed = true;
            giveCardInfo.wantHide = false;
            giveCardInfo.wantStartClosedThenOpenAtEndPos = true;
            yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false));

        }

        /// <summary>
        /// Sends the card to toPosition instead of an automatic hand slot; with a double-phase
        /// structure it goes to the structure's first and then second position. A counter index of
        /// -1 keeps drawing at the shared cursor.
        /// </summary>
        public IEnumerator giveOneCardClosedAnimatedToPosition(int playerIdx, Transform toPosition ,Transform startingPositionTransform,DoublePhaseGiveCardStructure doublePhaseGiveCardStructure = null)
        {
            GivingCardsInfo giveCardInfo = new GivingCardsInfo();
            giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
            giveCardInfo.playersCardsContainer.cardTransformPosition = null;
            giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
            giveCardInfo.playersCardsContainer.cardIdx = -1;

            giveCardInfo.playerIdx = playerIdx;
            giveCardInfo.endingPos = Vector3.zero;
            giveCardInfo.StartingPos = startingPositionTransform;
            giveCardInfo.wantAnimRotation = true;
            giveCardInfo.wantClosed = true;
            giveCardInfo.wantHide = false;
            giveCardInfo.wantStartClosedThenOpenAtEndPos = false;
            // Because a destination is given, giveCardToPlayer does not pick a hand slot, so the
            // recorded cardIdx stays -1.
            if (doublePhaseGiveCardStructure != null)
                yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false, -1, toPosition, doublePhaseGiveCardStructure));
            else
                yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false, -1, toPosition));
        }

        /// <summary>
        /// Deals one face-down card to the player's next free hand slot and leaves it closed.
        /// </summary>
        public IEnumerator giveOneCardClosedAnimated(int playerIdx, Transform playersContainerRoot, Transform startingPositionTransform)
        {
            GivingCardsInfo giveCardInfo = new GivingCardsInfo();
            giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
            giveCardInfo.playersCardsContainer.cardTransformPosition = null;
            giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
            giveCardInfo.playersCardsContainer.cardIdx = -1;

            giveCardInfo.playerIdx = playerIdx;
            giveCardInfo.endingPos = Vector3.zero;
            giveCardInfo.StartingPos = startingPositionTransform;
            giveCardInfo.wantAnimRotation = true;
            giveCardInfo.wantClosed = true;
            giveCardInfo.wantHide = false;
            giveCardInfo.wantStartClosedThenOpenAtEndPos = false;
            yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false));
        }

        public IEnumerator giveOneCardClosedNotAnimated(int playerIdx, Transform playersContainerRoot, Transform startingPositionTransform)
        {
            GivingCardsInfo giveCardInfo = new GivingCardsInfo();
            giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
            giveCardInfo.playersCardsContainer.cardTransformPosition = null;
            giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
            giveCardInfo.playersCardsContainer.cardIdx = -1;

            giveCardInfo.playerIdx = playerIdx;
            giveCardInfo.endingPos = Vector3.zero;
            giveCardInfo.StartingPos = startingPositionTransform;
            giveCardInfo.wantAnimRotation = false;

            // giveAllOpenCards turns this closed deal into an open one.
            if (giveAllOpenCards)
                giveCardInfo.wantClosed = false;
            else
                giveCardInfo.wantClosed = true;

            giveCardInfo.wantHide = false;
            giveCardInfo.wantStartClosedThenOpenAtEndPos = false;
            yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this,soundController, true, false));
        }

        /// <summary>
        /// Open deals get startingPositionTransform's rotation from instantiateCard, so the card
        /// arrives in the orientation of its starting point.
        /// </summary>
        public IEnumerator giveOneCardOpenNotAnimated(int playerIdx, Transform playersContainerRoot, Transform startingPositionTransform)
        {
            GivingCardsInfo giveCardInfo = new GivingCardsInfo();
            giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
            giveCardInfo.playersCardsContainer.cardTransformPosition = null;
            giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
            giveCardInfo.playersCardsContainer.cardIdx = -1;

            giveCardInfo.playerIdx = playerIdx;
            giveCardInfo.endingPos = Vector3.zero;
            giveCardInfo.StartingPos = startingPositionTransform;
            giveCardInfo.wantAnimRotation = false;
            giveCardInfo.wantClosed = false;
            giveCardInfo.wantHide = false;
            giveCardInfo.wantStartClosedThenOpenAtEndPos = false;
            yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false));
        }

        public IEnumerator giveOneCardOpenAnimated(int playerIdx, Transform playersContainerRoot, Transform startingPositionTransform)
        {
            GivingCardsInfo giveCardInfo = new GivingCardsInfo();
            giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
            giveCardInfo.playersCardsContainer.cardTransformPosition = null;
            giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
            giveCardInfo.playersCardsContainer.cardIdx = -1;

            giveCardInfo.playerIdx = playerIdx;
            giveCardInfo.endingPos = Vector3.zero;
            giveCardInfo.StartingPos = startingPositionTransform;
            giveCardInfo.wantAnimRotation = true;
            giveCardInfo.wantClosed = false;
            giveCardInfo.wantHide = false;
            giveCardInfo.wantStartClosedThenOpenAtEndPos = false;
            yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false));
        }

        /// <summary>
        /// Hidden deal: instantiateCard turns off the renderer and records the card as face down.
        /// It still takes a hand slot and a deck position.
        /// </summary>
        public IEnumerator giveOneCarddHidden(int playerIdx, Transform playersContainerRoot, Transform startingPositionTransform)
        {
            GivingCardsInfo giveCardInfo = new GivingCardsInfo();
            giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
            giveCardInfo.playersCardsContainer.cardTransformPosition = null;
            giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
            giveCardInfo.playersCardsContainer.cardIdx = -1;

            giveCardInfo.playerIdx = playerIdx;
            giveCardInfo.endingPos = Vector3.zero;
            giveCardInfo.StartingPos = startingPositionTransform;
            giveCardInfo.wantAnimRotation = false;
            giveCardInfo.wantClosed = true;
            giveCardInfo.wantHide = true;
            giveCardInfo.wantStartClosedThenOpenAtEndPos = false;
            yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false));
        }

        /// <summary>
        /// Each loop pass waits for one full deal plus the end of the frame. The next slot is
        /// looked up again every time because giveCardToPlayer records the previous card first, so
        /// 3 cards to an empty hand fill slots 0, 1 and 2.
        /// </summary>
        public IEnumerator giveSetOfCardsStartClosedEndsOpenAnimate(int playerIdx, int numberToGive, Transform playersContainerRoot, Transform startingPositionTransform)
        {
            for (int i = 0; i < numberToGive; i++)
            {
                GivingCardsInfo giveCardInfo = new GivingCardsInfo();
                giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
                giveCardInfo.playersCardsContainer.cardTransformPosition = null;
                giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
                giveCardInfo.playersCardsContainer.cardIdx = -1;

                giveCardInfo.playerIdx = playerIdx;
                giveCardInfo.endingPos = Vector3.zero;
                giveCardInfo.StartingPos = startingPositionTransform;
                giveCardInfo.wantAnimRotation = true;
                giveCardInfo.wantClosed = true;
                giveCardInfo.wantHide = false;
                giveCardInfo.wantStartClosedThenOpenAtEndPos = true;
                yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false));
                yield return new WaitForEndOfFrame();
            }
        }

        /// <summary>
        /// Loop form of giveOneCardStartClosedEndsOpenNotAnimate: each card arrives face down and
        /// is flipped open at its slot.
        /// </summary>
        public IEnumerator giveSetOfCardsStartClosedEndsOpenNotAnimate(int playerIdx, int numberToGive, Transform playersContainerRoot, Transform startingPositionTransform)
        {
            for (int i = 0; i < numberToGive; i++)
            {
                GivingCardsInfo giveCardInfo = new GivingCardsInfo();
                giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
                giveCardInfo.playersCardsContainer.cardTransformPosition = null;
                giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
                giveCardInfo.playersCardsContainer.cardIdx = -1;

                giveCardInfo.playerIdx = playerIdx;
                giveCardInfo.endingPos = Vector3.zero;
                giveCardInfo.StartingPos = startingPositionTransform;
                giveCardInfo.wantAnimRotation = false;
                giveCardInfo.wantClosed = true;
                giveCardInfo.wantHide = false;
                giveCardInfo.wantStartClosedThenOpenAtEndPos = true;
                yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false));
                yield return new WaitForEndOfFrame();
            }
        }

        /// <summary>
        /// Loop form of giveOneCardClosedAnimated; every card stays face down.
        /// </summary>
        public IEnumerator giveSetOfCardsClosedAnimate(int playerIdx, int numberToGive, Transform playersContainerRoot, Transform startingPositionTransform)
        {
            for (int i = 0; i < numberToGive; i++)
            {
                GivingCardsInfo giveCardInfo = new GivingCardsInfo();
                giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
                giveCardInfo.playersCardsContainer.cardTransformPosition = null;
                giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
                giveCardInfo.playersCardsContainer.cardIdx = -1;

                giveCardInfo.playerIdx = playerIdx;
                giveCardInfo.endingPos = Vector3.zero;
                giveCardInfo.StartingPos = startingPositionTransform;
                giveCardInfo.wantAnimRotation = true;
                giveCardInfo.wantClosed = true;
                giveCardInfo.wantHide = false;
                giveCardInfo.wantStartClosedThenOpenAtEndPos = false;
                yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false));
                yield return new WaitForEndOfFrame();
            }
        }

        /// <summary>
        /// Like giveSetOfCardsClosedAnimate but with the rotation flag off. Unlike
        /// giveOneCardClosedNotAnimated, it ignores giveAllOpenCards.
        /// </summary>
        public IEnumerator giveSetOfCardsClosedNotAnimate(int playerIdx, int numberToGive, Transform playersContainerRoot, Transform startingPositionTransform)
        {
            for (int i = 0; i < numberToGive; i++)
            {
                GivingCardsInfo giveCardInfo = new GivingCardsInfo();
                giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
                giveCardInfo.playersCardsContainer.cardTransformPosition = null;
                giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
                giveCardInfo.playersCardsContainer.cardIdx = -1;

                giveCardInfo.playerIdx = playerIdx;
                giveCardInfo.endingPos = Vector3.zero;
                giveCardInfo.StartingPos = startingPositionTransform;
                giveCardInfo.wantAnimRotation = false;
                giveCardInfo.wantClosed = true;
                giveCardInfo.wantHide = false;
                giveCardInfo.wantStartClosedThenOpenAtEndPos = false;
                yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false));
                yield return new WaitForEndOfFrame();
            }
        }

        /// <summary>
        /// Loop of open deals without rotation; each card takes startingPositionTransform's
        /// rotation.
        /// </summary>
        public IEnumerator giveSetOfCardsOpenNotAnimate(int playerIdx, int numberToGive, Transform playersContainerRoot, Transform startingPositionTransform)
        {
            for (int i = 0; i < numberToGive; i++)
            {
                GivingCardsInfo giveCardInfo = new GivingCardsInfo();
                giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
                giveCardInfo.playersCardsContainer.cardTransformPosition = null;
                giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
                giveCardInfo.playersCardsContainer.cardIdx = -1;

                giveCardInfo.playerIdx = playerIdx;
                giveCardInfo.endingPos = Vector3.zero;
                giveCardInfo.StartingPos = startingPositionTransform;
                giveCardInfo.wantAnimRotation = false;
                giveCardInfo.wantClosed = false;
                giveCardInfo.wantHide = false;
                giveCardInfo.wantStartClosedThenOpenAtEndPos = false;
                yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false));
                yield return new WaitForEndOfFrame();
            }
        }

        public IEnumerator giveSetOfCardsOpenAnimate(int playerIdx, int numberToGive, Transform playersContainerRoot, Transform startingPositionTransform)
        {
            for (int i = 0; i < numberToGive; i++)
            {
                GivingCardsInfo giveCardInfo = new GivingCardsInfo();
                giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
                giveCardInfo.playersCardsContainer.cardTransformPosition = null;
                giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
                giveCardInfo.playersCardsContainer.cardIdx = -1;

                giveCardInfo.playerIdx = playerIdx;
                giveCardInfo.endingPos = Vector3.zero;
                giveCardInfo.StartingPos = startingPositionTransform;
                giveCardInfo.wantAnimRotation = true;
                giveCardInfo.wantClosed = false;
                giveCardInfo.wantHide = false;
                giveCardInfo.wantStartClosedThenOpenAtEndPos = false;
                yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false));
                yield return new WaitForEndOfFrame();
            }
        }

        /// <summary>
        /// Unlike giveOneCarddHidden, this asks for open hidden cards, so each card is recorded as
        /// FaceUp with its renderer off.
        /// </summary>
        public IEnumerator giveSetOfCardsHidden(int playerIdx, int numberToGive, Transform playersContainerRoot, Transform startingPositionTransform)
        {
            for (int i = 0; i < numberToGive; i++)
            {
                GivingCardsInfo giveCardInfo = new GivingCardsInfo();
                giveCardInfo.playersCardsContainer = new PlayersCardsContainer();
                giveCardInfo.playersCardsContainer.cardTransformPosition = null;
                giveCardInfo.playersCardsContainer.palyerIdx = playerIdx;
                giveCardInfo.playersCardsContainer.cardIdx = -1;

                giveCardInfo.playerIdx = playerIdx;
                giveCardInfo.endingPos = Vector3.zero;
                giveCardInfo.StartingPos = startingPositionTransform;
                giveCardInfo.wantAnimRotation = false;
                giveCardInfo.wantClosed = false;
                giveCardInfo.wantHide = true;
                giveCardInfo.wantStartClosedThenOpenAtEndPos = false;
                yield return StartCoroutine(giveCardToPlayer(giveCardInfo, this, soundController, true, false));
                yield return new WaitForEndOfFrame();
            }
        }
        #endregion

        #region BBMethods Give card to table and player
        /// <summary>
        /// Each table wrapper starts from CardPositionDeckGivingCards; giveCardToTable falls back
        /// to the dealer container only when that field is null. An optional counter other than -1
        /// fixes the deck index that is read.
        /// </summary>
        public IEnumerator giveCardsToTableStartClosedThenOpenAnimate(int _cardsToGiveNumber, int givedCardCounter = -1)
        {
            yield return StartCoroutine(giveCardToTable(_cardsToGiveNumber, TableCardsGivingMode.StartClosedThenOpenAnimate, this.CardPositionDeckGivingCards, givedCardCounter));
        }

        public IEnumerator giveCardsToTableStartClosedThenOpenNotAnimate(int _cardsToGiveNumber, int givedCardCounter = -1)
        {
            yield return StartCoroutine(giveCardToTable(_cardsToGiveNumber, TableCardsGivingMode.StartClosedThenOpenNotAnimate, this.CardPositionDeckGivingCards, givedCardCounter));
        }

        public IEnumerator giveCardsToTableOpenNotAnimate(int _cardsToGiveNumber, int givedCardCounter = -1)
        {
            yield return StartCoroutine(giveCardToTable(_cardsToGiveNumber, TableCardsGivingMode.GiveOpenNotAnimate, this.CardPositionDeckGivingCards, givedCardCounter));
        }

        public IEnumerator giveCardsToTableOpenAnimate(int _cardsToGiveNumber, int givedCardCounter = -1)
        {
            yield return StartCoroutine(giveCardToTable(_cardsToGiveNumber, TableCardsGivingMode.GiveOpenAnimate, this.CardPositionDeckGivingCards, givedCardCounter));
        }

        public IEnumerator giveCardsToTableClosedNotAnimate(int _cardsToGiveNumber, int givedCardCounter = -1)
        {
            yield return StartCoroutine(giveCardToTable(_cardsToGiveNumber, TableCardsGivingMode.GiveClosedNotAnimate, this.CardPositionDeckGivingCards, givedCardCounter));
        }

        public IEnumerator giveCardsToTableClosedAnimate(int _cardsToGiveNumber, int givedCardCounter = -1)
        {
            yield return StartCoroutine(giveCardToTable(_cardsToGiveNumber, TableCardsGivingMode.GiveClosedAnimate, this.CardPositionDeckGivingCards, givedCardCounter));
        }

        public IEnumerator giveCardToTable(int cardsToGiveNumber, TableCardsGivingMode mode, Transform startingPositionTransform = null, int givedCardCounter = -1)
        {
            if (startingPositionTransform == null)
                startingPositionTransform = DealedRoot.Find("cardsDealerContainer");

            if (cardsToGiveNumber > tableCardsContainer.Count + cardsToGiveNumber)
            {
                Debug.LogError("GallaDex.CardsUtility->giveCardToTable Error the request exceeds table cards container : " + tableCardsContainer.Count + " Request : " + cardsToGiveNumber + " max cards on table : " + gamesTypeModeData.maxCardsOnTable);
                yield break;
            }

            // A request larger than the whole table is refused outright: 6 cards with
            // maxCardsOnTable 5 logs an error and deals nothing.
            if (cardsToGiveNumber > gamesTypeModeData.maxCardsOnTable)
            {
                Debug.LogError("GallaDex.CardsUtility->giveCardToTable Error the request exceeds max cards on table,  Request : " + cardsToGiveNumber + " max cards on table : " + gamesTypeModeData.maxCardsOnTable);
                yield break;
            }

            // With cards already down, each card goes one slot past the highest occupied slot,
            // recomputed per card because the previous deal added an entry. With 5 slots and slots
            // 0 to 2 in use, a request for 3 deals slots 3 and 4 and then stops.
            if (tableCardsContainer.Count > 0)
            {
                for (int i = 0; i < cardsToGiveNumber; i++)
                {
                    int lastPos = tableCardsContainer.Max(z => z.cardIdx);
                    lastPos += 1;
                    if (lastPos > gamesTypeModeData.maxCardsOnTable - 1)
                    {
                        yield break; //the request to give card exceeds the maximum alloved                 
                    }
                    yield return StartCoroutine(giveCardToTableExecute(lastPos, mode, startingPositionTransform, givedCardCounter));
                }
            }
            else
            {
                //first mano
                for (int i = 0; i < cardsToGiveNumber; i++)
                {
                    // On an empty table the cards fill slots 0 to n-1 in order.
                    yield return StartCoroutine(giveCardToTableExecute(i, mode, startingPositionTransform, givedCardCounter));
                }
            }
        }

        public IEnumerator giveCardToTableExecute(int cardPosIdx, TableCardsGivingMode mode, Transform startingPos, int givedCardCounter = -1)
        {
            // Only an empty GlobalDeck stops the deal at this point.
            if (GlobalDeck.Count <= 0) //if GlobalDeck is empty
                yield break;

            GameObject card = null;
            
            Debug.Log("giveCardToTableExecute ----------------------->>> : " + cardPosIdx);
            //destination position
            Transform toGoTrans = tableCardsTransformlist[cardPosIdx].cardContainer;

            switch (mode)
            {
                case TableCardsGivingMode.GiveClosedAnimate:
                case TableCardsGivingMode.GiveClosedNotAnimate:
                    // The parameter hides the field, so this.givedCardCounter is the shared cursor
                    // and givedCardCounter is the argument. The cursor is read unless an explicit
                    // index was passed, and giveCardToTable passes the same explicit index for
                    // every card of one request.
                    if (givedCardCounter == -1)
                        card = instantiateCard(GlobalDeck[this.givedCardCounter], startingPos, true, false);
                    else
                        card = instantiateCard(GlobalDeck[givedCardCounter], startingPos, true, false);
                    break;
                case TableCardsGivingMode.GiveOpenAnimate:
                case TableCardsGivingMode.GiveOpenNotAnimate:
                    if (givedCardCounter == -1)
                        card = instantiateCard(GlobalDeck[this.givedCardCounter], startingPos, false, false);
                    else
                        card = instantiateCard(GlobalDeck[givedCardCounter], startingPos, false, false);
                    break;
                // The StartClosedThen modes are created face down like the closed modes; they
                // differ later by calling openCard once the card is at its slot.
                case TableCardsGivingMode.StartClosedThenOpenAnimate:
                case TableCardsGivingMode.StartClosedThenOpenNotAnimate:
                    if (givedCardCounter == -1)
                        card = instantiateCard(GlobalDeck[this.givedCardCounter], startingPos, true, false);
                    else
                        card = instantiateCard(GlobalDeck[givedCardCounter], startingPos, true, false);
                    break;
            }

            // Copies the scale of the starting point, so the card matches the deck pile's size.
            card.transform.localScale = startingPos.localScale;
            soundController.playClip(soundController.moveCard, true, false, BBSoundController.CustomAudioNames.Bang);

            //1 move card from source to dest
            switch (mode)
            {
                case TableCardsGivingMode.StartClosedThenOpenAnimate:
                    // The moves are awaited, so the opening flip starts only after the card
                    // reaches its slot. The speed comes from gamesTypeModeData.cardsMoveSpeed.
                    yield return StartCoroutine(MoveObject.use.TranslationWorld(card.transform, card.transform.position, toGoTrans.position, gamesTypeModeData.cardsMoveSpeed, MoveObject.MoveType.Time));
                    //2 rotate card along z dim of 180 turn up the card
                    yield return StartCoroutine(MoveObject.use.Rotation(card.transform, new Vector3(0, 0, 180), 0.1f));
                    yield return StartCoroutine(MoveObject.use.Rotation(card.transform, new Vector3(0, 0, 180), 0.1f));
                    yield return StartCoroutine(openCard(card));
                    break;
                case TableCardsGivingMode.StartClosedThenOpenNotAnimate:
                    yield return StartCoroutine(MoveObject.use.TranslationWorld(card.transform, card.transform.position, toGoTrans.position, gamesTypeModeData.cardsMoveSpeed, MoveObject.MoveType.Time));
                    //2 turn up the card
                    yield return StartCoroutine(openCard(card));
                    break;
                case TableCardsGivingMode.GiveOpenAnimate:
                case TableCardsGivingMode.GiveClosedAnimate:
                    yield return StartCoroutine(MoveObject.use.TranslationWorld(card.transform, card.transform.position, toGoTrans.position, gamesTypeModeData.cardsMoveSpeed, MoveObject.MoveType.Time));
                    //rotate to another angle
                    yield return StartCoroutine(MoveObject.use.Rotation(card.transform, new Vector3(0, 0, 180), 0.1f));
                    yield return StartCoroutine(MoveObject.use.Rotation(card.transform, new Vector3(0, 0, 180), 0.1f));
                    break;
                case TableCardsGivingMode.GiveOpenNotAnimate:
                case TableCardsGivingMode.GiveClosedNotAnimate:
                    yield return StartCoroutine(MoveObject.use.TranslationWorld(card.transform, card.transform.position, toGoTrans.position, gamesTypeModeData.cardsMoveSpeed, MoveObject.MoveType.Time));

                    break;
            }

            // In every mode, the card is placed exactly on the slot position after the move.
            card.transform.position = toGoTrans.position;

            //add a new game info tableCard
            TableCardsContainer newTableCardInfo = new TableCardsContainer();
            // The recorded entry keeps the slot index, the slot transform, the slot title and the
            // card's suit/rank value, which cleanup and the rank totals look up later.
            newTableCardInfo.cardIdx = cardPosIdx;
            newTableCardInfo.cardTransformPosition = tableCardsTransformlist[cardPosIdx].cardContainer;
            newTableCardInfo.theCard = card;
            newTableCardInfo.cardNameCode = tableCardsTransformlist[cardPosIdx].cardNameCode;        
            newTableCardInfo.cardValue = card.GetComponent<BBcard>().cardValue;
            tableCardsContainer.Add(newTableCardInfo);

            // Every table card ends at the fixed orientation (-45, 180, 0). This replaces whatever
            // rotation the mode produced, including openCard's (0, 180, 0).
            card.transform.eulerAngles = new Vector3(-45, 180, 0);

            // The payload is a #-separated list of key=value pairs. currentCardOnDeck reports the
            // parameter, which is -1 when the shared cursor was used.
            if (EventManager.instance != null)
                EventManager.triggerEvent("GotGiveCardToTable", "name=" + card.name + "#CardPosIdx=" + cardPosIdx + "#cardNameCode=" + newTableCardInfo.cardNameCode + "#suit=" + card.GetComponent<BBcard>().cardValue.x + "#rank=" + card.GetComponent<BBcard>().cardValue.y + "#color=" + card.GetComponent<BBcard>().cardColor + "#face=" + card.GetComponent<BBcard>().cardFaceMode + "#GameObjectFrom=" + this.gameObject.name + "#Script=BBCardsContainer#Function=giveCardToTableExecute#currentCardOnDeck=" + givedCardCounter +  "#totalDeckCards=" + GlobalDeck.Count);
        }
        #endregion

        #region BBMethods give cards to players
        public IEnumerator giveCardToPlayer(GivingCardsInfo infoData, BBCardsContainer cardsContainer, BBSoundController soundController, bool automatedGiveCard = true, bool cardOnFront = false, int cardToGiveCounterIdx = -1, Transform toGoTransform = null, DoublePhaseGiveCardStructure doublePhaseGiveCardStructure = null)
        {
            Debug.Log((toGoTransform == null) + " : " + cardsContainer.GlobalDeck.Count + ") giveCardToPlayer : " + infoData.playerIdx + " : " + automatedGiveCard + " : " + (cardsContainer == null) + " cardToGiveCounterIdx : " + cardToGiveCounterIdx);
            // Stops early only for an empty GlobalDeck. The passed container supplies the deck,
            // but the card is recorded in this component's playersCardsContainer; every caller in
            // this class passes this.
            if (cardsContainer.GlobalDeck.Count < 1)
                yield break;

            Transform toGoTrans = null;
            // Destination precedence: the double-phase first position, then an explicit
            // toGoTransform, then, when automatedGiveCard is true, the player's next free hand
            // slot.
            if (doublePhaseGiveCardStructure != null)
            {
                toGoTrans = doublePhaseGiveCardStructure.firstPositionToGo;
            }
            else
            {
                if (toGoTransform != null)
                {
                    toGoTrans = toGoTransform;
                }
                else
                {
                    if (automatedGiveCard)
                    {
                        // The next slot is one past the highest in use, or 0 for an empty hand. If
                        // no slot transform exists there, for example when the hand is full, the
                        // deal ends before any card is drawn.
                        int cardToMovePos = getCardToMovePosition(infoData.playerIdx);
                        if (cardToMovePos != -1)
                            cardToMovePos += 1;
                        else
                            cardToMovePos = 0;
                        infoData.playersCardsContainer.cardIdx = cardToMovePos;
                        if (cardOnFront)
                            toGoTrans = getCardPosTransformByIdx(infoData.playerIdx, cardToMovePos, true);
                        else
                            toGoTrans = getCardPosTransformByIdx(infoData.playerIdx, cardToMovePos);
                        if (toGoTrans == null)
                            yield break;
                    }
                }
            }

            // Nothing is dealt once every card of the deck has been given.
            if (cardToGiveCounterIdx == -1 && cardsContainer.givedCardCounter >= cardsContainer.GlobalDeck.Count)
                yield break;

            GameObject card = null;
            // Start-closed requests always create the card face down and visible, ignoring
            // wantClosed and wantHide; openCard flips it after the move.
            if (infoData.wantStartClosedThenOpenAtEndPos)
            {
                if (cardToGiveCounterIdx == -1)
                    card = cardsContainer.instantiateCard(cardsContainer.GlobalDeck[cardsContainer.givedCardCounter], infoData.StartingPos, true, false);
                else
                    card = cardsContainer.instantiateCard(cardsContainer.GlobalDeck[cardToGiveCounterIdx], infoData.StartingPos, true, false);
            }
            else
            {
                if (cardToGiveCounterIdx == -1)
                    card = cardsContainer.instantiateCard(cardsContainer.GlobalDeck[cardsContainer.givedCardCounter], infoData.StartingPos, infoData.wantClosed , infoData.wantHide);
                else
                    card = cardsContainer.instantiateCard(cardsContainer.GlobalDeck[cardToGiveCounterIdx], infoData.StartingPos, infoData.wantClosed, infoData.wantHide);
            }

            // The scale starts as the starting point's; only the front-slot path or the
            // double-phase path changes it later.
            card.transform.localScale = infoData.StartingPos.localScale;

            soundController.playClip(soundController.moveCard, true, false, BBSoundController.CustomAudioNames.Bang);

            //1 move card from source to dest        
            if (automatedGiveCard)
                yield return StartCoroutine(MoveObject.use.TranslationWorld(card.transform, card.transform.position, toGoTrans.position, gamesTypeModeData.cardsMoveSpeed, MoveObject.MoveType.Time));
            else
                yield return StartCoroutine(MoveObject.use.TranslationWorld(card.transform, card.transform.position, infoData.endingPos, gamesTypeModeData.cardsMoveSpeed, MoveObject.MoveType.Time));

            // Without a double-phase structure, the card is opened if requested and placed on its
            // slot. With one, it waits secondsBetweenMove, travels to the second position and,
            // only if wantAnimRotation is set, takes that position's angle and scale.
            if (doublePhaseGiveCardStructure == null)
            {
                if (infoData.wantStartClosedThenOpenAtEndPos)
                {
                    //2 turn up the card
                    yield return StartCoroutine(openCard(card));
                }

                card.transform.position = toGoTrans.position;
            }
            else
            {
                //wait between the two moves
                yield return new WaitForSeconds(doublePhaseGiveCardStructure.secondsBetweenMove);
                //then move to second position
                yield return StartCoroutine(MoveObject.use.TranslationWorld(card.transform, card.transform.position, doublePhaseGiveCardStructure.secondPositionToGo.position, gamesTypeModeData.cardsMoveSpeed, MoveObject.MoveType.Time));
                if (infoData.wantAnimRotation)
                {
                    yield return StartCoroutine(MoveObject.use.Rotation(card.transform, new Vector3(0, 0, 180), 0.02f));
                    card.transform.eulerAngles = doublePhaseGiveCardStructure.secondPosAngle;
                    card.transform.localScale = doublePhaseGiveCardStructure.secondPositionToGo.localScale;
                }
            }

            //add a new game info playerCard
            infoData.playersCardsContainer.theCard = card;
            // For double-phase deals the recorded transform is the first position, although the
            // card ends at the second.
            infoData.playersCardsContainer.cardTransformPosition = toGoTrans;
            infoData.playersCardsContainer.cardsValue = card.GetComponent<BBcard>().cardValue;

            playersCardsContainer.Add(infoData.playersCardsContainer);

            // The local player's front slots also impose their rotation and scale on the card
            // after it is recorded.
            if (cardOnFront)
            {
                card.transform.rotation = toGoTrans.rotation;
                Debug.Log("---------------------scale : " + toGoTrans.localScale + " : " + toGoTrans.name);
                card.transform.localScale = toGoTrans.localScale;
            }


            // Here currentCardOnDeck is the shared cursor, which has already moved past this card.
            if (EventManager.instance != null)
                EventManager.triggerEvent("GotGiveCardToPlayer", "name=" + card.name + "#player="+ infoData.playerIdx +"#suit=" + card.GetComponent<BBcard>().cardValue.x + "#rank=" + card.GetComponent<BBcard>().cardValue.y + "#color=" + card.GetComponent<BBcard>().cardColor + "#face=" + card.GetComponent<BBcard>().cardFaceMode + "#GameObjectFrom=" + this.gameObject.name + "#Script=BBCardsContainer#Function=giveCardToPlayer#currentCardOnDeck=" + givedCardCounter + "#totalDeckCards=" + GlobalDeck.Count);
        }
        #endregion

        #region BBMethods

        /// <summary>
        /// takes the next card of the deck, moves it to the discard position and destroys it
        /// </summary>
        /// <returns></returns>
        public IEnumerator discardCard()
        {
            //instance the card to discard
            GameObject card = instantiateCard(GlobalDeck[givedCardCounter], CardPositionDeckGivingCards, true, false);

            //1 move card from source to dest
            yield return StartCoroutine(MoveObject.use.TranslationWorld(card.transform, card.transform.position, discardCardTransform.position, gamesTypeModeData.cardsMoveSpeed, MoveObject.MoveType.Time));
            // Drawing through instantiateCard advances the cursor, so the discarded value is used
            // up. The card is created face down, moved to discardCardTransform and destroyed one
            // frame later.
            card.transform.position = discardCardTransform.position;
            yield return new WaitForEndOfFrame();

            Destroy(card);
            soundController.playClip(soundController.Disappeared, true, false, BBSoundController.CustomAudioNames.Bang);
        }

        /// <summary>
        /// Opens the given card by rotating the local axis in the y dimension. When the y dim is up to 180 degree stops animation and sets cardFace mode to face up.
        /// </summary>
        /// <param name = “newCard”></param>
        /// <returns></returns>
        public IEnumerator openCard(GameObject newCard)
        {
            do
            {
                // Turns 25° per step about the local y axis until the y Euler angle reaches 180 or
                // more; from 0 that takes 8 steps (25, 50, …, 175, 200). The angles are then set
                // to (0, 180, 0), dropping any x or z tilt. The do-while turns at least once.
                newCard.transform.Rotate(new Vector3(0, 1, 0) * 25);
                // The wait is shorter than a frame, so in practice one step runs per frame.
                yield return new WaitForSeconds(0.001f);
            }
            while (newCard.transform.eulerAngles.y < 180f);
            newCard.transform.eulerAngles = new Vector3(0f, 180, 0f);

            // The face mode becomes FaceUp only after the rotation has finished.
            newCard.GetComponent<BBcard>().cardFaceMode = BBcard.CardFaceMode.FaceUp;
        }

        /// <summary>
        /// show dealer cards total;
        /// </summary>
        public void showDealerCardsRankOnTable()
        {
            // Shows the table rank total over all cards, with aces counted as 1. Unlike the string
            // overload, it ignores isMultiplayerRound.
            TableCardsContainerRoot.Find("TextCardsValuesOnDealerCards").GetComponent<Text>().text = getTableCardsRankTotalValue().ToString();
        }

        public void showDealerCardsRankOnTable(string value)
        {
            if (!isMultiplayerRound)
            {
                TableCardsContainerRoot.Find("TextCardsValuesOnDealerCards").GetComponent<Text>().text = value.ToString();
            }
        }

        public void showPlayerCardsRankOnTable(int playerIdx, string value)
        {
            if (!isMultiplayerRound)
            {
                // The text object Player_i/Cards/TextCardsRankValue must exist under
                // PlayersContainerRoot.
                PlayersContainerRoot.Find("Player_" + playerIdx.ToString() + "/Cards/TextCardsRankValue").GetComponent<Text>().text = value.ToString();
            }
        }

        /// <summary>
        /// return total value of selected player cards
        /// </summary>
        /// <param name="playerIdx"></param>
        /// <param name="wantSingleSuite"></param>
        public int getPlayerCardsRankTotalValue(int playerIdx, bool wantSingleSuite = false, CardsSuits suit = CardsSuits.Clubs)
        {
            // Sums cardValue.y, so an ace adds 1 and a king 13, and an ace plus a king totals 14;
            // cardValueAce is not used. With wantSingleSuite, only cards whose suit id equals
            // getCardSuitIdByCardsSuit(suit) count, so Hearts compares against 1. A null or empty
            // list gives 0.
            if (playersCardsContainer == null)
                return 0;
            if (playersCardsContainer.Count < 1)
                return 0;

            int totalValue = 0;
            if (wantSingleSuite)
            {
                float suitId = getCardSuitIdByCardsSuit(suit);
                totalValue = (int)playersCardsContainer.Where(item => item.palyerIdx == playerIdx && item.theCard.GetComponent<BBcard>().cardValue.x == suitId).Sum(item => item.theCard.GetComponent<BBcard>().cardValue.y);
            }
            else
            {
                totalValue = (int)playersCardsContainer.Where(item => item.palyerIdx == playerIdx).Sum(item => item.theCard.GetComponent<BBcard>().cardValue.y);
            }

            return totalValue;
        }

        /// <summary>
        /// return total value of selected tablecards
        /// </summary>
        /// <param name="cardsPosIdx"></param>
        /// <param name="wantSingleSuite"></param>
        public int getTableCardsRankTotalValue(int cardsPosIdx = -1, bool wantSingleSuite = false, CardsSuits suit = CardsSuits.Clubs)
        {

            if (tableCardsContainer == null)
                return 0;
            if (tableCardsContainer.Count < 1)
                return 0;

            int totalValue = 0;
            // A cardsPosIdx of -1 sums all table cards, optionally for one suit. Any other value
            // returns the rank of that single slot, or 0 if the slot is empty, and ignores
            // wantSingleSuite.
            if (cardsPosIdx == -1)
            {
                if (wantSingleSuite)
                {
                    float suitId = getCardSuitIdByCardsSuit(suit);
                    totalValue = (int)tableCardsContainer.Where(item => item.theCard.GetComponent<BBcard>().cardValue.x == suitId).Sum(item => item.theCard.GetComponent<BBcard>().cardValue.y);
                }
                else
                {
                    totalValue = (int)tableCardsContainer.Sum(item => item.theCard.GetComponent<BBcard>().cardValue.y);
                }
            }
            else
            {
                TableCardsContainer result = tableCardsContainer.Find(item => item.cardIdx == cardsPosIdx);
                if (result != null)
                {
                    totalValue = (int)result.theCard.GetComponent<BBcard>().cardValue.y;

                }
            }

            return totalValue;
        }
        #endregion

        #region CLASSES

        /// <summary>
        /// Plain holder of a card value; it is a separate type from the BBcard component that card
        /// objects carry.
        /// </summary>
        public class BBCard
        {
            public Vector2 cardValue;
        }

        /// <summary>
        /// Serializable test script for one player in useFakeSimulatedCards mode. onHandCards are
        /// read in (rank, suit) order starting at toGiveIdx, and cards receives each created BBcard
        /// at the matching index, so it must be at least as long as the number of cards dealt.
        /// </summary>
        [System.Serializable]
        public class FakeCardsToGive
        {
            public int toPlayerIdx;
            public Vector2[] onHandCards;
            public BBcard[] cards;
            public int toGiveIdx;
            public bool discardTurn;
            public bool discardRiver;
            public int idxToDiscard_1=-1;
            public int idxToDiscard_2 = -1;
        }

        /// <summary>
        /// Chosen by the table wrappers. Each Animate/NotAnimate pair creates the card the same way
        /// and differs only in the rotation or opening steps of giveCardToTableExecute.
        /// </summary>
        public enum TableCardsGivingMode { StartClosedThenOpenAnimate, StartClosedThenOpenNotAnimate, GiveOpenAnimate, GiveOpenNotAnimate, GiveClosedAnimate, GiveClosedNotAnimate }

        /// <summary>
        /// Two-stop route for giveCardToPlayer: the card goes to firstPositionToGo, waits
        /// secondsBetweenMove seconds, then moves to secondPositionToGo and may take secondPosAngle
        /// and that transform's scale.
        /// </summary>
        public class DoublePhaseGiveCardStructure
        {
            public Transform startingPosition;
            public Transform firstPositionToGo;
            public Vector3 firstPosAngle;
            public float secondsBetweenMove;
            public Transform secondPositionToGo;
            public Vector3 secondPosAngle;
        }

        /// <summary>
        /// Front hand slots for the local player; getCardPosTransformByIdx indexes cards by hand
        /// slot.
        /// </summary>
        [System.Serializable]
        public class LocalPlayerUIData
        {
            public Transform localCardsRoot;
            public Transform[] cards;
        }

        [System.Serializable]
        public class TableCardsTransformlist
        {
            public int cardPos; //start from 0
            public Transform cardContainer;
            public string cardNameCode = "none";
        }

        /// <summary>
        /// contains also card references
        /// </summary>
        [System.Serializable]
        public class TableCardsContainer
        {
            /// <summary>
            /// this is a reference
            /// </summary>
            public Transform cardTransformPosition;
            /// <summary>
            /// Table slot index this card occupies, matching the TableCardsTransformlist entry it
            /// was dealt to.
            /// </summary>
            public int cardIdx;
            public GameObject theCard;
            public string cardNameCode = "";
            /// <summary>
            /// Copied from the card when it is dealt; the rank totals read the BBcard on theCard
            /// instead.
            /// </summary>
            public Vector2 cardValue = Vector2.zero;
        }

        [System.Serializable]
        public class PlayersCardsTransformlist
        {
            public int playerIdx;
            public int cardPos; //start from 0
            public Transform cardContainer;
        }

        /// <summary>
        /// contains card data
        /// </summary>
        public class GivingCardsInfo
        {
            public bool wantClosed = true; //the card start closed
            public bool wantStartClosedThenOpenAtEndPos = true; //start position card instantiated faceDown  after mvoe ends showing faceUp
            /// <summary>
            /// Target position used only when automatedGiveCard is false.
            /// </summary>
            public Vector3 endingPos = Vector3.zero;
            public Transform StartingPos;
            public int playerIdx;
            /// <summary>
            /// Entry added to playersCardsContainer once the card is dealt. giveCardToPlayer fills
            /// in its card, transform and value, and also cardIdx when it picks the slot
            /// automatically.
            /// </summary>
            public PlayersCardsContainer playersCardsContainer = new PlayersCardsContainer();
            public bool wantHide;
            public bool wantAnimRotation;
        }

        /// <summary>
        /// contains card data
        /// </summary>
        [System.Serializable]
        public class PlayersCardsContainer
        {
            public int palyerIdx;

            /// <summary>
            /// this is a reference
            /// </summary>
            public Transform cardTransformPosition;
            /// <summary>
            /// Hand slot number, or -1 when the card went to an explicit destination instead of an
            /// automatic slot.
            /// </summary>
            public int cardIdx;
            public GameObject theCard;
            /// <summary>
            /// The card's (suit, rank) at the time it was dealt.
            /// </summary>
            public Vector2 cardsValue = Vector2.zero;
        }
        #endregion
    }
}
