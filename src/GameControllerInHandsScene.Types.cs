/*
 * Holds the data groups used by the in-hands game scene controller, written as nested types of the
 * partial class so that its scene references are grouped by feature: bounty prizes, transitions,
 * speed-up, music, screen-ratio positions, betting buttons, hand texts and other UI. Every group
 * except one is a [Serializable] class of public fields that Unity fills from the scene.
 * RoundSavedDataContainer is a static class instead, so its round state is shared by every
 * instance and outlives any scene object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GallaDex.CardsUtility;
using UnityEngine.SceneManagement;

public partial class GameControllerInHandsScene : MonoBehaviour {

    #region BountyHunterPrizeData

    // Bounty Hunter Data START
    [Serializable]
	public class BountyHunterPrizeData
    {
		/// <summary>
		/// Holds scene references and running values for the bounty feature. Every field is public
		/// and serialized, so any value set in the inspector becomes the starting value.
		/// </summary>
		public GameObject MainCanvas;
		public GameObject CanvasGotSuperBonus;
		public GameObject CanvasOneMilionPrize;
		public List<Sprite> medalsToHandType;
		public Text TextBotName;
		public Text TextBotNameOnPoster;
		public Text TextBotPrize;
		public Text TextTitle;
		public Text TextTitleMessage;
		public AudioClip soundOnGetBounty;
		public GameObject animationsCoins;
		public Image botImage;
		public Image botImage_1;
		public Image botImage_2;
        /// <summary>
        /// These two lists have initializers, so they are non-null even when the object is built in
        /// code rather than by the serializer. The other lists in this class have no initializer.
        /// </summary>
        public List<int> listOfPlayersGoneOut = new List<int>();
        public List<int> listOfPlayersGoneOutPosOnTable = new List<int>();
		public int currentBotPosOnTable;
		public int currentBotIdxOnScriptable;
		public float currentPrizeValue;
		public float cumulatePrizeValue;
		public bool simulateSetBotOut;
		public List<int> forceWinnerIdx;
		public List<int> idxToPutOut;
		public List<float> coinsToGive;
		public bool gotSuperBonus;
		public Text TextPlayerWinnerName;
		public Text TextPlayerSecondName;
		public Image ImageUnLockOutLow;
		public Image ImageUnLockLegend;
		public bool simulateGiveTotalCoinsToPlayer;
    }

    // Bounty Hunter Data END
    #endregion

    // Transition data START

    [Serializable]
	public class TransitionData
    {
		public Image environmentImage;
		public Sprite handImage;
		public GameObject[] toEnableList;
    }

    // Transition data END

    // static Data Container START

    public static class RoundSavedDataContainer {

		public static int maxDailyChallengeHands = 10;

		public static TennesseHandHelper.GameHandType dailyHandType = TennesseHandHelper.GameHandType._222;

		/// <summary>
		/// playersCoins and playerStateOnTable both have length 5, so valid seat indexes run from 0
		/// to 4. currentDealer and currentLastPlayer both start at 4, the last of those indexes.
		/// </summary>
		public static float[] playersCoins = new float[5];
		public static int currentDealer = 4;

		public static int currentRound = 1;

		public static int openingBlind = 0;
		public static int smallBlind = 1;
		public static int bigBlind = 2;

		public static float playersCoinsAtStart = 5000f;

		public static int currentLastPlayer = 4;

		public static float lastCoinsForWinner = 0;

		public static float BotsThinkingSeconds = 4;
		public static float SecsBetweenSelection = 4;

		public static LocalGamePlayerDataController.PlayerStateOnTable[] playerStateOnTable = new LocalGamePlayerDataController.PlayerStateOnTable[5];
	}    


	// static Data Container END

	// speed up hand data START
	[Serializable]
	public class SpeedUpHandData
   {

		// SPEED UP Hands START
		public enum SpeedUpMode  {Disabled, CountDown, Thinking};
		public SpeedUpMode speedUpMode;
		public bool isSpeedUpHand;
		public bool isSpeedUpCountDown;
		public Button speedUpButton;
		public ImageAnimation buttonAnim;

		/// <summary>
		/// These fields are hidden from the inspector, so they are only set at runtime. They share
		/// their names with the static timing values in RoundSavedDataContainer but are separate
		/// storage, and nothing here keeps the two sets in step.
		/// </summary>
		[HideInInspector]
		public float BotsThinkingSeconds;
		[HideInInspector]
		public float SecsBetweenSelection;

		public float speedUpHandValue = 0.5f;
		public bool isSuperSpeedUp;
		// SPEED UP Hands END
	}

	// speed up hand data END

	#region Music Data

	[Serializable]
	public class MusicData
   {
		// Music associated elements START
		public Sprite imageOn;
		public Sprite imageOff;
		public AudioClip music_1;
		public Button buttonMusic;

		/// <summary>
		/// A new instance starts with music on.
		/// </summary>
		public bool musicIsOn = true;
		// Music associated elements END
	}

	#endregion

	#region UIPositionsOnScreen Data

	[Serializable]
	public class UIPositionsOnScreen
   {
		// UI positions on SCREEN vary when devices have diefferent screen size ratios START
		public Transform playerRoot;
		/// <summary>
		/// The large-wide and small-wide variants store the player root target as a plain Vector3,
		/// but the dealer and blind markers as Transforms, so marker positions come from scene
		/// objects. The iPhone 4 set has only the marker Transforms.
		/// </summary>
		public Vector3 playerUIPositionOnLargeWide;

		public Transform playerUIPosition_DealerImgOnLargeWide;
		public Transform playerUIPosition_BlindImgOnLargeWide;

		public Vector3 playerUIPositionOnSmallWide;
		public Transform playerUIPosition_DealerImgOnSmallWide;
		public Transform playerUIPosition_BlindImgOnSmallWide;

		public Transform playerUIPosition_DealerImgOnIPhone4;
		public Transform playerUIPosition_BlindImgOnIPhone4;

		public bool useItToMove;
		// UI positions on SCREEN vary when devices have diefferent screen size ratios END
	}

	#endregion

	#region BettingPanelsData

	[Serializable]
	public class BettingPanelsData
    {
		// Different betting panels START
		public Transform ButtonPopUpMakeNormalBetBET;
		public Transform ButtonPopUpMakeNormalBetFOLD;
		public Transform ButtonPopUpMakeNormalBetRAISE_100;
		public Transform ButtonPopUpMakeNormalBetRAISE_80;
		public Transform ButtonPopUpMakeNormalBetRAISE_60;
		public Transform ButtonPopUpMakeNormalBetRAISE_40;
		public Transform ButtonPopUpMakeNormalBetRAISE_20;
		public Transform ButtonPopUpMakeNormalBetSEE;
		public Text TextRaiseValue;
		public Text TextBetValue;

		// Different betting panels END
	}

	/// <summary>
	/// Has one value for each Transform field of BettingPanelsData, with the same names in the same
	/// order, plus NONE. A new betting button needs an entry in both places.
	/// </summary>
	public enum LastHumanBetType {ButtonPopUpMakeNormalBetBET, ButtonPopUpMakeNormalBetFOLD, ButtonPopUpMakeNormalBetRAISE_100, ButtonPopUpMakeNormalBetRAISE_80, ButtonPopUpMakeNormalBetRAISE_60, ButtonPopUpMakeNormalBetRAISE_40, ButtonPopUpMakeNormalBetRAISE_20, ButtonPopUpMakeNormalBetSEE, NONE};

	#endregion

	#region AllGameHandTextComponent

	[Serializable]
	public class AllGameHandTextComponent
   {
		// all Hand Text Components START
		public enum ToSetComponent {GameType, HandDifficulty, CurrentPhase, LastBet, OnTablePotBets, OnTableToStayValue};

		/// <summary>
		/// toSetComponent and valueToset are a pair filled by the constructor. The enum picks which
		/// of the six Text fields below the string is meant for, one enum value per field in
		/// declaration order.
		/// </summary>
		[HideInInspector]
		public ToSetComponent toSetComponent;

		[HideInInspector]
		public string valueToset;

		public Text TextGameType;
		public Text TextHandDifficulty;
		public Text TextCurrentPhase;
		public Text TextLastBet;
		public Text TextOnTablePotBets;
		public Text TextOnTableToStayValue;
		// all Hand Text Components END

		public GameObject TextLaunchOnComunity;
		public GameObject TextTurnOnComunity;
		public GameObject TextRiverOnComunity;

		/// <summary>
		/// Builds a carrier for one pending text update; for example, (CurrentPhase, "Turn")
		/// targets TextCurrentPhase. In such an instance every Text and GameObject reference stays
		/// null, because only the two values are set.
		/// </summary>
		public AllGameHandTextComponent(ToSetComponent toSetComponent, string valueToset)
       {
			this.toSetComponent = toSetComponent;
			this.valueToset = valueToset;
		}
	}
	#endregion

	#region VariousUIComponents

	[Serializable]
	public class VariousUIComponents
    {
		// Different UI components START
		public Image ImageWelcomeBottonDailyChallenge;
		public Image ImageWelcomeBottonFreePlay;
		public Image ImageWelcomeOnTableDailyCallenge;
		public Image ImageWelcomeOnTableFreePlay;
		public GameObject ImageGiftButtonRoot;
		public Text TextPlayerTotalCoins;
		public Text TextWelcomeOnWelcome;
		public Text TextInfoOnTable;
		public GameObject ButtonPopUpGameOverAgain;
		public GameObject ButtonPopUpGameOverGetMedals;
		public GameObject ButtonPopUpGameOverLobby;
		public Sprite nullImageForHandrank;
		public GameObject ImageDealerBoubleDoubleBlinds;
		// Different UI components END
	}

	#endregion
}
