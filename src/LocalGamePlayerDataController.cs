using System.Collections.Generic;
using GallaDex.CardsUtility;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only serializable data lives here, with no methods: a list of per-seat records plus one shared
/// block of human-only controls. Other components read and write these public fields directly.
/// </summary>
public class LocalGamePlayerDataController : MonoBehaviour
{
    /// <summary>
    /// The members get the integer values 0 to 3 in the order listed, so a cast or a saved int
    /// depends on this order and reordering changes its meaning.
    /// </summary>
    public enum PlayerStateOnTable { InGame, Fold, OutForCoins, OutForCoinsEndingHand, }
    /// <summary>
    /// None is 0, so an uninitialised field of this type reads as None.
    /// </summary>
    public enum PlayerBlindState { None, OpeningBlind, SmallBlind, BigBlind }

    public int potFrozenOnOutOfCoinsAllInProgressive;

    /// <summary>
    /// Marking the nested class serializable lets Unity save and show each entry of the public list
    /// of these records in the Inspector.
    /// </summary>
    [System.Serializable]
	public class AllPlayersPlayerData
	{
		/// <summary>
		/// Starts at -1, which no zero-based index can equal, so an unset position cannot be
		/// mistaken for seat 0.
		/// </summary>
		public int _posOnTable = -1;
		public string _name = "Guest";
		/// <summary>
		/// The field stays serialized because it is public, but the Inspector does not show it.
		/// </summary>
		[HideInInspector]
		public string _avatar = "";
        public string _country = "IT";
		public string _platform = "NA";

        public Transform playerRoot;

        //Player
        public List<BBcard> playerCards = new List<BBcard>();

        /// <summary>
        /// This is a separate list from playerCards, so a record holds its own cards and the
        /// community cards it uses apart.
        /// </summary>
        public List<BBcard> usedComunityCards = new List<BBcard>();

        /// <summary>
        /// Both flags start true, so a new record may use the turn and river until something clears
        /// them.
        /// </summary>
        public bool canUseTurn = true;
        public bool canUseRiver = true;

        //if it's human or ai
        public bool isHuman = false;

        /*cards result */
        public CardsCheckingController.CardsCheckResult cardsCheckResult = new CardsCheckingController.CardsCheckResult();
        public BBcard kicker_2;
        public BBcard kicker_3;
        public BBcard kicker_4;
        public BBcard kicker_5;
        public BBcard communityCardNotInWinnerCards_1;
        public BBcard communityCardNotInWinnerCards_2;
        public BBcard communityCardNotInWinnerCards_3;
        public BBcard communityCardNotInWinnerCards_4;
        public BBcard communityCardNotInWinnerCards_5;

        /*coins Betting*/
        public float coinsAtStart;
        public float coinsCurrent;
        public float coinsCurrentBettedGlobal;
        public float coinsCurrentBettedLastPhase;

        //update localy
        public Text TextCoinsCurrentBettedGlobal;
        public Text TextCoinsCurrentBettedLastPhase;
        public Text TextCoinsCurrentCurrentToStayValue;

        /*coin bet debug values*/
        public Text TextCoinsLastBetDebug;
        public Text TextRaiseCounterDebug;
        public Text TextBotType;

        public LocalBotsAIHelper.PLAYINGSTYLE playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;

        /*Player graphic ref*/
        //Cards
        public Image ImageNoRiverAndTurn_Turn;
        public Image ImageNoRiverAndTurn_River;
        //all cards result graphic
        public Transform ImageCardsValue;
        //results
        public Transform ShowDownPanel;
        public Transform RankingIncrease;
        //image of result on glass table
        public Image ImageValOnTable;

        public Image ImagePlayerAvatarDefault;
        public Image ImagePlayerAvatarInverted;

        public Image ImageGlassState;
        public Image ImageDealer;
        public Image ImageCoinToBlink;

        public Text TextLastAction;

        public Slider SliderCountDown;

        public Text TextPlayerName;
        public Text TextCurrentCoins;

        /// <summary>
        /// This has no initializer, so it starts as None.
        /// </summary>
        public PlayerBlindState playerBlindState;

        /// <summary>
        /// This has no initializer, so it starts as InGame, the first member.
        /// </summary>
        public PlayerStateOnTable playerStateOnTable;

        //seteed by each bet button
        public bool isTheLastPlayerOnRound = false;
        public bool isTheFirstPlayerOnRound = false;
        public bool hasPlayerDiscartedCards;
        public LocalBotsAIHelper.BetResponseValues currentPlayerBetTypeChoice;

        /// <summary>
        /// Starts at 0 for each new record.
        /// </summary>
        public int currentRaiseOnHandRound = 0;

        public int generalRaiseCounter_Hole;
        public int generalRaiseCounter_Launch;
        public int generalRaiseCounter_Boat;
        public int generalRaiseCounter_Turn;
        public int generalRaiseCounter_River;

        public GameObject ImagePlayerLastBet;

        public bool alradyShowedPrizePanel;

		//building our cards response
		public CardsCheckingController.CardsCheckResult cardsCheckResultCardsOnHand = new CardsCheckingController.CardsCheckResult();
    }

    //all the data to store even in the loop
    public List<AllPlayersPlayerData> allPlayersPlayerDataList;

    /// <summary>
    /// Serializable so the single instance below appears in the Inspector.
    /// </summary>
    [System.Serializable]
    public class HumanPlayersExtraData
	{
		//discard buttons
		public List<bool> discartedButtonList = new List<bool>() { false, false, false, false, false };
		public Button [] discardButtonList;
		public Button [] discardRetriveButtonList;
		/// <summary>
		/// Both arrays are fixed at two entries, so valid indexes are 0 and 1; a third index throws
		/// IndexOutOfRangeException.
		/// </summary>
		public GameObject [] discartedCards = new GameObject[2];
		public int[] discartedCardsIndex = new int[2];

		/*Human Extra data*/
		public Text TextToBetValue;
		public Text TextToRaiseValue;
    }
    /// <summary>
    /// There is one instance for the whole component, not one for each entry in the player list.
    /// </summary>
    public HumanPlayersExtraData humanPlayersExtraData;
}
