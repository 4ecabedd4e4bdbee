/*
 * Prepares the table for each new hand and restarts play. Awake caches helper components, clamps
 * bot timing and applies view and debug options. ManualStart clears the per-hand state on the
 * helpers, waits for cleanUpTable, then copies round data from RoundSavedDataContainer into the
 * per-seat entries of playerDataController.allPlayersPlayerDataList, using either the daily
 * challenge rules or the free play rules. It then refreshes the UI and blinds, waits for bot
 * styles and a two-second pause, and hands control to executeStartGameHand. executeReproduceHand
 * is a separate debug path that builds two fixed hands from named card objects and goes straight
 * to showdown. Seat indices 0 to 4 are hard-coded throughout, so the player list and the saved
 * arrays must each hold at least five entries.
 */
using System.Collections;
using System.Collections.Generic;
using GallaDex.CardsUtility;
using UnityEngine;
using UnityEngine.UI;
using GallaDex.CoinsSystem;
using UnityEngine.SceneManagement;



public partial class GameControllerInHandsScene : MonoBehaviour
{

	#region setInitialValues


	/// <summary>
	/// Sets up a daily challenge round. In round 1 it resets the saved coins and states for all
	/// five seats and writes nothing to the per-seat list. In later rounds it copies the saved
	/// values into the list and picks the deck folder for the current round. The deck is always
	/// read from a file under DailyChallenge, so every player of the same challenge gets the same
	/// cards for a given round.
	/// </summary>
	private void setdataForDalyChallenge()
	{
		// PreDefinedDeck tells the cards container to load the deck from
		// currentPredefinedDeckFileName instead of shuffling.
		cardsContainer.deckCardsMode = BBCardsContainer.DeckCardsMode.PreDefinedDeck;

		// Logs the saved seat states before any changes, so the carried-over values can be
		// compared with the ones applied below.
		foreach (LocalGamePlayerDataController.PlayerStateOnTable theState in RoundSavedDataContainer.playerStateOnTable)
		{
			Debug.Log("************* setdataForDalyChallenge >>>>>>>>>>>>>>>> 0 >>>>>>>>>>>>>>>>>>>>>>>>>> playerStateOnTable  >>>>>>>>>>>>>>>>>>>>>>>>>>>>> : " + theState);
		}

		if (RoundSavedDataContainer.currentRound == 1)
		{
			cardsContainer.currentPredefinedDeckFileName = "DailyChallenge/CardsDeck_1/" + currentSharedPredefinedDeckFileName;

			// In the first round every seat starts with the same stack, playersCoinsAtStart,
			// whatever the previous game left behind.
			RoundSavedDataContainer.playersCoins[0] = RoundSavedDataContainer.playersCoinsAtStart;
			RoundSavedDataContainer.playersCoins[1] = RoundSavedDataContainer.playersCoinsAtStart;
			RoundSavedDataContainer.playersCoins[2] = RoundSavedDataContainer.playersCoinsAtStart;
			RoundSavedDataContainer.playersCoins[3] = RoundSavedDataContainer.playersCoinsAtStart;
			RoundSavedDataContainer.playersCoins[4] = RoundSavedDataContainer.playersCoinsAtStart;


			// Marks all seats as in the game for round 1, so players knocked out in an earlier
			// challenge do not stay out.
			RoundSavedDataContainer.playerStateOnTable[0] = LocalGamePlayerDataController.PlayerStateOnTable.InGame;
			RoundSavedDataContainer.playerStateOnTable[1] = LocalGamePlayerDataController.PlayerStateOnTable.InGame;
			RoundSavedDataContainer.playerStateOnTable[2] = LocalGamePlayerDataController.PlayerStateOnTable.InGame;
			RoundSavedDataContainer.playerStateOnTable[3] = LocalGamePlayerDataController.PlayerStateOnTable.InGame;
			RoundSavedDataContainer.playerStateOnTable[4] = LocalGamePlayerDataController.PlayerStateOnTable.InGame;



		}
		else
		{

			// The loop runs to the list's Count but reads the saved state array with the same
			// index, so that array must be at least as long as the list.
			for (int i = 0; i < playerDataController.allPlayersPlayerDataList.Count; i++)
			{
				// Only OutForCoins carries over between rounds. Any other saved state, such as a
				// fold from the last hand, becomes InGame again.
				if (RoundSavedDataContainer.playerStateOnTable[i] == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins)
				{
					playerDataController.allPlayersPlayerDataList[i].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins;
				}
				else
				{
					playerDataController.allPlayersPlayerDataList[i].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.InGame;
				}
			}

			// The round number picks the deck folder. For example, round 3 gives
			// "DailyChallenge/CardsDeck_3/" followed by the shared file name.
			cardsContainer.currentPredefinedDeckFileName = "DailyChallenge/CardsDeck_" + RoundSavedDataContainer.currentRound + "/" + currentSharedPredefinedDeckFileName;

			// Both coinsAtStart and coinsCurrent take the saved stack, so the hand starts with
			// nothing counted as already spent.
			playerDataController.allPlayersPlayerDataList[0].coinsAtStart = RoundSavedDataContainer.playersCoins[0];
			playerDataController.allPlayersPlayerDataList[1].coinsAtStart = RoundSavedDataContainer.playersCoins[1];
			playerDataController.allPlayersPlayerDataList[2].coinsAtStart = RoundSavedDataContainer.playersCoins[2];
			playerDataController.allPlayersPlayerDataList[3].coinsAtStart = RoundSavedDataContainer.playersCoins[3];
			playerDataController.allPlayersPlayerDataList[4].coinsAtStart = RoundSavedDataContainer.playersCoins[4];

			playerDataController.allPlayersPlayerDataList[0].coinsCurrent = RoundSavedDataContainer.playersCoins[0];
			playerDataController.allPlayersPlayerDataList[1].coinsCurrent = RoundSavedDataContainer.playersCoins[1];
			playerDataController.allPlayersPlayerDataList[2].coinsCurrent = RoundSavedDataContainer.playersCoins[2];
			playerDataController.allPlayersPlayerDataList[3].coinsCurrent = RoundSavedDataContainer.playersCoins[3];
			playerDataController.allPlayersPlayerDataList[4].coinsCurrent = RoundSavedDataContainer.playersCoins[4];

		}
		// Dumps the round setup (deck file, round, dealer, blinds and the five saved stacks) after
		// the values above have been applied.
		Debug.Log("setdataForDalyChallenge >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> : " + 
			currentSharedPredefinedDeckFileName +
			"\ncurrentRound : " + RoundSavedDataContainer.currentRound +
			"\ncurrentDealer : " + RoundSavedDataContainer.currentDealer +
			"\n currentDealer : " + RoundSavedDataContainer.currentDealer +
			"\n openingBlind : " + RoundSavedDataContainer.openingBlind +
			"\n smallBlind : " + RoundSavedDataContainer.smallBlind +
			"\n bigBlind : " + RoundSavedDataContainer.bigBlind +
			"\n coins 0 : " + RoundSavedDataContainer.playersCoins[0] +
			"\n coins 1 : " + RoundSavedDataContainer.playersCoins[1] +
			"\n coins 2 : " + RoundSavedDataContainer.playersCoins[2] +
			"\n coins 3 : " + RoundSavedDataContainer.playersCoins[3] +
			"\n coins 4 : " + RoundSavedDataContainer.playersCoins[4]);

		// Logs each seat's final state on the table.
		foreach (LocalGamePlayerDataController.AllPlayersPlayerData theData in playerDataController.allPlayersPlayerDataList)
		{
			Debug.Log(theData._posOnTable  + ")setdataForDalyChallenge >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> playerStateOnTable : " + theData.playerStateOnTable);
		}
	}


	/// <summary>
	/// Sets up a free play round. It uses the same round 1 versus later-round split as the daily
	/// challenge, but the deck mode is RandomDeck. Its round 1 branch can also seed individual
	/// seats with bounty-hunter test stacks.
	/// </summary>
	private void setdataForFreePlay()
	{
		if (isTutoriaScene)
		{
			cardsContainer.deckCardsMode = BBCardsContainer.DeckCardsMode.RandomDeck;
		}
		else
		{
			cardsContainer.deckCardsMode = BBCardsContainer.DeckCardsMode.RandomDeck;
		}
		// In round 1 a predefined file name is still assigned, but with RandomDeck set above the
		// deck mode decides how cards are dealt.
		if (RoundSavedDataContainer.currentRound == 1)
		{
			cardsContainer.currentPredefinedDeckFileName = "DailyChallenge/CardsDeck_1/" + currentSharedPredefinedDeckFileName;

			// Seeds all five saved stacks. With simulateSetBotOut on, a seat whose idxToPutOut
			// entry is not -1 gets its coinsToGive value instead. For example, if idxToPutOut[2]
			// is 3 and coinsToGive[2] is 50, seat 2 starts with 50 and the other seats start with
			// playersCoinsAtStart.
			for (int i = 0; i < 5; i++)
			{
				if (bountyHunterPrizeData.simulateSetBotOut)
				{

					if (bountyHunterPrizeData.idxToPutOut[i] != -1)
					{
						RoundSavedDataContainer.playersCoins[i] = bountyHunterPrizeData.coinsToGive[i];
					}
					else
					{
						RoundSavedDataContainer.playersCoins[i] = RoundSavedDataContainer.playersCoinsAtStart;
					}
				}
				else
				{
					RoundSavedDataContainer.playersCoins[i] = RoundSavedDataContainer.playersCoinsAtStart;
				}

			}


			// All seats start round 1 in the game, regardless of the states saved earlier.
			RoundSavedDataContainer.playerStateOnTable[0] = LocalGamePlayerDataController.PlayerStateOnTable.InGame;
			RoundSavedDataContainer.playerStateOnTable[1] = LocalGamePlayerDataController.PlayerStateOnTable.InGame;
			RoundSavedDataContainer.playerStateOnTable[2] = LocalGamePlayerDataController.PlayerStateOnTable.InGame;
			RoundSavedDataContainer.playerStateOnTable[3] = LocalGamePlayerDataController.PlayerStateOnTable.InGame;
			RoundSavedDataContainer.playerStateOnTable[4] = LocalGamePlayerDataController.PlayerStateOnTable.InGame;


		}
		else
		{

			// In later rounds the saved stacks become both the starting and the current coins. The
			// seat states are then restored with the same OutForCoins-only rule as the daily
			// challenge.
			playerDataController.allPlayersPlayerDataList[0].coinsAtStart = RoundSavedDataContainer.playersCoins[0];
			playerDataController.allPlayersPlayerDataList[1].coinsAtStart = RoundSavedDataContainer.playersCoins[1];
			playerDataController.allPlayersPlayerDataList[2].coinsAtStart = RoundSavedDataContainer.playersCoins[2];
			playerDataController.allPlayersPlayerDataList[3].coinsAtStart = RoundSavedDataContainer.playersCoins[3];
			playerDataController.allPlayersPlayerDataList[4].coinsAtStart = RoundSavedDataContainer.playersCoins[4];

			playerDataController.allPlayersPlayerDataList[0].coinsCurrent = RoundSavedDataContainer.playersCoins[0];
			playerDataController.allPlayersPlayerDataList[1].coinsCurrent = RoundSavedDataContainer.playersCoins[1];
			playerDataController.allPlayersPlayerDataList[2].coinsCurrent = RoundSavedDataContainer.playersCoins[2];
			playerDataController.allPlayersPlayerDataList[3].coinsCurrent = RoundSavedDataContainer.playersCoins[3];
			playerDataController.allPlayersPlayerDataList[4].coinsCurrent = RoundSavedDataContainer.playersCoins[4];

			for (int i = 0; i < playerDataController.allPlayersPlayerDataList.Count; i++)
			{
				if (RoundSavedDataContainer.playerStateOnTable[i] == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins)
				{
					playerDataController.allPlayersPlayerDataList[i].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins;
				}
				else
				{
					playerDataController.allPlayersPlayerDataList[i].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.InGame;
				}
			}
		}
	}

	/// <summary>
	/// Debug coroutine that recreates a fixed showdown. It parses card values from the names of the
	/// objects in debugReproduce, gives seat 1 its own cards plus the community cards, and gives
	/// seat 0 its own cards plus the same community cards. It then evaluates both hands, folds
	/// seats 2 to 4 and starts the showdown phase.
	/// </summary>
	IEnumerator executeReproduceHand()
	{

		Vector2 cardValue = Vector2.zero;
		CardsCheckingController.CardsCheckResult cardsCheckResult = null;
		for (int i = 0; i < debugReproduce.cardsPlayer_1.Count; i++)
		{

			// Card names must contain at least two numeric parts separated by '_'. The second part
			// becomes x and the first becomes y. For example, "1_3" gives cardValue (3, 1), and
			// because y is 1, cardValueAce becomes (3, 14). float.Parse throws on parts that are
			// not numbers.
			cardValue = new Vector2(float.Parse(debugReproduce.cardsPlayer_1[i].name.Split(new char[] { '_' })[1]), float.Parse(debugReproduce.cardsPlayer_1[i].name.Split(new char[] { '_' })[0]));
			debugReproduce.cardsPlayer_1[i].cardValue = cardValue;
			// cardValueAce keeps a second copy of the value in which a y of 1 is stored as 14, so
			// that card can rank above 13.
			if (cardValue.y == 1)
			{
				debugReproduce.cardsPlayer_1[i].cardValueAce = new Vector2(cardValue.x, 14f);
			}
			else
			{
				debugReproduce.cardsPlayer_1[i].cardValueAce = new Vector2(cardValue.x, cardValue.y);
			}
			debugReproduce.cardsPlayer_1[i].playerOwnerIdxOnTable = 1;
			playerDataController.allPlayersPlayerDataList[1].playerCards.Add(debugReproduce.cardsPlayer_1[i]);
		}

		for (int i = 0; i < debugReproduce.cardsPlayer_0.Count; i++)
		{


			cardValue = new Vector2(float.Parse(debugReproduce.cardsPlayer_0[i].name.Split(new char[] { '_' })[1]), float.Parse(debugReproduce.cardsPlayer_0[i].name.Split(new char[] { '_' })[0]));
			debugReproduce.cardsPlayer_0[i].cardValue = cardValue;
			if (cardValue.y == 1)
			{
				debugReproduce.cardsPlayer_0[i].cardValueAce = new Vector2(cardValue.x, 14f);
			}
			else
			{
				debugReproduce.cardsPlayer_0[i].cardValueAce = new Vector2(cardValue.x, cardValue.y);
			}
			debugReproduce.cardsPlayer_0[i].playerOwnerIdxOnTable = 1;
			playerDataController.allPlayersPlayerDataList[0].playerCards.Add(debugReproduce.cardsPlayer_0[i]);


		}

		// The community cards are added to seat 1 here and then, as the same BBcard objects, to
		// seat 0 in the next loop. Their playerOwnerIdxOnTable therefore ends at 0.
		for (int i = 0; i < debugReproduce.cardsComunity.Count; i++)
		{


			cardValue = new Vector2(float.Parse(debugReproduce.cardsComunity[i].name.Split(new char[] { '_' })[1]), float.Parse(debugReproduce.cardsComunity[i].name.Split(new char[] { '_' })[0]));
			debugReproduce.cardsComunity[i].cardValue = cardValue;
			if (cardValue.y == 1)
			{
				debugReproduce.cardsComunity[i].cardValueAce = new Vector2(cardValue.x, 14f);
			}
			else
			{
				debugReproduce.cardsComunity[i].cardValueAce = new Vector2(cardValue.x, cardValue.y);
			}
			debugReproduce.cardsComunity[i].playerOwnerIdxOnTable = 1;
			playerDataController.allPlayersPlayerDataList[1].playerCards.Add(debugReproduce.cardsComunity[i]);
		}

		for (int i = 0; i < debugReproduce.cardsComunity.Count; i++)
		{


			cardValue = new Vector2(float.Parse(debugReproduce.cardsComunity[i].name.Split(new char[] { '_' })[1]), float.Parse(debugReproduce.cardsComunity[i].name.Split(new char[] { '_' })[0]));
			debugReproduce.cardsComunity[i].cardValue = cardValue;
			if (cardValue.y == 1)
			{
				debugReproduce.cardsComunity[i].cardValueAce = new Vector2(cardValue.x, 14f);
			}
			else
			{
				debugReproduce.cardsComunity[i].cardValueAce = new Vector2(cardValue.x, cardValue.y);
			}
			debugReproduce.cardsComunity[i].playerOwnerIdxOnTable = 0;
			playerDataController.allPlayersPlayerDataList[0].playerCards.Add(debugReproduce.cardsComunity[i]);
		}


		// Each hand is scored by CardsCheckingController on this GameObject and stored on the
		// seat. Seats 0 and 1 must each hold their full card list before this runs.
		cardsCheckResult = GetComponent<CardsCheckingController>().getCardsResult(playerDataController.allPlayersPlayerDataList[1].playerCards, 1);
		playerDataController.allPlayersPlayerDataList[1].cardsCheckResult = cardsCheckResult;
		playerDataController.allPlayersPlayerDataList[1].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.InGame;

		cardsCheckResult = GetComponent<CardsCheckingController>().getCardsResult(playerDataController.allPlayersPlayerDataList[0].playerCards, 0);
		playerDataController.allPlayersPlayerDataList[0].cardsCheckResult = cardsCheckResult;
		playerDataController.allPlayersPlayerDataList[0].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.InGame;

		// Folding seats 2 to 4 leaves only seats 0 and 1 to compare at showdown.
		playerDataController.allPlayersPlayerDataList[2].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.Fold;
		playerDataController.allPlayersPlayerDataList[3].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.Fold;
		playerDataController.allPlayersPlayerDataList[4].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.Fold;

		// The showdown coroutine is started without being awaited, so this coroutine ends right
		// away while the showdown keeps running.
		StartCoroutine(GetComponent<GameHandShowDown>().executeShowDownPhase(false, true));




		yield break;
	}

	#endregion


	// Use this for initialization
	void Awake()
	{
		// A SkillZ game always turns on web-server logging, whatever the field was set to.
		if (isSkillZGame)
		{
			wantLogOnWebServer = true;
		}


		// When a hand is being continued, the hand background and the listed objects are shown at
		// once instead of waiting for a transition.
		if (isContinuingTheHand)
		{
			transitionData.environmentImage.sprite = transitionData.handImage;
			foreach (GameObject game in transitionData.toEnableList)
			{
				game.SetActive(true);
			}
		}
		// Saved bot thinking times below 0.7 seconds are reset. For example, 0.5 becomes 1, and
		// SecsBetweenSelection is also forced to 1 even if it was set to a different value.
		if (RoundSavedDataContainer.BotsThinkingSeconds < 0.7f)
		{
			RoundSavedDataContainer.BotsThinkingSeconds = 1f;
			RoundSavedDataContainer.SecsBetweenSelection = 1f;
		}

		if (staticAutomateHumanPlayerBet)
		{
			automateHumanPlayerBet = true;
		}

		// Picks the game mode entry whose gameIdx matches gamesTypeModeDataIdx. If no entry
		// matches, Find returns the default value.
		gamesTypeModeData = dataContainerScriptable.gamesTypeModeData.Find(item => item.gameIdx == gamesTypeModeDataIdx);


		// Both helpers come from this GameObject. ManualStart and executeReproduceHand use them,
		// so Awake must run before either one starts.
		tennesseHandHelper = GetComponent<TennesseHandHelper>();
		botsAIHelper = GetComponent<LocalBotsAIHelper>();

		// The advanced view setting is only applied when bots' cards are hidden. The static
		// IsAdvancedView flag chooses which mode is used.
		if (!showBotsCards)
		{
			if (TennesseHandHelper.IsAdvancedView)
			{
				setAdvancedView(true);
			}
			else
			{
				setAdvancedView(false);
			}
		}

		// Copies the clamped timing values into this controller. ManualStart copies them again
		// after the round data is set up.
		BotsThinkingSeconds = RoundSavedDataContainer.BotsThinkingSeconds;
		SecsBetweenSelection = RoundSavedDataContainer.SecsBetweenSelection;


		// Searches the scene for the leaderboard controller. The result is null if none exists,
		// and ManualStart later starts a coroutine on it.
		leaderBoardsController = FindObjectOfType(typeof(LeaderBoardsController)) as LeaderBoardsController;

		setImageAnim();
		executeSetSpeedUp("DEACTIVATE_BUTTON");


		// Debug option that overwrites the stored player coin total with 1000.
		if (bountyHunterPrizeData.simulateGiveTotalCoinsToPlayer)
		{
			PlayerPrefs.SetFloat("PLAYER_COINS", 1000f);
		}
	}

	/// <summary>
	/// Clears cards, bets, raise counters, flags and showdown visuals on all five seats so a new
	/// hand starts from zero, then hides the round-end panel and the gift button.
	/// </summary>
	IEnumerator cleanUpTable()
	{
		// The container's card removal is started but not awaited, so it may still be running
		// while the seats are reset below.
		StartCoroutine(cardsContainer.cleanUpTable(BBCardsContainer.CleanUpTableMode.RemoveAllCards, 0, 0));

		for (int i = 0; i < 5; i++)
		{
			playerDataController.allPlayersPlayerDataList[i].ShowDownPanel.gameObject.SetActive(false);


			playerDataController.allPlayersPlayerDataList[i].coinsCurrentBettedGlobal = 0;
			playerDataController.allPlayersPlayerDataList[i].coinsCurrentBettedLastPhase = 0;
			// A new card list replaces the old one, so cards from the last hand never count toward
			// the next evaluation.
			playerDataController.allPlayersPlayerDataList[i].playerCards = new List<BBcard>();
			playerDataController.allPlayersPlayerDataList[i].currentRaiseOnHandRound = 0;
			playerDataController.allPlayersPlayerDataList[i].generalRaiseCounter_Hole = 0;
			playerDataController.allPlayersPlayerDataList[i].generalRaiseCounter_Launch = 0;
			playerDataController.allPlayersPlayerDataList[i].generalRaiseCounter_Turn = 0;
			playerDataController.allPlayersPlayerDataList[i].generalRaiseCounter_Boat = 0;
			playerDataController.allPlayersPlayerDataList[i].generalRaiseCounter_River = 0;
			playerDataController.allPlayersPlayerDataList[i].isTheLastPlayerOnRound = false;
			playerDataController.allPlayersPlayerDataList[i].isTheFirstPlayerOnRound = false;
			playerDataController.allPlayersPlayerDataList[i].hasPlayerDiscartedCards = false;

			// Stops the turn and river indicator blinking, restores their first sprite and hides
			// them.
			playerDataController.allPlayersPlayerDataList[i].ImageNoRiverAndTurn_Turn.gameObject.GetComponent<BlinkImage>().setBlink(false);
			playerDataController.allPlayersPlayerDataList[i].ImageNoRiverAndTurn_River.gameObject.GetComponent<BlinkImage>().setBlink(false);
			playerDataController.allPlayersPlayerDataList[i].ImageNoRiverAndTurn_Turn.sprite = playerDataController.allPlayersPlayerDataList[i].ImageNoRiverAndTurn_Turn.gameObject.GetComponent<BlinkImage>().theImageOne;
			playerDataController.allPlayersPlayerDataList[i].ImageNoRiverAndTurn_River.sprite = playerDataController.allPlayersPlayerDataList[i].ImageNoRiverAndTurn_River.gameObject.GetComponent<BlinkImage>().theImageOne;
			playerDataController.allPlayersPlayerDataList[i].ImageNoRiverAndTurn_Turn.enabled = false;
			playerDataController.allPlayersPlayerDataList[i].ImageNoRiverAndTurn_River.enabled = false;

			// The showdown panel is switched on, its winner and position parts are re-enabled, and
			// then it is switched off again. This leaves the panel hidden but with those parts
			// ready for the next showdown.
			playerDataController.allPlayersPlayerDataList[i].ShowDownPanel.gameObject.SetActive(true);


			playerDataController.allPlayersPlayerDataList[i].ShowDownPanel.Find("ImageWinner").gameObject.SetActive(true);
			playerDataController.allPlayersPlayerDataList[i].ShowDownPanel.Find("ImagePosition").GetComponent<Image>().enabled = true;
			playerDataController.allPlayersPlayerDataList[i].ShowDownPanel.Find("ImagePosition/Text").GetComponent<Text>().enabled = true;
			playerDataController.allPlayersPlayerDataList[i].ShowDownPanel.Find("ImagePosition").GetComponent<BlinkImage>().enabled = true;
			playerDataController.allPlayersPlayerDataList[i].ShowDownPanel.gameObject.SetActive(false);


			playerDataController.allPlayersPlayerDataList[i].TextCurrentCoins.color = Color.white;
			playerDataController.allPlayersPlayerDataList[i].alradyShowedPrizePanel = false;


			// Restores the use of turn and river for every seat at the start of each hand.
			playerDataController.allPlayersPlayerDataList[i].canUseTurn = true;
			playerDataController.allPlayersPlayerDataList[i].canUseRiver = true;

		}
		PanelRoundEnds.SetActive(false);
		variousUIComponents.ImageGiftButtonRoot.SetActive(false);
		yield break;
	}

	/// <summary>
	/// Restarts a hand from scratch. It resets speed-up, betting and bounty state, waits for the
	/// table cleanup, then applies daily challenge or free play round data. Next it refreshes the
	/// UI, blinds and leaderboard and waits for bot styles. After a two-second pause it starts
	/// executeStartGameHand.
	/// </summary>
	IEnumerator ManualStart()
	{
		LeaderBoardsController.savedWonPot = 0;
		speedUpHandData.isSuperSpeedUp = false;
		speedUpHandData.speedUpHandValue = 0.5f;
		speedUpHandData.isSpeedUpHand = false;
		speedUpHandData.isSpeedUpCountDown = false;

		// Betting state on the hand helper goes back to zero, with the opening blind as the first
		// action requested. The under-the-gun seat is set again from the saved dealer further
		// down.
		tennesseHandHelper.currentUnderGun = 0;
		tennesseHandHelper.isClosingRoundState = false;
		tennesseHandHelper.currentActionRequestType = TennesseHandHelper.ActionRequestType.OpeningBlind;
		tennesseHandHelper.currentBetOnTablePot = 0;
		tennesseHandHelper.currentLastBetValue = 0;
		tennesseHandHelper.currentValueToBetNow = 0;
		tennesseHandHelper.currentValueToMaxRaiseNow = 0;
		tennesseHandHelper.currentToStayOnTable = 0;
		tennesseHandHelper.hasOnePlayerBetOnThisHandRound = false;
		tennesseHandHelper.currentDealer = 0;
		tennesseHandHelper.responseFromJobHasRaise = false;
		tennesseHandHelper.responseFromJobDone = false;

		ImageSecretOpenPanel.SetActive(true);
		ButtonOpenHand.GetComponent<Button>().interactable = false;
		ButtonSecretHand.GetComponent<Button>().interactable = false;

		gotResponseFromPlayer = false;
		isCheckingRound = false;
		// New lists for players gone out and a zeroed prize keep bounty payouts from the last hand
		// from carrying over.
		bountyHunterPrizeData.listOfPlayersGoneOut = new List<int>();
		bountyHunterPrizeData.listOfPlayersGoneOutPosOnTable = new List<int>();
		bountyHunterPrizeData.gotSuperBonus = false;
		bountyHunterPrizeData.currentPrizeValue = 0;
		bountyHunterPrizeData.currentBotPosOnTable = 0;
		bountyHunterPrizeData.currentBotIdxOnScriptable = 0;
		bountyHunterPrizeData.cumulatePrizeValue = 0;
		bountyHunterPrizeData.botImage.transform.Find("TextHumanName").GetComponent<Text>().text = "";
		bountyHunterPrizeData.TextTitle.text = "Warning!";
		// Cleanup is awaited before the round data is applied, so the seat values set next are not
		// overwritten by the reset.
		yield return StartCoroutine(cleanUpTable());
		if (isDailyChallenge){
			setdataForDalyChallenge();
			setDealerBouble(true,"Daily Challenge Game Hands!",true,false,true);
		}else{
			setdataForFreePlay();
			setDealerBouble(true,"Free Game Hands!",true,false,true);
		}
		// Takes the timing values again from the saved data, which Awake may have clamped.
		BotsThinkingSeconds = RoundSavedDataContainer.BotsThinkingSeconds;
		SecsBetweenSelection = RoundSavedDataContainer.SecsBetweenSelection;



		GameHandMenOverBoard.contDownSpeed = 1f;
		variousUIComponents.TextPlayerTotalCoins.text = BBChipController.getCashValueFromFloatStatic(CoinsSystemScriptable.static_getPlayerCoins());
		// The first seat to act is the saved dealer, not the dealer reset to 0 above.
		tennesseHandHelper.currentUnderGun = RoundSavedDataContainer.currentDealer;
		tennesseHandHelper.currentBetOnTablePot = 0;
		tennesseHandHelper.setlastPlayerOnRound(RoundSavedDataContainer.currentLastPlayer, true);
		// Fills the seats using the stored player name and the shared starting stack. This runs
		// after the round setup, so it sees the coins and states applied there.
		setStartingPlayersValue(PlayerPrefs.GetString("PLAYER_NAME"), RoundSavedDataContainer.playersCoinsAtStart);
		setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.HandDifficulty, tennesseHandHelper.gameHandDifficulty.ToString());
		setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.GameType, tennesseHandHelper.gameHandType.ToString());
		tennesseHandHelper.gameHandPhases = TennesseHandHelper.GameHandPhases.BLIND_BET;
		setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.CurrentPhase, tennesseHandHelper.gameHandPhases.ToString());
		setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.LastBet, "0");
		setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.OnTablePotBets, "0");

		// Shows the three saved blind amounts, then marks which seats pay them.
		setHandActionTextComponent(RoundSavedDataContainer.openingBlind, TennesseHandHelper.PlayersLastAction.OpeningBlind);
		setHandActionTextComponent(RoundSavedDataContainer.smallBlind, TennesseHandHelper.PlayersLastAction.SmallBlind);
		setHandActionTextComponent(RoundSavedDataContainer.bigBlind, TennesseHandHelper.PlayersLastAction.BigBlind);

		setHandPlayersBlindState(RoundSavedDataContainer.openingBlind, RoundSavedDataContainer.smallBlind, RoundSavedDataContainer.bigBlind);

		LeaderBoardsController.updateHandPlayed();
		LeaderBoardsController.LeaderBoardMessage[] theMessage = new LeaderBoardsController.LeaderBoardMessage[]{LeaderBoardsController.LeaderBoardMessage.Percentage};
		// The ranking update and the first bet display are started without being awaited and run
		// alongside the rest of this setup.
		StartCoroutine(leaderBoardsController.gotHandEndsUpdateRankingHub(theMessage));
		StartCoroutine(setLastPlayerBetValue(true, tennesseHandHelper.currentUnderGun, true, false, 0f, false));
		GetComponent<GameHandMenOverBoard>().resetOnRestart();
		gameHandStopped = false;

		allGameHandTextComponent.TextLaunchOnComunity.SetActive(false);
		allGameHandTextComponent.TextTurnOnComunity.SetActive(false);
		allGameHandTextComponent.TextRiverOnComunity.SetActive(false);


		Debug.Log("============================= Manual Start ==============1=========");
		// Bot playing styles must be set before the hand begins, so this step is awaited.
		yield return StartCoroutine(setBotsPlayingStyle());
		Debug.Log("============================= Manual Start =============2==========");
		savedEndData = false;


		// After a two-second pause the hand itself starts as a separate coroutine, and ManualStart
		// ends.
		yield return new WaitForSeconds(2f);
		StartCoroutine(executeStartGameHand());

	}

}
