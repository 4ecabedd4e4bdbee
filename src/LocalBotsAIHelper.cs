/*
 * Plays the computer-controlled seats of a card hand. It picks fold, bet, raise or a discard
 * count, then acts by passing GameControllerInHandsScene.gotButtonClick a new GameObject named
 * after a popup button. Every decision reads the acting seat from
 * TennesseHandHelper.currentUnderGun and the phase from gameHandPhases. Betting runs
 * executeGetHowToBet, getBetAnswer and processAIRequest. From there it uses either finalBetMode's
 * dice rolls or, with useAIBasedOnRealCards, getResponceBasedOnCardsForPhases and BotsSettings.
 * The card path stores a raise percentage on the player's cardsCheckResult that getRaisePercentage
 * later returns, so the decision must come before the raise size is asked for.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GallaDex.CardsUtility;

/// <summary>
/// Needs GameControllerInHandsScene and TennesseHandHelper on the same GameObject. The public
/// IEnumerator methods do nothing until they are run as coroutines, for example through
/// StartCoroutine. Each coroutine removes the GameObject it creates before it finishes, so repeated
/// bot actions do not leave objects behind in the scene.
/// </summary>
public class LocalBotsAIHelper : MonoBehaviour {

	/// <summary>
	/// Playing style stored per player in playingStyle. The card-based paths translate it
	/// one-to-one into BotsSettings.BotType. The per-hand-type tables further down branch on it
	/// directly to choose raise sizes and to decide which style may roll for a fold.
	/// </summary>
	public enum PLAYINGSTYLE{BLUFFER, TIGHT, AGRESSIVE}
	/// <summary>
	/// Static, so one value is shared by every LocalBotsAIHelper instance and keeps its value
	/// across scene loads in the same run; it starts as TIGHT.
	/// </summary>
	public static PLAYINGSTYLE sharedBotsStyle = PLAYINGSTYLE.TIGHT;

	/// <summary>
	/// Decision produced by the betting methods. Bet, Raise and Fold each have a popup button name
	/// in executeGameHandBet. Within this class, BetRaise is returned only by executeGetHowToBet,
	/// when a combined bet-and-raise call is allowed.
	/// </summary>
	public enum BetResponseValues{
		Fold,
		Bet,
		Raise,
		BetRaise
	}

	/// <summary>
	/// Raise sizes passed from the deciders to getRaisePercentage through
	/// cardsCheckResult.betResponseRaisePercentage. The members take their integers from
	/// declaration order, from _100 as 0 up to _0 as 5. Reordering them would change any value kept
	/// as an integer, such as an Inspector-serialized field.
	/// </summary>
	public enum BetResponseRaisePercentage{
		_100,
		_80,
		_60,
		_40,
		_20,
		_0
	}

	/// <summary>
	/// Picks the decision engine. When true, processAIRequest uses the stored hand evaluation, and
	/// getRaisePercentage echoes the percentage that evaluation stored. When false, finalBetMode
	/// rolls dice and getRaisePercentage draws a random band. getNumberToDiscardcards does not look
	/// at this flag.
	/// </summary>
	public bool useAIBasedOnRealCards;
	[System.Serializable]
	public class FoldPercentage{
		/// <summary>
		/// Has no initializer, so it is 0 unless set in the Inspector. Every caller rolls only when
		/// the chance is above 0, so while it stays 0 a hand never folds at HOLE through these
		/// tables.
		/// </summary>
		public int onHOLE;
		/// <summary>
		/// The defaults climb by 5 per phase: 5 at LAUNCH, 10 at BOAT, 15 at TURN and 20 at RIVER.
		/// Later phases therefore fold weak hands more often.
		/// </summary>
		public int onLAUNCH = 5;
		public int onBOAT = 10;
		public int onTURN = 15;
		public int onRIVER = 20;
	}
	/// <summary>
	/// Marked Serializable, so Unity creates the instance and keeps Inspector edits. The defaults
	/// above apply only to a freshly added component.
	/// </summary>
	public FoldPercentage foldPercentage;


	/// <summary>
	/// Cached in Start and null until then. Every decision method dereferences it, so none of them
	/// may run before Start.
	/// </summary>
	private GameControllerInHandsScene gameManager = null;
	/// <summary>
	/// Supplies currentUnderGun, gameHandPhases and gameHandDifficulty, all read live on each call.
	/// currentUnderGun is used both as an index into allPlayersPlayerDataList and, in getBetAnswer,
	/// as the _posOnTable value to search for. It must therefore point at the bot whose turn it is
	/// before any decision runs.
	/// </summary>
	private TennesseHandHelper tennesseHandHelper = null;
	/// <summary>
	/// Not assigned anywhere in this class. It supplies the discard count when fake cards are off
	/// and every card-based response, so it has to be set before either of those paths runs.
	/// </summary>
	public BotsSettings botSetting = null;
	/// <summary>
	/// Inside the card-based path, true selects one getNewBotsResponse lookup with raise caps based
	/// on difficulty. False selects the per-hand-type lookups through
	/// getFinalToBetBasedOnCards_AllTypes, which skip those caps.
	/// </summary>
	public bool useNewBotsSettings = true;
	




	
	// Use this for initialization
	void Start () {
		// GetComponent only searches this GameObject, so both controllers must live on it; a
		// missing one leaves its field null.
		gameManager = GetComponent<GameControllerInHandsScene>();
		tennesseHandHelper = GetComponent<TennesseHandHelper> ();


	
	}
	
	// Update is called once per frame
	void Update () {
	}

	#region pay blinds

	/// <summary>
	/// Confirms the opening blind for a bot by clicking with the object name of the blind popup's
	/// OK button. The small-blind and big-blind coroutines below run the identical sequence, so all
	/// three blind kinds are settled the same way.
	/// </summary>
	public IEnumerator executeOpeningBlindBet(int playerIdx){
		
		// WaitForSeconds counts scaled game time, so with Time.timeScale at 0 the bot waits here
		// until time resumes.
		yield return new WaitForSeconds ( 1 );

		// Only the name is set on this object. It has no components and is created in the active
		// scene.
		GameObject butt = new GameObject ("ButtonPopUpMakeBlindBetOk");

		gameManager.gotButtonClick ( butt );

		// Destroy runs only after the frame ends, so the object still exists for anything else
		// that handles the click during this frame. Without the Destroy, one empty object would
		// pile up in the scene per action.
		yield return new WaitForEndOfFrame ();

		Destroy (butt);
	}

	/// <summary>
	/// Same sequence as the opening blind: a one-second wait, a click with the blind popup's OK
	/// name, then removal of the object after the frame.
	/// </summary>
	public IEnumerator executeSmallBlindBet(int playerIdx){

		yield return new WaitForSeconds ( 1 );

		GameObject butt = new GameObject ("ButtonPopUpMakeBlindBetOk");

		gameManager.gotButtonClick ( butt );

		yield return new WaitForEndOfFrame ();

		Destroy (butt);
	}

	/// <summary>
	/// Identical to the other two blind coroutines; a change to how bots confirm blinds has to be
	/// copied to all three.
	/// </summary>
	public IEnumerator executeBigBlindBet(int playerIdx){
		
		
		yield return new WaitForSeconds ( 1 );

		GameObject butt = new GameObject ("ButtonPopUpMakeBlindBetOk");

		gameManager.gotButtonClick ( butt );

		yield return new WaitForEndOfFrame ();

		Destroy (butt);
	}

	#endregion

	#region gameHands
	/// <summary>
	/// Folds through the FOLD button name after a fixed one-second wait, without asking any
	/// decision method. Unlike executeGameHandBet, it does not use gameManager.BotsThinkingSeconds.
	/// </summary>
	public IEnumerator executeBotFold(int playerIdx){
		
		
		yield return new WaitForSeconds ( 1 );
		
		GameObject butt = new GameObject ("ButtonPopUpMakeNormalBetFOLD");
		
		gameManager.gotButtonClick ( butt );

		yield return new WaitForEndOfFrame ();
		
		Destroy (butt);
	}

	/// <summary>
	/// Returns the raise size for the acting seat. With real-card AI on, it returns the percentage
	/// that the last card-based decision stored on that player's cardsCheckResult. It must
	/// therefore be called after the decision for the same turn, or it reports the previous turn's
	/// value. With real-card AI off, it draws a random band instead.
	/// </summary>
	public BetResponseRaisePercentage getRaisePercentage(){
		BetResponseRaisePercentage tmpRet = BetResponseRaisePercentage._0;



		if (useAIBasedOnRealCards) {
			// The switch copies the stored member unchanged. A value outside the six named members
			// would leave the initial _0.
			switch ( gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ] .cardsCheckResult.betResponseRaisePercentage  ) {
			case BetResponseRaisePercentage._0:
				tmpRet = BetResponseRaisePercentage._0;
				break;
			case BetResponseRaisePercentage._20:
				tmpRet = BetResponseRaisePercentage._20;
				break;
			case BetResponseRaisePercentage._40:
				tmpRet = BetResponseRaisePercentage._40;
				break;
			case BetResponseRaisePercentage._60:
				tmpRet = BetResponseRaisePercentage._60;
				break;
			case BetResponseRaisePercentage._80:
				tmpRet = BetResponseRaisePercentage._80;
				break;
			case BetResponseRaisePercentage._100:
				tmpRet = BetResponseRaisePercentage._100;
				break;
			}
		} else {
			// Random.Range with two floats can return either end, so _rand lies in [0, 1000] and
			// each band covers about a quarter. 750 and up gives _100, 500 to 750 gives _80, 250
			// to 500 gives _40, and below 250 gives _20. For example, a roll of 612.4 returns _80.
			// This path never yields _60 or _0.
			float _rand = Random.Range (0.0f, 1000.0f);
			if (_rand >= 750) {
				tmpRet = BetResponseRaisePercentage._100;
				return tmpRet;
			} else if (_rand >= 500) {
				tmpRet = BetResponseRaisePercentage._80;
				return tmpRet;
			} else if (_rand >= 250) {
				tmpRet = BetResponseRaisePercentage._40;
				return tmpRet;
			} else {
				tmpRet = BetResponseRaisePercentage._20;
				return tmpRet;
			}
		}
		return tmpRet;
	}

	/// <summary>
	/// Returns how many cards the bot discards. In fake simulated card mode, it counts the scripted
	/// flags for playerIdx. Otherwise BotsSettings decides, using the result on hand, the overall
	/// result, the bot type and whether the hand has five hole cards.
	/// </summary>
	public int getNumberToDiscardcards(CardsCheckingController.CardsResultType resultOnHand, CardsCheckingController.CardsResultType resultTotal, BotsSettings.BotType botType, bool isFiveHole, int playerIdx){
		int tmpRet = 0;
		if (GetComponent<GameControllerInHandsScene> ().cardsContainer.useFakeSimulatedCards) {
			// List.Find returns the first entry addressed to playerIdx, so if two entries target
			// the same player only the first counts. With no entry at all, the count stays 0.
			BBCardsContainer.FakeCardsToGive fakeCards = GetComponent<GameControllerInHandsScene> ().cardsContainer.fakeCardsToGivesList.Find (item => item.toPlayerIdx == playerIdx);
			if (fakeCards != null) {
				// With five hole cards both flags count, giving 0 to 2; for example, discardTurn
				// and discardRiver both true gives 2. Otherwise only discardRiver counts, giving 0
				// or 1.
				if (isFiveHole) {
					if (fakeCards.discardTurn ) {
						tmpRet = tmpRet + 1;
					}
					if ( fakeCards.discardRiver) {
						tmpRet = tmpRet + 1;
					}
				} else {
					if ( fakeCards.discardRiver) {
						tmpRet = tmpRet + 1;
					}
				}
			}

		} else {
			// botSetting must already be assigned when this branch runs, since this class never
			// sets it.
			tmpRet = botSetting.getCardsToDiscard(resultOnHand, resultTotal, botType, isFiveHole);
		}

		return tmpRet;
	}

	/// <summary>
	/// Entry point of the bot's betting choice for the seat in currentUnderGun. If a combined
	/// bet-raise call is allowed, it nearly always answers BetRaise at once. Otherwise it takes
	/// getBetAnswer's decision for the phase. In the simulated bot-out or fake-card modes, it then
	/// turns a Fold into a Bet.
	/// </summary>
	public BetResponseValues executeGetHowToBet(bool canGetBetRaiseCall){
		Debug.Log (canGetBetRaiseCall + ")canGetBetRaiseCall *** LocalBotsAIHelper->executeBotBet *** currentUnderGun " + tennesseHandHelper.currentUnderGun + " phase : " + tennesseHandHelper.gameHandPhases );
		BetResponseValues tmpRet = BetResponseValues.Fold;
		if (canGetBetRaiseCall) {
			// The roll spans [-1000, 1000], and anything below 995 returns BetRaise. That is about
			// 1995 of 2000 units, roughly 99.75 percent. Only rolls from 995 to 1000 continue to
			// the normal decision below.
			float _rand = UnityEngine.Random.Range(-1000.0f,1000.0f);
			Debug.Log (_rand + ")_rand *** 2 ***LocalBotsAIHelper->executeBotBet *** currentUnderGun " + tennesseHandHelper.currentUnderGun + " phase : " + tennesseHandHelper.gameHandPhases);
			if (_rand < 995) {
				tmpRet = BetResponseValues.BetRaise;
				return tmpRet;
			}
		}




		// Every listed phase goes to getBetAnswer, which switches on the phase again itself. A
		// phase outside these five keeps the initial Fold, which the override below can still turn
		// into Bet.
		switch (tennesseHandHelper.gameHandPhases) {

		case TennesseHandHelper.GameHandPhases.HOLE:
			tmpRet = getBetAnswer ();
			break;

		case TennesseHandHelper.GameHandPhases.LAUNCH:
			tmpRet = getBetAnswer ();
			break;

		case TennesseHandHelper.GameHandPhases.BOAT:
			tmpRet = getBetAnswer ();
			break;

		case TennesseHandHelper.GameHandPhases.TURN:
			tmpRet = getBetAnswer ();
			break;

		case TennesseHandHelper.GameHandPhases.RIVER:
			tmpRet = getBetAnswer ();
			break;

		}

		// Runs after the decision, so in either mode a bot never folds from this method; Bet and
		// Raise are left as they are. The fake-card flag is read through a fresh GetComponent call
		// rather than through the cached gameManager.
		if (gameManager.bountyHunterPrizeData.simulateSetBotOut || GetComponent<GameControllerInHandsScene> ().cardsContainer.useFakeSimulatedCards) {
			if (tmpRet == BetResponseValues.Fold) {
				tmpRet = BetResponseValues.Bet;
			}
		}

		return tmpRet;


	}



	/// <summary>
	/// Finds the acting player's record by seat, matching _posOnTable against currentUnderGun
	/// instead of indexing the list, and passes its cards to processAIRequest. All five phases take
	/// the same route. Any other phase returns Fold.
	/// </summary>
	private BetResponseValues getBetAnswer(){

		BetResponseValues tmpRet = BetResponseValues.Fold;

		// A record with that _posOnTable must exist, because tmpData.playerCards is read without a
		// null check. If several records match, Find takes the first.
		LocalGamePlayerDataController.AllPlayersPlayerData tmpData = gameManager.playerDataController.allPlayersPlayerDataList.Find (item => item._posOnTable == tennesseHandHelper.currentUnderGun);

		switch (tennesseHandHelper.gameHandPhases) {
			
		case TennesseHandHelper.GameHandPhases.HOLE:
			tmpRet = processAIRequest (tmpData.playerCards);
			break;
			
		case TennesseHandHelper.GameHandPhases.LAUNCH:

			tmpRet = processAIRequest (tmpData.playerCards);
			break;
			
		case TennesseHandHelper.GameHandPhases.BOAT:

			tmpRet = processAIRequest (tmpData.playerCards);
			break;
			
		case TennesseHandHelper.GameHandPhases.TURN:

			tmpRet = processAIRequest (tmpData.playerCards);
			break;
			
		case TennesseHandHelper.GameHandPhases.RIVER:

			tmpRet = processAIRequest (tmpData.playerCards);
			break;
			
		};

		return tmpRet;

	}

	/// <summary>
	/// Dice-roll decision used when real-card AI is off. One roll in [-1000, 1000] is cut into
	/// bands, and the width of each band sets the odds of that answer.
	/// </summary>
	private BetResponseValues finalBetMode(bool canUseRaise){
		float _rand = UnityEngine.Random.Range( -1000.0f, 1000.0f );
		BetResponseValues tmpRet = BetResponseValues.Fold;
		Debug.Log (canUseRaise + ")canUseRaise-------------------------------------------------------------------------------------------------------------------=========== finalBetMode ============== _rand : " + _rand);
		// With raising allowed, 400 or less bets (1400 of 2000 units, 70 percent) and above 995
		// folds (0.25 percent). The 595 units in between raise, about 29.75 percent. For example,
		// a roll of 512 raises.
		if (canUseRaise) {
			if ( _rand <= 400 ){
				tmpRet = BetResponseValues.Bet;
				return tmpRet;
			}

			if ( _rand > 995 ){
				tmpRet = BetResponseValues.Fold;
				return tmpRet;
			}
			tmpRet = BetResponseValues.Raise;
			return tmpRet;
		} else {
			// Without raising, every roll up to 995 bets and only rolls above 995 fold, so about
			// 99.75 percent of calls Bet. The two checks at 0 give the same answer on either side.
			if ( _rand <= 0 ){
				tmpRet = BetResponseValues.Bet;
				return tmpRet;
			}
			
			if ( _rand > 995 ){
				tmpRet = BetResponseValues.Fold;
				return tmpRet;
			}
			if ( _rand > 0 ){
				tmpRet = BetResponseValues.Bet;
				return tmpRet;
			}
		}

		return tmpRet;
	}

	/// <summary>
	/// Decides for the acting seat in the current phase. Each phase first works out whether the
	/// player may still raise, comparing its raises this round with the phase limit in
	/// gamesTypeModeData. It then uses either the stored card evaluation or finalBetMode. The five
	/// phases differ only in which limit field they read.
	/// </summary>
	private BetResponseValues processAIRequest(List<BBcard> cards){
		
		BetResponseValues tmpRet = BetResponseValues.Fold;
		
		bool canUseRaise = false;
		
		switch (tennesseHandHelper.gameHandPhases) {
			
		case TennesseHandHelper.GameHandPhases.HOLE:
			// The comparison is strictly less than. A player already at the limit, such as 2
			// raises with maxRaiseNumberOn_HOLE of 2, gets canUseRaise false and can then only bet
			// or fold. With a limit of 0, the bot can never raise in this phase.
			canUseRaise = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].currentRaiseOnHandRound < gameManager.gamesTypeModeData.maxRaiseNumberOn_HOLE;
			if (useAIBasedOnRealCards) {
				tmpRet = getResponceBasedOnCardsForPhases (canUseRaise);
			} else {
				// finalBetMode(true) can return Bet, Raise or Fold, and all three are kept; the
				// inner break only leaves the switch early.
				if (canUseRaise) {
					tmpRet = finalBetMode (true);	
					if ( tmpRet != BetResponseValues.Raise ) {
						break;	
					}
				} else {
					tmpRet = finalBetMode (false);
				}
			}
			break;
			
		case TennesseHandHelper.GameHandPhases.LAUNCH:
			
			// Same as HOLE, with the limit read from maxRaiseNumberOn_LOUNCH.
			canUseRaise = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].currentRaiseOnHandRound < gameManager.gamesTypeModeData.maxRaiseNumberOn_LOUNCH;
			

			if (useAIBasedOnRealCards) {
				tmpRet = getResponceBasedOnCardsForPhases (canUseRaise);
			} else {
				if (canUseRaise) {
					tmpRet = finalBetMode (true);	
					if ( tmpRet != BetResponseValues.Raise ) {
						break;	
					}
				} else {
					tmpRet = finalBetMode (false);
				}
			}
			break;
			
		case TennesseHandHelper.GameHandPhases.BOAT:
			
			// Same check against maxRaiseNumberOn_BOAT. currentRaiseOnHandRound is only read in
			// this class, so whatever code increases it after a Raise decides when the cap is
			// reached.
			canUseRaise = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].currentRaiseOnHandRound < gameManager.gamesTypeModeData.maxRaiseNumberOn_BOAT;

			if (useAIBasedOnRealCards) {
				tmpRet = getResponceBasedOnCardsForPhases (canUseRaise);
			} else {
				if (canUseRaise) {
					tmpRet = finalBetMode (true);	
					if ( tmpRet != BetResponseValues.Raise ) {
						break;	
					}
				} else {
					tmpRet = finalBetMode (false);
				}
			}
			break;
			
		case TennesseHandHelper.GameHandPhases.TURN:
			
			// TURN uses maxRaiseNumberOn_TURN. On the card path, the resulting canUseRaise can be
			// tightened further by difficulty.
			canUseRaise = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].currentRaiseOnHandRound < gameManager.gamesTypeModeData.maxRaiseNumberOn_TURN;


			if (useAIBasedOnRealCards) {
				tmpRet = getResponceBasedOnCardsForPhases (canUseRaise);
			} else {
				if (canUseRaise) {
					tmpRet = finalBetMode (true);	
					if ( tmpRet != BetResponseValues.Raise ) {
						break;	
					}
				} else {
					tmpRet = finalBetMode (false);
				}
			}

			break;
			
		case TennesseHandHelper.GameHandPhases.RIVER:
			

			// RIVER, the last phase, uses maxRaiseNumberOn_RIVER in the same way.
			canUseRaise = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].currentRaiseOnHandRound < gameManager.gamesTypeModeData.maxRaiseNumberOn_RIVER;
			if (useAIBasedOnRealCards) {
				tmpRet = getResponceBasedOnCardsForPhases (canUseRaise);
			} else {
				if (canUseRaise) {
					tmpRet = finalBetMode (true);	
					if ( tmpRet != BetResponseValues.Raise ) {
						break;	
					}
				} else {
					tmpRet = finalBetMode (false);
				}
			}
			
			break;
			
		};
		
		return tmpRet;
	}

	/// <summary>
	/// Acts out a decision by clicking the popup button name for Bet, Raise or Fold after the
	/// manager's thinking delay, then removes the object after the frame. The object is built
	/// before the wait, so it sits in the scene for the whole delay.
	/// </summary>
	public IEnumerator executeGameHandBet(BetResponseValues mode, bool updateBetValues){
		
		GameObject butt = null;
		switch (mode) {
			
		case BetResponseValues.Bet:
			butt = new GameObject ("ButtonPopUpMakeNormalBetBET");
			break;
			
		case BetResponseValues.Raise:
			butt = new GameObject ("ButtonPopUpMakeNormalBetRAISE");
			break;
			
		case BetResponseValues.Fold:
			butt = new GameObject ("ButtonPopUpMakeNormalBetFOLD");
			break;
		}

		// BotsThinkingSeconds is read when the wait starts and counts scaled game time, like the
		// fixed one-second delays of the blind coroutines.
		yield return new WaitForSeconds (gameManager.BotsThinkingSeconds);
		
		gameManager.gotButtonClick (butt);
		
		yield return new WaitForEndOfFrame ();
		
		Destroy (butt);
		
	}

	/// <summary>
	/// Card-based decision for the acting seat. It reads the player's stored evaluation and style,
	/// then counts the cards that evaluation can see: the player's own cards plus all table cards.
	/// It then follows one of two rule sets, chosen by useNewBotsSettings. Both rule sets store a
	/// raise percentage on the player's cardsCheckResult for getRaisePercentage to return later.
	/// </summary>
	private BetResponseValues getResponceBasedOnCardsForPhases(bool canRaise){
		
		BetResponseValues tmpRet = BetResponseValues.Bet;
		
		// cardsCheckResult must already hold this turn's evaluation for the acting player; this
		// method only reads it and never recomputes the hand.
		CardsCheckingController.CardsCheckResult cardData = gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].cardsCheckResult;
		
		// The style comes from each player's own record, so bots at the same table can play
		// differently.
		LocalBotsAIHelper.PLAYINGSTYLE playStyle = gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].playingStyle;
		
		CardsCheckingController.CardsResultType checkedResultType = cardData.CardsResultType;
		
		BetResponseRaisePercentage tmpRaisePercentage = BetResponseRaisePercentage._0;
		// For example, two own cards and three table cards give 5. A null table list adds nothing,
		// so the count can equal just the player's own cards.
		int totPlayerCards = gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].playerCards.Count;
		List<BBcard> tmpTab = gameManager.cardsContainer.getAllTableCards ();
		if ( tmpTab != null ){
			totPlayerCards += tmpTab.Count;
		}
		Debug.Log (canRaise + ") canRaise =======================================getResponceBasedOnCardsForPhases =================================== result : " + checkedResultType);
		if (useNewBotsSettings) {
			// Copies the hand difficulty onto the BotsSettings member of the same name. Cowboy
			// stays if the difficulty matches none of the four cases.
			BotsSettings.BotTypeDifficulty botDifficulty = BotsSettings.BotTypeDifficulty.Cowboy;
			switch ( tennesseHandHelper.gameHandDifficulty ) {
			case TennesseHandHelper.GameHandDifficulty.Cowboy:
				botDifficulty = BotsSettings.BotTypeDifficulty.Cowboy;
				break;
			case TennesseHandHelper.GameHandDifficulty.Greenhorn:
				botDifficulty = BotsSettings.BotTypeDifficulty.Greenhorn;
				break;
			case TennesseHandHelper.GameHandDifficulty.Legend:
				botDifficulty = BotsSettings.BotTypeDifficulty.Legend;
				break;
			case TennesseHandHelper.GameHandDifficulty.Outlaw:
				botDifficulty = BotsSettings.BotTypeDifficulty.Outlaw;
				break;
			}
			int generalRaiseCounter = 0;

			// A raise allowed by the round limit can still be withdrawn by difficulty. The test
			// uses how many raises the player has counted for this phase in its
			// generalRaiseCounter field. HOLE has no such cap, and Legend is never capped. A raise
			// already refused by the round limit is never given back here.
			if (canRaise) {
				switch ( tennesseHandHelper.gameHandPhases ) {
					
				case TennesseHandHelper.GameHandPhases.HOLE:
					break;
					
				case TennesseHandHelper.GameHandPhases.LAUNCH:
					generalRaiseCounter = gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].generalRaiseCounter_Launch;
					switch ( botDifficulty ){
					case BotsSettings.BotTypeDifficulty.Outlaw:
						break;
					case BotsSettings.BotTypeDifficulty.Legend:
						break;
					case BotsSettings.BotTypeDifficulty.Greenhorn:
						// At LAUNCH, Greenhorn and Cowboy lose the raise only when the counter is
						// exactly 1; Outlaw and Legend keep it.
						if ( generalRaiseCounter == 1 ){
							canRaise = false;
						}
						break;
					case BotsSettings.BotTypeDifficulty.Cowboy:
						if ( generalRaiseCounter == 1){
							canRaise = false;
						}
						break;
					}
					break;
					
				case TennesseHandHelper.GameHandPhases.BOAT:
					// At BOAT, Greenhorn stops at 1 counted raise, while Cowboy and Outlaw stop at
					// 2. For example, an Outlaw with generalRaiseCounter_Boat of 2 can only bet or
					// fold.
					generalRaiseCounter = gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].generalRaiseCounter_Boat;
					switch ( botDifficulty ){
					case BotsSettings.BotTypeDifficulty.Outlaw:
						if ( generalRaiseCounter >= 2){
							canRaise = false;
						}
						break;
					case BotsSettings.BotTypeDifficulty.Legend:
						break;
					case BotsSettings.BotTypeDifficulty.Greenhorn:
						if ( generalRaiseCounter >= 1 ){
							canRaise = false;
						}
						break;
					case BotsSettings.BotTypeDifficulty.Cowboy:
						if ( generalRaiseCounter >= 2){
							canRaise = false;
						}
						break;
					}
					break;
					
				case TennesseHandHelper.GameHandPhases.TURN:
					// At TURN the caps widen with difficulty: Greenhorn stops at 1, Cowboy at 2
					// and Outlaw at 3.
					generalRaiseCounter = gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].generalRaiseCounter_Turn;
					switch ( botDifficulty ){
					case BotsSettings.BotTypeDifficulty.Legend:
						break;
					case BotsSettings.BotTypeDifficulty.Greenhorn:
						if ( generalRaiseCounter >= 1 ){
							canRaise = false;
						}
						break;
					case BotsSettings.BotTypeDifficulty.Cowboy:
						if ( generalRaiseCounter >= 2){
							canRaise = false;
						}
						break;
					case BotsSettings.BotTypeDifficulty.Outlaw:
						if ( generalRaiseCounter >= 3){
							canRaise = false;
						}
						break;
					}
					break;
					
				case TennesseHandHelper.GameHandPhases.RIVER:
					// At RIVER the caps are the loosest of any phase: Greenhorn stops at 2, Cowboy
					// at 3 and Outlaw at 4.
					generalRaiseCounter = gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].generalRaiseCounter_River;
					switch ( botDifficulty ){
					case BotsSettings.BotTypeDifficulty.Legend:
						break;
					case BotsSettings.BotTypeDifficulty.Greenhorn:
						if ( generalRaiseCounter >= 2 ){
							canRaise = false;
						}
						break;
					case BotsSettings.BotTypeDifficulty.Cowboy:
							if ( generalRaiseCounter >= 3){
							canRaise = false;
						}
						break;
					case BotsSettings.BotTypeDifficulty.Outlaw:
						if ( generalRaiseCounter >= 4){
							canRaise = false;
						}
						break;
					}
					break;
				}

			}

			BotsSettings.BotGameHandType botGameHandType = BotsSettings.BotGameHandType.FreeHand;
			// Daily challenge hands are looked up with the DailyChallenge key; all other hands use
			// FreeHand.
			if (gameManager.isDailyChallenge) {
				botGameHandType = BotsSettings.BotGameHandType.DailyChallenge;
			} else {
				botGameHandType = BotsSettings.BotGameHandType.FreeHand;
			}

			// AGRESSIVE and TIGHT map directly; every other style, BLUFFER included, becomes
			// BotType.BLUFFER.
			BotsSettings.BotType botType = BotsSettings.BotType.AGRESSIVE;
			// style
			if (gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].playingStyle == PLAYINGSTYLE.AGRESSIVE) {
				botType = BotsSettings.BotType.AGRESSIVE;
			} else if (gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].playingStyle == PLAYINGSTYLE.TIGHT) {
				botType = BotsSettings.BotType.TIGHT;
			} else {
				botType = BotsSettings.BotType.BLUFFER;
			}

			// Groups the evaluation's high card: Ten to Ace is High, Six to Nine is Medium, and
			// Two to Five is Low. A rank outside these cases keeps High, whereas
			// getFinalToBetBasedOnCards_AllTypes falls back to Low.
			BotsSettings.HighCardGroupValue highCardValue = BotsSettings.HighCardGroupValue.High;
			switch (cardData.highCardInRank) {
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				highCardValue = BotsSettings.HighCardGroupValue.High;
				break;
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				highCardValue = BotsSettings.HighCardGroupValue.Medium;
				break;
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
				highCardValue = BotsSettings.HighCardGroupValue.Low;
				break;
			}
			
			// Buckets the card count. Counts 1 to 4 get their own member; everything else,
			// including 0 and any count of 5 or more, becomes _more. Two own cards plus three
			// table cards therefore map to _more.
			BotsSettings.BotCardsToCheckNumber cardToCheckNum = BotsSettings.BotCardsToCheckNumber._1;
			switch (totPlayerCards) {
			case 1:
				cardToCheckNum = BotsSettings.BotCardsToCheckNumber._1;
				break;
			case 2:
				cardToCheckNum = BotsSettings.BotCardsToCheckNumber._2;
				break;
			case 3:
				cardToCheckNum = BotsSettings.BotCardsToCheckNumber._3;
				break;
			case 4:
				cardToCheckNum = BotsSettings.BotCardsToCheckNumber._4;
				break;
			default:
				cardToCheckNum = BotsSettings.BotCardsToCheckNumber._more;
				break;
			}

			// One lookup gives both the response kind used by the switch below and the raise
			// percentage stored afterwards.
			BotsSettings.NewBotsResponse botChoice = botSetting.getNewBotsResponse (botGameHandType, botType, highCardValue, checkedResultType, cardToCheckNum, botDifficulty);
			if (canRaise) {
				// With raising allowed, FOLD and RAISE pass straight through. SEE becomes Raise
				// for FullHouse, FourOfKind, StraightFlush or RoyalFlush, and Bet for anything
				// weaker. A response kind not handled here keeps the initial Bet.
				switch ( botChoice.responseType ) {
				case BotsSettings.NewBotsResponse.ResponseType.FOLD:
					tmpRet = BetResponseValues.Fold;
					break;
				case BotsSettings.NewBotsResponse.ResponseType.RAISE:
					tmpRet = BetResponseValues.Raise;
					break;
				case BotsSettings.NewBotsResponse.ResponseType.SEE:
					// This is the same CardsResultType as checkedResultType, read again from the
					// player record.
					CardsCheckingController.CardsResultType resultType = gameManager.playerDataController.allPlayersPlayerDataList[ tennesseHandHelper.currentUnderGun  ].cardsCheckResult.CardsResultType;
					switch ( resultType ){
					case CardsCheckingController.CardsResultType.RoyalFlush:
					case CardsCheckingController.CardsResultType.StraightFlush:
					case CardsCheckingController.CardsResultType.FourOfKind:
					case CardsCheckingController.CardsResultType.FullHouse:
						tmpRet = BetResponseValues.Raise;
						break;
					default:
						tmpRet = BetResponseValues.Bet;
						break;
					}
					break;
				}
				} else {
				// Without raising, RAISE and SEE both become Bet, so the bot can only bet or fold.
				switch ( botChoice.responseType ) {
				case BotsSettings.NewBotsResponse.ResponseType.FOLD:
					tmpRet = BetResponseValues.Fold;
					break;
				case BotsSettings.NewBotsResponse.ResponseType.RAISE:
					tmpRet = BetResponseValues.Bet;
					break;
				case BotsSettings.NewBotsResponse.ResponseType.SEE:
					tmpRet = BetResponseValues.Bet;
					break;
				}
			}		

			// The percentage is stored even on a fold or when raising was refused, replacing the
			// previous value. The new rule set returns here, so the log at the end of the method
			// runs only for the older rule set.
			gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].cardsCheckResult.betResponseRaisePercentage = botChoice.betResponseRaisePercentage;
			return tmpRet;
		} else {
			// Older rule set: each hand type calls getFinalToBetBasedOnCards_AllTypes with its own
			// CardsResultType. A Raise becomes Bet once the round limit is reached, and the
			// percentage is stored. The difficulty caps above do not apply on this path. A result
			// type missing from this switch keeps Bet without touching the stored percentage.
			switch (checkedResultType) {
				
			case CardsCheckingController.CardsResultType.HighCard:

				tmpRet = getFinalToBetBasedOnCards_AllTypes (totPlayerCards, playStyle, cardData, CardsCheckingController.CardsResultType.HighCard, out tmpRaisePercentage);
				if ( !canRaise && tmpRet == BetResponseValues.Raise ){
					tmpRet = BetResponseValues.Bet;
				}
				// The percentage is stored even when the Raise was downgraded to Bet, so a later
				// getRaisePercentage call can report a non-zero size for a Bet.
				gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].cardsCheckResult.betResponseRaisePercentage = tmpRaisePercentage;

				break;
				
			case CardsCheckingController.CardsResultType.Pair:
				tmpRet = getFinalToBetBasedOnCards_AllTypes (totPlayerCards, playStyle, cardData, CardsCheckingController.CardsResultType.Pair, out tmpRaisePercentage);
				if ( !canRaise && tmpRet == BetResponseValues.Raise ){
					tmpRet = BetResponseValues.Bet;
				}
				gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].cardsCheckResult.betResponseRaisePercentage = tmpRaisePercentage;

				break;
				
			case CardsCheckingController.CardsResultType.TwoPair:
				tmpRet = getFinalToBetBasedOnCards_AllTypes (totPlayerCards, playStyle, cardData, CardsCheckingController.CardsResultType.TwoPair, out tmpRaisePercentage);
				if ( !canRaise && tmpRet == BetResponseValues.Raise ){
					tmpRet = BetResponseValues.Bet;
				}
				gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].cardsCheckResult.betResponseRaisePercentage = tmpRaisePercentage;

				break;

			case CardsCheckingController.CardsResultType.ThreeOfAKind:

				tmpRet = getFinalToBetBasedOnCards_AllTypes (totPlayerCards, playStyle, cardData, CardsCheckingController.CardsResultType.ThreeOfAKind, out tmpRaisePercentage);
				if ( !canRaise && tmpRet == BetResponseValues.Raise ){
					tmpRet = BetResponseValues.Bet;
				}
				gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].cardsCheckResult.betResponseRaisePercentage = tmpRaisePercentage;

				break;

			case CardsCheckingController.CardsResultType.Straight:
				tmpRet = getFinalToBetBasedOnCards_AllTypes (totPlayerCards, playStyle, cardData, CardsCheckingController.CardsResultType.Straight, out tmpRaisePercentage);
				if ( !canRaise && tmpRet == BetResponseValues.Raise ){
					tmpRet = BetResponseValues.Bet;
				}
				gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].cardsCheckResult.betResponseRaisePercentage = tmpRaisePercentage;

				break;

			case CardsCheckingController.CardsResultType.Flush:
				tmpRet = getFinalToBetBasedOnCards_AllTypes (totPlayerCards, playStyle, cardData, CardsCheckingController.CardsResultType.Flush, out tmpRaisePercentage);
				if ( !canRaise && tmpRet == BetResponseValues.Raise ){
					tmpRet = BetResponseValues.Bet;
				}
				gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].cardsCheckResult.betResponseRaisePercentage = tmpRaisePercentage;

				break;

			case CardsCheckingController.CardsResultType.FullHouse:

				tmpRet = getFinalToBetBasedOnCards_AllTypes (totPlayerCards, playStyle, cardData, CardsCheckingController.CardsResultType.FullHouse, out tmpRaisePercentage);
				if ( !canRaise && tmpRet == BetResponseValues.Raise ){
					tmpRet = BetResponseValues.Bet;
				}
				gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].cardsCheckResult.betResponseRaisePercentage = tmpRaisePercentage;

				break;

			case CardsCheckingController.CardsResultType.FourOfKind:
				tmpRet = getFinalToBetBasedOnCards_AllTypes (totPlayerCards, playStyle, cardData, CardsCheckingController.CardsResultType.FourOfKind, out tmpRaisePercentage);
				if ( !canRaise && tmpRet == BetResponseValues.Raise ){
					tmpRet = BetResponseValues.Bet;
				}
				gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].cardsCheckResult.betResponseRaisePercentage = tmpRaisePercentage;

				break;

			case CardsCheckingController.CardsResultType.StraightFlush:


				tmpRet = getFinalToBetBasedOnCards_AllTypes (totPlayerCards, playStyle, cardData, CardsCheckingController.CardsResultType.StraightFlush, out tmpRaisePercentage);
				if ( !canRaise && tmpRet == BetResponseValues.Raise ){
					tmpRet = BetResponseValues.Bet;
				}
				gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].cardsCheckResult.betResponseRaisePercentage = tmpRaisePercentage;

				break;

			case CardsCheckingController.CardsResultType.RoyalFlush:

				tmpRet = getFinalToBetBasedOnCards_AllTypes (totPlayerCards, playStyle, cardData, CardsCheckingController.CardsResultType.RoyalFlush, out tmpRaisePercentage);
				if ( !canRaise && tmpRet == BetResponseValues.Raise ){
					tmpRet = BetResponseValues.Bet;
				}
				gameManager.playerDataController.allPlayersPlayerDataList [ tennesseHandHelper.currentUnderGun ].cardsCheckResult.betResponseRaisePercentage = tmpRaisePercentage;

				break;

			}

		}


		// Reached only by the older rule set; tmpRaisePercentage shows _0 in this log unless one
		// of the cases filled it.
		Debug.Log (playStyle + ")(" + tennesseHandHelper.currentUnderGun + ")<currentUnderGun(" + totPlayerCards + ")<totalPlayersCards ******************************* getResponceBasedOnCardsForPhases ******************** tmpRet : " + tmpRet + " raiseFactor : " + tmpRaisePercentage + " *#*#*#*#*#*#*#*#*#*#<<<<<<<<<<<<<<<<<<<<<<");

		return tmpRet;
	}

	/// <summary>
	/// Fixed decision table for a royal flush evaluation, keyed by card count, high-card group and
	/// style. It returns the action and sets raiseFactor, which here only ever takes _0, _20, _40
	/// or _60. A card count outside 2 to 9 matches no case and returns Bet with _0.
	/// </summary>
	private BetResponseValues getFinalToBetBasedOnCards_RoyalFlush(int totPlayerCards, PLAYINGSTYLE style, CardsCheckingController.CardsCheckResult checkData, out BetResponseRaisePercentage raiseFactor){
		BetResponseValues tmpRet = BetResponseValues.Bet;
		
		raiseFactor = BetResponseRaisePercentage._0;

		// Fold chance for the current phase. A phase outside the five leaves 0, which turns off
		// every fold roll below.
		int foldPerc = 0;
		switch (tennesseHandHelper.gameHandPhases) {		
		case TennesseHandHelper.GameHandPhases.HOLE:
			foldPerc = foldPercentage.onHOLE;
			break;
		case TennesseHandHelper.GameHandPhases.LAUNCH:
			foldPerc = foldPercentage.onLAUNCH;
			break;
		case TennesseHandHelper.GameHandPhases.BOAT:
			foldPerc = foldPercentage.onBOAT;
			break;
		case TennesseHandHelper.GameHandPhases.TURN:
			foldPerc = foldPercentage.onTURN;
			break;
		case TennesseHandHelper.GameHandPhases.RIVER:
			foldPerc = foldPercentage.onRIVER;
			break;
		}

		// Both draw counts come from the acting player's record through currentUnderGun, not from
		// the checkData argument. A raise below needs one of them to equal the card count: 3 with
		// three cards, 4 with four.
		int progressiveSequenceNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.progressiveSequenceNumber;
		int sameSuitNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.sameSuit;
		


		
		// Two cards: only AGRESSIVE with a Ten-or-better high card raises, at _20. TIGHT and
		// BLUFFER bet in that group, and the whole medium group bets with _0.
		switch (totPlayerCards) {
		case 2:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					tmpRet = BetResponseValues.Raise;
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			// Low ranks and any unlisted rank land here, and only TIGHT can fold. At BOAT with the
			// default of 10, a wantFold roll of 7.3 folds and a roll of 42.0 bets.
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			
			break;
			
		// Three cards: with a high card, BLUFFER and AGRESSIVE raise only when all three cards run
		// in sequence or share a suit. raiseFactor is still set to _40 or _20 even when they only
		// bet.
		case 3:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
						tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			break;
			
		// Four cards: in the high and medium groups, every style raises on a four-card sequence or
		// suit. Sizes run from _20 up to _60 for AGRESSIVE with a high card. Without the draw,
		// each style bets but still reports that size.
		case 4:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					// TIGHT with a Ten-or-better high card reports _20 even when the missing draw
					// makes it only bet.
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._60;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				// Low group with four cards: TIGHT bets without a fold roll when it has a
				// four-card draw. BLUFFER keeps the initial Bet when it has the draw. AGRESSIVE
				// rolls for a fold whether or not it has the draw.
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Bet;
					} else if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					if (!(progressiveSequenceNumber == 4 || sameSuitNumber == 4)) {
						if (foldPerc > 0) {
							if (wantFold (foldPerc)) {
								tmpRet = BetResponseValues.Fold;
							} else {
								tmpRet = BetResponseValues.Bet;
							}
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			}
			break;
		
	// Five to nine cards ignore high card, style and draws. Every style rolls wantFold with the
	// phase chance and otherwise bets, never raising. At RIVER with the default of 20, a roll of
	// 19.99 folds and a roll of 20.0 bets.
	case 5:
	case 6:
	case 7:
	case 8:
	case 9:
			raiseFactor = BetResponseRaisePercentage._0;
			if (foldPerc > 0) {
				if (wantFold (foldPerc)) {
					tmpRet = BetResponseValues.Fold;
				} else {
					tmpRet = BetResponseValues.Bet;
				}
			} else {
				tmpRet = BetResponseValues.Bet;
			}
		break;
		
	};
		return tmpRet;
	}

	/// <summary>
	/// Straight flush table. Its branches and sizes match the royal flush table case for case, so
	/// changing only one of them makes the two hand types diverge.
	/// </summary>
	private BetResponseValues getFinalToBetBasedOnCards_StraightFlush(int totPlayerCards, PLAYINGSTYLE style, CardsCheckingController.CardsCheckResult checkData, out BetResponseRaisePercentage raiseFactor){
		BetResponseValues tmpRet = BetResponseValues.Bet;
		
		raiseFactor = BetResponseRaisePercentage._0;

		// At TURN this gives the default of 15; at HOLE the default of 0 means no fold roll at
		// all.
		int foldPerc = 0;
		switch (tennesseHandHelper.gameHandPhases) {		
		case TennesseHandHelper.GameHandPhases.HOLE:
			foldPerc = foldPercentage.onHOLE;
			break;
		case TennesseHandHelper.GameHandPhases.LAUNCH:
			foldPerc = foldPercentage.onLAUNCH;
			break;
		case TennesseHandHelper.GameHandPhases.BOAT:
			foldPerc = foldPercentage.onBOAT;
			break;
		case TennesseHandHelper.GameHandPhases.TURN:
			foldPerc = foldPercentage.onTURN;
			break;
		case TennesseHandHelper.GameHandPhases.RIVER:
			foldPerc = foldPercentage.onRIVER;
			break;
		}

		// For example, three cards with a Queen high card and sameSuit 3 make a BLUFFER raise with
		// _40, while an AGRESSIVE player raises with _20.
		int progressiveSequenceNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.progressiveSequenceNumber;
		int sameSuitNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.sameSuit;
		
		switch (totPlayerCards) {
		case 2:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					tmpRet = BetResponseValues.Raise;
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				// Low group, two cards: a TIGHT bot at LAUNCH with the default of 5 folds on a
				// roll below 5, about one time in twenty.
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			
			break;
			
		case 3:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
						tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			break;
			
		case 4:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._60;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Bet;
					} else if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					// The negated check leaves tmpRet at its starting Bet when the four-card draw
					// is present, so BLUFFER only rolls for a fold without the draw.
					if (!(progressiveSequenceNumber == 4 || sameSuitNumber == 4)) {
						if (foldPerc > 0) {
							if (wantFold (foldPerc)) {
								tmpRet = BetResponseValues.Fold;
							} else {
								tmpRet = BetResponseValues.Bet;
							}
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			}
			break;
			
		// For example, with seven cards at TURN, a roll of 14.0 against the default of 15 folds
		// regardless of style.
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
				raiseFactor = BetResponseRaisePercentage._0;
				if (foldPerc > 0) {
					if (wantFold (foldPerc)) {
						tmpRet = BetResponseValues.Fold;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
				} else {
					tmpRet = BetResponseValues.Bet;
				}
			break;
			
		};
		return tmpRet;
	}
	/// <summary>
	/// Table named for Poker, laid out exactly like the royal flush and straight flush tables, with
	/// the same card-count cases, groups and raise sizes.
	/// </summary>
	private BetResponseValues getFinalToBetBasedOnCards_Poker(int totPlayerCards, PLAYINGSTYLE style, CardsCheckingController.CardsCheckResult checkData, out BetResponseRaisePercentage raiseFactor){
		BetResponseValues tmpRet = BetResponseValues.Bet;
		
		raiseFactor = BetResponseRaisePercentage._0;

		// Same phase lookup as the other tables. The chosen value only matters in the low group
		// and for five or more cards, the two places that call wantFold.
		int foldPerc = 0;
		switch (tennesseHandHelper.gameHandPhases) {		
		case TennesseHandHelper.GameHandPhases.HOLE:
			foldPerc = foldPercentage.onHOLE;
			break;
		case TennesseHandHelper.GameHandPhases.LAUNCH:
			foldPerc = foldPercentage.onLAUNCH;
			break;
		case TennesseHandHelper.GameHandPhases.BOAT:
			foldPerc = foldPercentage.onBOAT;
			break;
		case TennesseHandHelper.GameHandPhases.TURN:
			foldPerc = foldPercentage.onTURN;
			break;
		case TennesseHandHelper.GameHandPhases.RIVER:
			foldPerc = foldPercentage.onRIVER;
			break;
		}

		int progressiveSequenceNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.progressiveSequenceNumber;
		int sameSuitNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.sameSuit;
		


		
		// Card counts of 0, 1, or 10 and more fall through this switch, so the result stays Bet
		// with _0.
		switch (totPlayerCards) {
		case 2:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					tmpRet = BetResponseValues.Raise;
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			
			break;
			
		case 3:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					// raiseFactor is written before the draw test, so a BLUFFER that only bets
					// here still leaves _40 in the out parameter for the caller to store.
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			break;
			
		case 4:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					// With four cards and a Ten-or-better high card, AGRESSIVE is the only style
					// given _60. It raises when progressiveSequenceNumber or sameSuit reaches 4.
					raiseFactor = BetResponseRaisePercentage._60;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Bet;
					} else if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					if (!(progressiveSequenceNumber == 4 || sameSuitNumber == 4)) {
						if (foldPerc > 0) {
							if (wantFold (foldPerc)) {
								tmpRet = BetResponseValues.Fold;
							} else {
								tmpRet = BetResponseValues.Bet;
							}
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			}
			break;
			
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
				raiseFactor = BetResponseRaisePercentage._0;
				if (foldPerc > 0) {
					if (wantFold (foldPerc)) {
						tmpRet = BetResponseValues.Fold;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
				} else {
					tmpRet = BetResponseValues.Bet;
				}
			break;
			
		};
		return tmpRet;
	}

	/// <summary>
	/// Full house table, again the same in every case as the royal flush table.
	/// </summary>
	private BetResponseValues getFinalToBetBasedOnCards_FullHouse(int totPlayerCards, PLAYINGSTYLE style, CardsCheckingController.CardsCheckResult checkData, out BetResponseRaisePercentage raiseFactor){
		BetResponseValues tmpRet = BetResponseValues.Bet;
		
		raiseFactor = BetResponseRaisePercentage._0;

		int foldPerc = 0;
		switch (tennesseHandHelper.gameHandPhases) {		
		case TennesseHandHelper.GameHandPhases.HOLE:
			foldPerc = foldPercentage.onHOLE;
			break;
		case TennesseHandHelper.GameHandPhases.LAUNCH:
			foldPerc = foldPercentage.onLAUNCH;
			break;
		case TennesseHandHelper.GameHandPhases.BOAT:
			foldPerc = foldPercentage.onBOAT;
			break;
		case TennesseHandHelper.GameHandPhases.TURN:
			foldPerc = foldPercentage.onTURN;
			break;
		case TennesseHandHelper.GameHandPhases.RIVER:
			foldPerc = foldPercentage.onRIVER;
			break;
		}
		
		// For example, four cards with an Eight high card and progressiveSequenceNumber 4 give
		// TIGHT a Raise with _20 and AGRESSIVE a Raise with _40.
		int progressiveSequenceNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.progressiveSequenceNumber;
		int sameSuitNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.sameSuit;

		switch (totPlayerCards) {
		case 2:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					tmpRet = BetResponseValues.Raise;
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			
			break;
			
		// Three cards with a Six-to-Nine high card bet with _0 for every style; only the high
		// group can raise at this count.
		case 3:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			break;
			
		// For example, four cards with a King high card and no draw leave TIGHT on Bet with _20,
		// BLUFFER on Bet with _40, and AGRESSIVE on Bet with _60.
		case 4:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._60;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				// A TIGHT bot with a low high card and no four-card draw at RIVER folds on any
				// roll below the default of 20.
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Bet;
					} else if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					if (!(progressiveSequenceNumber == 4 || sameSuitNumber == 4)) {
						if (foldPerc > 0) {
							if (wantFold (foldPerc)) {
								tmpRet = BetResponseValues.Fold;
							} else {
								tmpRet = BetResponseValues.Bet;
							}
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			}
			break;
			
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
				raiseFactor = BetResponseRaisePercentage._0;
				if (foldPerc > 0) {
					if (wantFold (foldPerc)) {
						tmpRet = BetResponseValues.Fold;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
				} else {
					tmpRet = BetResponseValues.Bet;
				}
			break;
			
		};
		return tmpRet;
	}
	

	
	/// <summary>
	/// Flush table, case for case the same as the royal flush table.
	/// </summary>
	private BetResponseValues getFinalToBetBasedOnCards_Flush(int totPlayerCards, PLAYINGSTYLE style, CardsCheckingController.CardsCheckResult checkData, out BetResponseRaisePercentage raiseFactor){
		BetResponseValues tmpRet = BetResponseValues.Bet;
		
		raiseFactor = BetResponseRaisePercentage._0;

		int foldPerc = 0;
		switch (tennesseHandHelper.gameHandPhases) {		
		case TennesseHandHelper.GameHandPhases.HOLE:
			foldPerc = foldPercentage.onHOLE;
			break;
		case TennesseHandHelper.GameHandPhases.LAUNCH:
			foldPerc = foldPercentage.onLAUNCH;
			break;
		case TennesseHandHelper.GameHandPhases.BOAT:
			foldPerc = foldPercentage.onBOAT;
			break;
		case TennesseHandHelper.GameHandPhases.TURN:
			foldPerc = foldPercentage.onTURN;
			break;
		case TennesseHandHelper.GameHandPhases.RIVER:
			foldPerc = foldPercentage.onRIVER;
			break;
		}
		
		int progressiveSequenceNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.progressiveSequenceNumber;
		int sameSuitNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.sameSuit;
		
		
		// With two cards, an AGRESSIVE bot with a Jack high card raises with _20 in every phase,
		// since no fold roll sits on that branch.
		switch (totPlayerCards) {
		case 2:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					tmpRet = BetResponseValues.Raise;
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			
			break;
			
		// For example, three cards with an Ace high card, progressiveSequenceNumber 2 and sameSuit
		// 2 count as no draw. BLUFFER then bets but still reports _40.
		case 3:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			break;
			
		case 4:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._60;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Bet;
					} else if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					// BLUFFER with four cards and a low high card: with sameSuit 4 nothing is
					// assigned and the method returns the initial Bet. Without the draw at HOLE,
					// the default of 0 means it also bets.
					if (!(progressiveSequenceNumber == 4 || sameSuitNumber == 4)) {
						if (foldPerc > 0) {
							if (wantFold (foldPerc)) {
								tmpRet = BetResponseValues.Fold;
							} else {
								tmpRet = BetResponseValues.Bet;
							}
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			}
			break;
			
		// Five or more cards always pass through the fold roll first; with a fold chance of 0, the
		// result is a certain Bet.
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
				raiseFactor = BetResponseRaisePercentage._0;
				if (foldPerc > 0) {
					if (wantFold (foldPerc)) {
						tmpRet = BetResponseValues.Fold;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
				} else {
					tmpRet = BetResponseValues.Bet;
				}
			break;
			
		};
		return tmpRet;
	}

	/// <summary>
	/// Straight table; it repeats the royal flush table without any difference in branches or
	/// sizes.
	/// </summary>
	private BetResponseValues getFinalToBetBasedOnCards_Straight(int totPlayerCards, PLAYINGSTYLE style, CardsCheckingController.CardsCheckResult checkData, out BetResponseRaisePercentage raiseFactor){
		BetResponseValues tmpRet = BetResponseValues.Bet;
		
		raiseFactor = BetResponseRaisePercentage._0;

		int foldPerc = 0;
		switch (tennesseHandHelper.gameHandPhases) {		
		case TennesseHandHelper.GameHandPhases.HOLE:
			foldPerc = foldPercentage.onHOLE;
			break;
		case TennesseHandHelper.GameHandPhases.LAUNCH:
			foldPerc = foldPercentage.onLAUNCH;
			break;
		case TennesseHandHelper.GameHandPhases.BOAT:
			foldPerc = foldPercentage.onBOAT;
			break;
		case TennesseHandHelper.GameHandPhases.TURN:
			foldPerc = foldPercentage.onTURN;
			break;
		case TennesseHandHelper.GameHandPhases.RIVER:
			foldPerc = foldPercentage.onRIVER;
			break;
		}
		
		int progressiveSequenceNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.progressiveSequenceNumber;
		int sameSuitNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.sameSuit;
		
		switch (totPlayerCards) {
		case 2:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					tmpRet = BetResponseValues.Raise;
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			
			break;
			
		case 3:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			// For example, three cards with a Six high card give every style a plain Bet with _0,
			// whatever the draw counts.
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			break;
			
		// Four cards with a Two-to-Five high card is the only block at this count where a fold is
		// possible.
		case 4:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._60;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Bet;
					} else if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					if (!(progressiveSequenceNumber == 4 || sameSuitNumber == 4)) {
						if (foldPerc > 0) {
							if (wantFold (foldPerc)) {
								tmpRet = BetResponseValues.Fold;
							} else {
								tmpRet = BetResponseValues.Bet;
							}
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			}
			break;
			
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
				raiseFactor = BetResponseRaisePercentage._0;
				if (foldPerc > 0) {
					if (wantFold (foldPerc)) {
						tmpRet = BetResponseValues.Fold;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
				} else {
					tmpRet = BetResponseValues.Bet;
				}
			break;
			
		};
		return tmpRet;
	}
	
	/// <summary>
	/// Table named Tris. It follows the same layout as the other tables with one difference: with
	/// four cards and a Ten-or-better high card, BLUFFER reports _60 instead of _40.
	/// </summary>
	private BetResponseValues getFinalToBetBasedOnCards_Tris(int totPlayerCards, PLAYINGSTYLE style, CardsCheckingController.CardsCheckResult checkData, out BetResponseRaisePercentage raiseFactor){
		BetResponseValues tmpRet = BetResponseValues.Bet;
		
		raiseFactor = BetResponseRaisePercentage._0;

		int foldPerc = 0;
		switch (tennesseHandHelper.gameHandPhases) {		
		case TennesseHandHelper.GameHandPhases.HOLE:
			foldPerc = foldPercentage.onHOLE;
			break;
		case TennesseHandHelper.GameHandPhases.LAUNCH:
			foldPerc = foldPercentage.onLAUNCH;
			break;
		case TennesseHandHelper.GameHandPhases.BOAT:
			foldPerc = foldPercentage.onBOAT;
			break;
		case TennesseHandHelper.GameHandPhases.TURN:
			foldPerc = foldPercentage.onTURN;
			break;
		case TennesseHandHelper.GameHandPhases.RIVER:
			foldPerc = foldPercentage.onRIVER;
			break;
		}
		int progressiveSequenceNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.progressiveSequenceNumber;
		int sameSuitNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.sameSuit;
		
		switch (totPlayerCards) {
		case 2:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					tmpRet = BetResponseValues.Raise;
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			
			break;
			
		case 3:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				// For example, three cards with a Five high card at RIVER: TIGHT folds on a roll
				// under 20, while BLUFFER and AGRESSIVE bet.
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			break;
			
		case 4:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					// The one change from the shared layout: BLUFFER gets _60 here, the same as
					// AGRESSIVE.
					raiseFactor = BetResponseRaisePercentage._60;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._60;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Bet;
					} else if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					if (!(progressiveSequenceNumber == 4 || sameSuitNumber == 4)) {
						if (foldPerc > 0) {
							if (wantFold (foldPerc)) {
								tmpRet = BetResponseValues.Fold;
							} else {
								tmpRet = BetResponseValues.Bet;
							}
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			}
			break;
			
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
				raiseFactor = BetResponseRaisePercentage._0;
				if (foldPerc > 0) {
					if (wantFold (foldPerc)) {
						tmpRet = BetResponseValues.Fold;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
				} else {
					tmpRet = BetResponseValues.Bet;
				}
			break;
			
		};
		return tmpRet;
	}

	
	/// <summary>
	/// Two pair table, the same as the royal flush table in every case.
	/// </summary>
	private BetResponseValues getFinalToBetBasedOnCards_TwoPair(int totPlayerCards, PLAYINGSTYLE style, CardsCheckingController.CardsCheckResult checkData, out BetResponseRaisePercentage raiseFactor){
		BetResponseValues tmpRet = BetResponseValues.Bet;
		
		raiseFactor = BetResponseRaisePercentage._0;

		int foldPerc = 0;
		switch (tennesseHandHelper.gameHandPhases) {		
		case TennesseHandHelper.GameHandPhases.HOLE:
			foldPerc = foldPercentage.onHOLE;
			break;
		case TennesseHandHelper.GameHandPhases.LAUNCH:
			foldPerc = foldPercentage.onLAUNCH;
			break;
		case TennesseHandHelper.GameHandPhases.BOAT:
			foldPerc = foldPercentage.onBOAT;
			break;
		case TennesseHandHelper.GameHandPhases.TURN:
			foldPerc = foldPercentage.onTURN;
			break;
		case TennesseHandHelper.GameHandPhases.RIVER:
			foldPerc = foldPercentage.onRIVER;
			break;
		}
		int progressiveSequenceNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.progressiveSequenceNumber;
		int sameSuitNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.sameSuit;
		
		// All branches start from foldPerc and the two draw counts read above, so the card count
		// alone decides which of the four blocks runs.
		switch (totPlayerCards) {
		case 2:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					tmpRet = BetResponseValues.Raise;
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			
			break;
			
		case 3:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			break;
			
		// Four cards: the draw counts are now compared with 4, so a progressiveSequenceNumber of 3
		// no longer triggers a raise.
		case 4:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._60;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Bet;
					} else if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					if (!(progressiveSequenceNumber == 4 || sameSuitNumber == 4)) {
						if (foldPerc > 0) {
							if (wantFold (foldPerc)) {
								tmpRet = BetResponseValues.Fold;
							} else {
								tmpRet = BetResponseValues.Bet;
							}
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			}
			break;
			
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
				raiseFactor = BetResponseRaisePercentage._0;
				if (foldPerc > 0) {
					if (wantFold (foldPerc)) {
						tmpRet = BetResponseValues.Fold;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
				} else {
					tmpRet = BetResponseValues.Bet;
				}
			break;
			
		};
		return tmpRet;
	}
	
	/// <summary>
	/// Pair table. It differs from the shared layout once: with four cards and a Six-to-Nine high
	/// card, AGRESSIVE reports _60 instead of _40.
	/// </summary>
	private BetResponseValues getFinalToBetBasedOnCards_Pair(int totPlayerCards, PLAYINGSTYLE style, CardsCheckingController.CardsCheckResult checkData, out BetResponseRaisePercentage raiseFactor){
		BetResponseValues tmpRet = BetResponseValues.Bet;
		
		raiseFactor = BetResponseRaisePercentage._0;

		int foldPerc = 0;
		switch (tennesseHandHelper.gameHandPhases) {		
		case TennesseHandHelper.GameHandPhases.HOLE:
			foldPerc = foldPercentage.onHOLE;
			break;
		case TennesseHandHelper.GameHandPhases.LAUNCH:
			foldPerc = foldPercentage.onLAUNCH;
			break;
		case TennesseHandHelper.GameHandPhases.BOAT:
			foldPerc = foldPercentage.onBOAT;
			break;
		case TennesseHandHelper.GameHandPhases.TURN:
			foldPerc = foldPercentage.onTURN;
			break;
		case TennesseHandHelper.GameHandPhases.RIVER:
			foldPerc = foldPercentage.onRIVER;
			break;
		}
		int progressiveSequenceNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.progressiveSequenceNumber;
		int sameSuitNumber = gameManager.playerDataController.allPlayersPlayerDataList [tennesseHandHelper.currentUnderGun].cardsCheckResult.sameSuit;
		
		// Two-card block: an AGRESSIVE player with an Ace high card raises with _20, the only
		// raise possible at this count.
		switch (totPlayerCards) {
		case 2:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					tmpRet = BetResponseValues.Raise;
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			
			break;
			
		case 3:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 3 || sameSuitNumber == 3) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					tmpRet = BetResponseValues.Bet;
					break;
				}
				break;
				
				
			}
			break;
			
		case 4:
			switch (checkData.highCardInRank) {
				
			case CardsCheckingController.HighCardInRank.Ace:
			case CardsCheckingController.HighCardInRank.King:
			case CardsCheckingController.HighCardInRank.Queen:
			case CardsCheckingController.HighCardInRank.Jack:
			case CardsCheckingController.HighCardInRank.Ten:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._40;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._60;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			case CardsCheckingController.HighCardInRank.Nine:
			case CardsCheckingController.HighCardInRank.Eight:
			case CardsCheckingController.HighCardInRank.Seven:
			case CardsCheckingController.HighCardInRank.Six:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._20;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					// The one change from the shared layout: a medium-group AGRESSIVE player
					// raising on a four-card draw gets _60.
					raiseFactor = BetResponseRaisePercentage._60;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Raise;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
			case CardsCheckingController.HighCardInRank.Five:
			case CardsCheckingController.HighCardInRank.Four:
			case CardsCheckingController.HighCardInRank.Three:
			case CardsCheckingController.HighCardInRank.Two:
			default:
				
				switch (style) {
				case PLAYINGSTYLE.TIGHT:
					raiseFactor = BetResponseRaisePercentage._0;
					if (progressiveSequenceNumber == 4 || sameSuitNumber == 4) {
						tmpRet = BetResponseValues.Bet;
					} else if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
					
				case PLAYINGSTYLE.BLUFFER:
					raiseFactor = BetResponseRaisePercentage._0;
					if (!(progressiveSequenceNumber == 4 || sameSuitNumber == 4)) {
						if (foldPerc > 0) {
							if (wantFold (foldPerc)) {
								tmpRet = BetResponseValues.Fold;
							} else {
								tmpRet = BetResponseValues.Bet;
							}
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					}
					break;
					
				case PLAYINGSTYLE.AGRESSIVE:
					raiseFactor = BetResponseRaisePercentage._0;
					if (foldPerc > 0) {
						if (wantFold (foldPerc)) {
							tmpRet = BetResponseValues.Fold;
						} else {
							tmpRet = BetResponseValues.Bet;
						}
					} else {
						tmpRet = BetResponseValues.Bet;
					}
					break;
				}
				break;
				
				
			}
			break;
			
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
				// For example, a player with eight cards counted at HOLE never folds while onHOLE
				// is 0, and bets with _0.
				raiseFactor = BetResponseRaisePercentage._0;
				if (foldPerc > 0) {
					if (wantFold (foldPerc)) {
						tmpRet = BetResponseValues.Fold;
					} else {
						tmpRet = BetResponseValues.Bet;
					}
				} else {
					tmpRet = BetResponseValues.Bet;
				}
			break;
			
		};
		return tmpRet;
	}
	
	/// <summary>
	/// Rule lookup used by the older card path. It turns the high card into a group and the style
	/// into a BotType. It then packs these with the card count into a BetRequest and asks
	/// botSetting for the response for the given hand type. Both the action and the raise size come
	/// from that response.
	/// </summary>
	private BetResponseValues getFinalToBetBasedOnCards_AllTypes(int totPlayerCards, PLAYINGSTYLE style, CardsCheckingController.CardsCheckResult checkData, CardsCheckingController.CardsResultType toCheckResultType, out BetResponseRaisePercentage raiseFactor){
		// Overwritten from the response before the method returns, so this _20 only holds while
		// the lookup is under way.
		raiseFactor = BetResponseRaisePercentage._20;

		BetResponseValues tmpRet = BetResponseValues.Bet;


		BotsSettings.HighCardGroupValue highCardGroupValue = BotsSettings.HighCardGroupValue.Low;
		// A rank outside the listed cases keeps Low here, unlike the High fallback in
		// getResponceBasedOnCardsForPhases.
		switch (checkData.highCardInRank) {
		case CardsCheckingController.HighCardInRank.Ace:
		case CardsCheckingController.HighCardInRank.King:
		case CardsCheckingController.HighCardInRank.Queen:
		case CardsCheckingController.HighCardInRank.Jack:
		case CardsCheckingController.HighCardInRank.Ten:
			highCardGroupValue = BotsSettings.HighCardGroupValue.High;
			break;
		case CardsCheckingController.HighCardInRank.Nine:
		case CardsCheckingController.HighCardInRank.Eight:
		case CardsCheckingController.HighCardInRank.Seven:
		case CardsCheckingController.HighCardInRank.Six:
			highCardGroupValue = BotsSettings.HighCardGroupValue.Medium;
			break;
		case CardsCheckingController.HighCardInRank.Five:
		case CardsCheckingController.HighCardInRank.Four:
		case CardsCheckingController.HighCardInRank.Three:
		case CardsCheckingController.HighCardInRank.Two:
			highCardGroupValue = BotsSettings.HighCardGroupValue.Low;
			break;
		}


		BotsSettings.BotType botType = BotsSettings.BotType.BLUFFER;
		// style
		switch (style) {
		// Each style maps to the BotType of the same name; BLUFFER is also the value kept for any
		// style not listed.
		case PLAYINGSTYLE.AGRESSIVE:
			botType = BotsSettings.BotType.AGRESSIVE;
			break;
		case PLAYINGSTYLE.TIGHT:
			botType = BotsSettings.BotType.TIGHT;
			break;
		case PLAYINGSTYLE.BLUFFER:
			botType = BotsSettings.BotType.BLUFFER;
			break;
		}



		// The card count is passed in raw, unlike the new path, which buckets it into
		// BotCardsToCheckNumber; a count of 7, for example, stays 7.
		BotsSettings.BetRequest betRequest = new BotsSettings.BetRequest ();
		betRequest.botType = botType;
		betRequest.cardsNumber = totPlayerCards;
		betRequest.groupType = highCardGroupValue;
		Debug.Log (totPlayerCards + ")(" + toCheckResultType + ") < toCheckResultType #################################################(" + betRequest.botType + ")(" + betRequest.cardsNumber + ")(" + betRequest.groupType + ")=================================getFinalToBetBasedOnCards_HighCard===========================");
		BotsSettings.BetResponseHighCard responseHighCard = null;
		// FourOfKind is answered by getPokerResponse and ThreeOfAKind by getTrisResponse; each of
		// the ten listed types has its own getter.
		switch (toCheckResultType) {
		case CardsCheckingController.CardsResultType.HighCard:
			responseHighCard = botSetting.getHighCardResponse (betRequest);
			break;
		case CardsCheckingController.CardsResultType.Pair:
			responseHighCard = botSetting.getPairResponse (betRequest);
			break;
		case CardsCheckingController.CardsResultType.TwoPair:
			responseHighCard = botSetting.getTwoPairResponse (betRequest);
			break;
		case CardsCheckingController.CardsResultType.ThreeOfAKind:
			responseHighCard = botSetting.getTrisResponse (betRequest);
			break;
		case CardsCheckingController.CardsResultType.Straight:
			responseHighCard = botSetting.getStraightResponse (betRequest);
			break;
		case CardsCheckingController.CardsResultType.Flush:
			responseHighCard = botSetting.getFlushResponse (betRequest);
			break;
		case CardsCheckingController.CardsResultType.FullHouse:
			responseHighCard = botSetting.getFullHouseResponse (betRequest);
			break;
		case CardsCheckingController.CardsResultType.FourOfKind:
			responseHighCard = botSetting.getPokerResponse (betRequest);
			break;
		case CardsCheckingController.CardsResultType.StraightFlush:
			responseHighCard = botSetting.getStraightFlushResponse (betRequest);
			break;
		case CardsCheckingController.CardsResultType.RoyalFlush:
			responseHighCard = botSetting.getRoyalFlushResponse (betRequest);
			break;
		}
		
		// Both fields are read from the response, so the switch above must have matched the hand
		// type and the getter must have returned an object.
		raiseFactor = responseHighCard.raiseFactor;
		tmpRet = responseHighCard.response;
		
		Debug.Log (toCheckResultType + ") < toCheckResultType #################################################(" + botType + ")(" + totPlayerCards + ")(" + highCardGroupValue + ")=================================getFinalToBetBasedOnCards_HighCard===================================== raiseFactor : " + responseHighCard.raiseFactor + " response : " + responseHighCard.response);
		return tmpRet;
	}

	/// <summary>
	/// Returns true with a chance of percentage out of 100 and logs every roll. The roll covers [0,
	/// 100] and folds when it is strictly below the percentage. So 0 never folds, 35 folds on rolls
	/// up to just under 35, and anything above 100 always folds.
	/// </summary>
	private bool wantFold(int percentage){
		
		bool tmpRet = false;
		float _rand = UnityEngine.Random.Range( 0.0f, 100.0f );
		if ( _rand < percentage ){
			tmpRet = true;
		}
		Debug.Log ("wantFold *>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> percentage : " + percentage + " _rand : " + _rand + " tmpRet : " + tmpRet );
		return tmpRet;
	}
	#endregion
}
