/*
 * Runs the end-of-hand showdown for a card table scene. It evaluates each remaining player's
 * cards, ranks the players, splits the pot among those ranked first, and drives the result panels,
 * sounds, leaderboard messages and unlock popups. executeShowDownPhase is the entry coroutine: it
 * calls updateCardsResult to store a CardsCheckResult on each player, then setShowDownUI, which
 * builds winnerRakList through getPlayerRankList from those stored results and pays out from it.
 * Player data, pot and UI objects live on the GameControllerInHandsScene and TennesseHandHelper
 * components cached in Start, so Start must have run before a showdown starts. A separate pair-tie
 * path, extraCheckWinnerRankListForPair with goExecuteCheckOnPair, can rewrite posInRank values in
 * the rows held by winnerRakList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GallaDex.CardsUtility;
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects GameControllerInHandsScene, TennesseHandHelper and CardsCheckingController on the same
/// GameObject. The first two are cached in Start, while CardsCheckingController is fetched with
/// GetComponent at each use.
/// </summary>
public class GameHandShowDown : MonoBehaviour
{
	/// <summary>
	/// One ranking row per player taken into the showdown. posInRank starts at 0 and
	/// getPlayerRankList sets it to a value from 1 to 6. playerTablePos is the player's index in
	/// allPlayersPlayerDataList. The HighCardInRank fields are the sort and equality keys, in the
	/// order getPlayerRankList lists them.
	/// </summary>
	[Serializable]
	public class WinnerRakList
	{
		public int posInRank;
		public int playerTablePos;
		public CardsCheckingController.CardsResultType cardsResultType;
		public CardsCheckingController.HighCardInRank highCardInRank;
		public CardsCheckingController.HighCardInRank highCardInRankKicker;
		/// <summary>
		/// Unlike the other fields, the second and third kicker are derived in getPlayerRankList
		/// from the player's BBcard kickers instead of being copied from the stored result.
		/// </summary>
		public CardsCheckingController.HighCardInRank highCardInRankKicker_2;
		public CardsCheckingController.HighCardInRank highCardInRankKicker_3;
		/// <summary>
		/// Copied from lowerInTwoPairCardValue and lowerInFullHouseCardValue of the player's
		/// result; they rank just after highCardInRank.
		/// </summary>
		public CardsCheckingController.HighCardInRank highSecondValueOnTwoPair;
		public CardsCheckingController.HighCardInRank highSecondValueOnFull;

		/// <summary>
		/// Five flush ranks and five high-card ranks, copied element by element from the two rank
		/// arrays of the player's result.
		/// </summary>
		public CardsCheckingController.HighCardInRank flush_0;
		public CardsCheckingController.HighCardInRank flush_1;
		public CardsCheckingController.HighCardInRank flush_2;
		public CardsCheckingController.HighCardInRank flush_3;
		public CardsCheckingController.HighCardInRank flush_4;
		public CardsCheckingController.HighCardInRank highCards_0;
		public CardsCheckingController.HighCardInRank highCards_1;
		public CardsCheckingController.HighCardInRank highCards_2;
		public CardsCheckingController.HighCardInRank highCards_3;
		public CardsCheckingController.HighCardInRank highCards_4;
	}

	/// <summary>
	/// Per-player snapshot built by extraCheckWinnerRankListForPair. It holds whether the player
	/// could use the turn and river cards, the posInRank copied into winnerListPos, and the
	/// player's kicker cards, high card and winning cards. It is used to compare players whose
	/// pairs tied.
	/// </summary>
	[Serializable]
	public class AfterResultCheck
	{
		public int playerPos;
		public bool canUseTurn;
		public bool canUseRiver;
		public int winnerListPos;
		public BBcard kicker;
		public BBcard kicker_2;
		public BBcard kicker_3;
		public CardsCheckingController.HighCardInRank highCardInRank;
		public CardsCheckingController.CardsResultType cardsResultType;
		public List<BBcard> winningCardsList = new List<BBcard>();
	}

	/// <summary>
	/// Table index of the player last paid as a winner by setShowDownUI. It is reset to -1 at the
	/// start of that call and left at -1 if no row has posInRank 1. Being static, its value is
	/// shared by every instance.
	/// </summary>
	public static int lastWinnerIdx = -1;

	public GameObject CanvasUnlockCowBoyDifficulty;
	/// <summary>
	/// Ranking from the latest setShowDownUI call. The pair-tie coroutines read and change these
	/// same row objects.
	/// </summary>
	public List<WinnerRakList> winnerRakList;
	private GameControllerInHandsScene gameController;
	private TennesseHandHelper tennesseHandHelper;
	private LeaderBoardsController leaderBoardsController;

	/// <summary>
	/// Filled by extraCheckWinnerRankListForPair with one entry per Pair row. The SameHighCard list
	/// is the subset returned by getListOfSameRankAndSameBestHighCard, and it is what
	/// goExecuteCheckOnPair reads.
	/// </summary>
	public List<AfterResultCheck> publicAfterResultCheck;
	public List<AfterResultCheck> publicAfterResultCheckSameHighCard;
	public List<AfterResultCheck> publicAfterResultCheckTris;
	public List<AfterResultCheck> publicAfterResultCheckSameHighCardTris;

	/// <summary>
	/// Caches the controllers the showdown reads. leaderBoardsController is searched for across the
	/// scene and may be null, so every use below checks it first.
	/// </summary>
	private void Start()
	{
		gameController = GetComponent<GameControllerInHandsScene>();
		tennesseHandHelper = GetComponent<TennesseHandHelper>();

		leaderBoardsController = FindObjectOfType(typeof(LeaderBoardsController)) as LeaderBoardsController;
	}

	/// <summary>
	/// Entry coroutine for the showdown. With justTest true it only evaluates hands and shows
	/// results, skipping the card flip, the round-ends panel and the phase change.
	/// updateMainSettings only controls whether the hand helper's request type and phase are
	/// switched to Bet and SHOWDOWN.
	/// </summary>
	public IEnumerator executeShowDownPhase(bool updateMainSettings = true, bool justTest = false)
	{
		Debug.Log("=================================================== SHOW DOWN EXECUTION========================================="); 
		gameController.executeSetSpeedUp("DEACTIVATE_BUTTON");
		// Must come before setShowDownUI, because getPlayerRankList reads the cardsCheckResult,
		// canUseTurn and canUseRiver values this call writes on each player.
		updateCardsResult();

		// The dealer wait bubble stays on until near the end of setShowDownUI, after all payouts.
		gameController.ImageDealerBoubleWait.SetActive(true);

		if (justTest)
		{
			yield return StartCoroutine(setShowDownUI());

		}
		else {

			if (updateMainSettings) {
				tennesseHandHelper.currentActionRequestType = TennesseHandHelper.ActionRequestType.Bet;
				tennesseHandHelper.gameHandPhases = TennesseHandHelper.GameHandPhases.SHOWDOWN;
			}

			// Human cards are never flipped here. A bot's cards are turned face up only when its
			// state is InGame, OutForCoins or OutForCoinsEndingHand, so bots in any other state stay
			// hidden.
			for (int i = 0; i < gameController.playerDataController.allPlayersPlayerDataList.Count; i++)
			{
				if (gameController.playerDataController.allPlayersPlayerDataList[i].isHuman) { }
				else
				{
					if ((gameController.playerDataController.allPlayersPlayerDataList[i].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame)
						|| (gameController.playerDataController.allPlayersPlayerDataList[i].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins)
						|| (gameController.playerDataController.allPlayersPlayerDataList[i].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
					)
					{
						foreach (BBcard card in gameController.playerDataController.allPlayersPlayerDataList[i].playerCards)
						{
							gameController.soundController.playClip(gameController.soundController.pickCard, true, false, BBSoundController.CustomAudioNames.Bang);
							card.transform.eulerAngles = new Vector3(0, 180, 0);
							// Each flipped card waits 0.1 s, and each flipped bot waits another
							// 0.1 s. Two bots holding three cards each add (3 × 0.1 + 0.1) × 2 =
							// 0.8 s before the panels appear.
							yield return new WaitForSeconds(0.1f);
						}
						yield return new WaitForSeconds(0.1f);
					}
				}
			}

			// The round-ends panel is activated first and its text is then chosen from the game
			// mode below.
			gameController.PanelRoundEnds.SetActive(true);

			if (gameController.isDailyChallenge)
			{
				// On the final hand of a daily challenge, the replay button is hidden and the
				// player holding the most coins is named.
				if (GameControllerInHandsScene.RoundSavedDataContainer.currentRound == GameControllerInHandsScene.RoundSavedDataContainer.maxDailyChallengeHands)
				{
					gameController.PanelRoundEnds.transform.Find("ButtonPopUpGameOverAgain").gameObject.SetActive(false);

					// The search starts at 0 coins with index 0, and only a strictly larger total
					// moves it. So the first of several equal leaders is named, and index 0 is
					// named when no player has more than 0 coins. Example: coins 500, 800, 800
					// give index 1.
					float tmpTotalCoins = 0;
					int tmpWinnerIdx = 0;
					for (int i=0; i < gameController.playerDataController.allPlayersPlayerDataList.Count; i++)
					{
						if (gameController.playerDataController.allPlayersPlayerDataList[i].coinsCurrent > tmpTotalCoins)
						{
							tmpTotalCoins = gameController.playerDataController.allPlayersPlayerDataList[i].coinsCurrent;
							tmpWinnerIdx = i;
						}
					}

					gameController.PanelRoundEnds.transform.Find("TextInfo").GetComponent<Text>().text
						= "Challenge Ends, The Winner : " + gameController.playerDataController.allPlayersPlayerDataList[tmpWinnerIdx]._name;
				}
				else
				{
					// Not the final hand: the button label shows the next round, for example "Next
					// Round : 4" when currentRound is 3.
					gameController.PanelRoundEnds.transform.Find("ButtonPopUpGameOverAgain/Text").GetComponent<Text>().text
							= "Next Round : " + (GameControllerInHandsScene.RoundSavedDataContainer.currentRound + 1);

					gameController.PanelRoundEnds.transform.Find("TextInfo").GetComponent<Text>().text
						= "Good Luck!";
				}
			}
			else
			{
				gameController.PanelRoundEnds.transform.Find("TextInfo").GetComponent<Text>().text
						= "Game Hand Ends... ";
			}
			// Refreshes the player panels before the results are drawn. The coroutine then waits
			// until setShowDownUI has finished.
			gameController.updatePlayerUI(tennesseHandHelper.currentUnderGun, true);
			yield return StartCoroutine(setShowDownUI());
		}
	}

	/// <summary>
	/// Starts blinking whichever of the player's turn and river markers is enabled and leaves
	/// disabled ones untouched. playerId is an index into allPlayersPlayerDataList, and each marker
	/// it blinks needs a BlinkImage component.
	/// </summary>
	private void setNoTurnNoRiverBlink(int playerId)
	{
		if (gameController.playerDataController.allPlayersPlayerDataList[playerId].ImageNoRiverAndTurn_Turn.enabled)
		{
			gameController.playerDataController.allPlayersPlayerDataList[playerId].ImageNoRiverAndTurn_Turn.gameObject.GetComponent<BlinkImage>().setBlink(true, false);
		}

		if (gameController.playerDataController.allPlayersPlayerDataList[playerId].ImageNoRiverAndTurn_River.enabled)
		{
			gameController.playerDataController.allPlayersPlayerDataList[playerId].ImageNoRiverAndTurn_River.gameObject.GetComponent<BlinkImage>().setBlink(true, false);
		}
	}


	/// <summary>
	/// Shows the unlock canvas for a fixed time, then hides it; in a SkillZ game nothing happens.
	/// With true, it shows the cowboy image for 4 s and switches both the shared static difficulty
	/// and this table's difficulty to Cowboy. With false, it shows the game unlock image for 5 s
	/// and changes no difficulty.
	/// </summary>
	private IEnumerator showCanPlayCowBoy(bool isCowboyUnlock)
	{
		if (!gameController.isSkillZGame)
		{
			if (isCowboyUnlock)
			{
				TennesseHandHelper.SharedGameHandDifficulty = TennesseHandHelper.GameHandDifficulty.Cowboy;
				tennesseHandHelper.gameHandDifficulty = TennesseHandHelper.GameHandDifficulty.Cowboy;
				CanvasUnlockCowBoyDifficulty.SetActive(true);
				CanvasUnlockCowBoyDifficulty.transform.Find("Panel/ImageUnlockCowBoy").GetComponent<Image>().enabled = true;
				CanvasUnlockCowBoyDifficulty.transform.Find("Panel/ImageUnlockGame").GetComponent<Image>().enabled = false;
				yield return new WaitForSeconds(4f);
				CanvasUnlockCowBoyDifficulty.SetActive(false);

			}
			else
			{
				CanvasUnlockCowBoyDifficulty.SetActive(true);
				CanvasUnlockCowBoyDifficulty.transform.Find("Panel/ImageUnlockCowBoy").GetComponent<Image>().enabled = false;
				CanvasUnlockCowBoyDifficulty.transform.Find("Panel/ImageUnlockGame").GetComponent<Image>().enabled = true;
				yield return new WaitForSeconds(5f);
				CanvasUnlockCowBoyDifficulty.SetActive(false);

			}
		}
	}

	/// <summary>
	/// Ranks the players, pays the pot and fills every ranked player's showdown panel. Rows are
	/// handled one at a time in winnerRakList order. For the human player the loop can pause on
	/// leaderboard and unlock coroutines, so later rows are drawn only after those finish.
	/// </summary>
	private IEnumerator setShowDownUI()
	{
		lastWinnerIdx = -1;
		winnerRakList = getPlayerRankList();
		int winnerNumber = 0;

		// Clears the panels of the first five players so that only players handled in the loop
		// below show one.
		for (int i = 0; i < 5; i++)
		{
			gameController.playerDataController.allPlayersPlayerDataList[i].ShowDownPanel.gameObject.SetActive(false);
		}

		// Counts the rows tied for first place; they share the pot.
		for (int i = 0; i < winnerRakList.Count; i++)
		{
			if (winnerRakList[i].posInRank == 1)
			{
				winnerNumber++;
			}
		}

		// A split pot is rounded to whole coins: a pot of 1000 and 3 winners gives
		// Mathf.Round(333.33) = 333 each. With one winner, or none, the full pot is used
		// unrounded.
		float winValue = tennesseHandHelper.currentBetOnTablePot;
		if (winnerNumber > 1)
		{
			winValue = Mathf.Round(tennesseHandHelper.currentBetOnTablePot / winnerNumber);
		}

		// The first web log is skipped in SkillZ games. It names the table index of the first row
		// in winnerRakList, which is the first-sorted row.
		if (!gameController.isSkillZGame)
		{
			string tmpDtaForWinnerLog = "executeShowDownPhase<setShowDownUI>->" +
			"coinsOnHand=" + gameController.playerDataController.allPlayersPlayerDataList[2].coinsCurrent +
			"-TotalCoins=" + PlayerPrefs.GetFloat("PLAYER_COINS").ToString("#,#") +
			"-Pot=" + tennesseHandHelper.currentBetOnTablePot.ToString() +
			"-winValue=" + winValue.ToString() +
			"-winnerNumber=" + winnerNumber.ToString() +
			" winner : " + winnerRakList[0].playerTablePos.ToString();
			StartCoroutine(BBCommonStaticFunctions.logDataOnWebserver(tmpDtaForWinnerLog));
		}

		// Stores the per-winner share, not the whole pot.
		GameControllerInHandsScene.RoundSavedDataContainer.lastCoinsForWinner = winValue;
		// winShare keeps the undiminished share so that each winner starts from it, whatever the
		// previous winner's debt did to winValue.
		float winShare = winValue;

		List<int> winnerListForBountyHunterprize = new List<int>();

		for (int i = 0; i < winnerRakList.Count; i++)
		{
			int currPosInRankList = winnerRakList[i].posInRank;
			if (currPosInRankList == 1)
			{
				winValue = winShare;
				Debug.Log("###################################################### CHECK 1 : " + gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].coinsCurrent + " winValue : " + winValue);

				// A winner with negative coins gets the full share added to the balance, but
				// winValue, the figure shown and sent on, drops by the debt. Example: share 150
				// and coinsCurrent -40 give coinsCurrent 110 and winValue 110. With coinsCurrent
				// 20, the balance becomes 170 and winValue stays 150.
				if(gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].coinsCurrent < 0) {
					float tmpWin = winValue;
					winValue -= Mathf.Abs(gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].coinsCurrent);
					gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].coinsCurrent += tmpWin;
				}
				else {
					gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].coinsCurrent += winValue;
				}

				Debug.Log(Mathf.Abs(gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].coinsCurrent) + ")###################################################### CHECK 2 : " + gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].coinsCurrent + " winValue : " + winValue);
				// Every first-place table index is collected for the bounty hunter panel, and
				// lastWinnerIdx ends on the last such row in list order.
				winnerListForBountyHunterprize.Add(winnerRakList[i].playerTablePos);
				lastWinnerIdx = winnerRakList[i].playerTablePos;
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.gameObject.SetActive(true);
				// Winners hide the rank badge and instead blink the winner, hand type and pot
				// images.
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.Find("ImagePosition").GetComponent<Image>().enabled = false;
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.Find("ImagePosition/Text").GetComponent<Text>().enabled = false;
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.Find("ImagePosition").GetComponent<BlinkImage>().enabled = false;
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.Find("ImageWinner").GetComponent<BlinkImage>().setBlink(true, false);
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.Find("ImageResultPoints/Image").GetComponent<BlinkImage>().setBlink(true, false);
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.Find("ImageResultPotGet/Image").GetComponent<BlinkImage>().setBlink(true, false);

				// The amount shown is winValue as it stands at this point in the loop, which may
				// have been lowered by this winner's own debt.
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.Find("ImageResultPotGet/Text").GetComponent<Text>().text = BBChipController.getCashValueFromFloatStatic(winValue);
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.Find("ImageResultPoints/ImageRank").GetComponent<Image>().sprite = getCardsResultSprite(winnerRakList[i].cardsResultType);
				setNoTurnNoRiverBlink(winnerRakList[i].playerTablePos);

				// Balance text is refreshed from coinsCurrent, which already includes the full
				// share.
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].TextCurrentCoins.text = BBChipController.getCashValueFromFloatStatic(gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].coinsCurrent);

				if (gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].isHuman)
				{
					if (!gameController.isTutoriaScene)
					{
						// Sent for the human winner outside the tutorial. The payload is
						// '#'-separated key=value pairs and carries winValue after any debt
						// deduction.
						EventManager.triggerEvent("GotPlayerHasReceiverChips",
													string.Concat(
														"playerIdx=", winnerRakList[i].playerTablePos.ToString(), "#",
														"playerTotalChipsValue=", winValue.ToString(), "#",
														"GameObjectFrom=", gameObject.name, "#",
														"isDailyChallenge=", gameController.isDailyChallenge.ToString(), "#",
														"totWinningType=", TennesseHandHelper.totWinningType.ToString()
													));
					}

					// In a daily challenge, a leaderboard message is sent only on the final hand
					// and carries the player's whole balance. In other games it carries this
					// hand's winValue.
					if (gameController.isDailyChallenge)
					{
						if(GameControllerInHandsScene.RoundSavedDataContainer.currentRound == GameControllerInHandsScene.RoundSavedDataContainer.maxDailyChallengeHands
							&& leaderBoardsController != null)
						{

							LeaderBoardsController.TotWinningType tmpTWT = LeaderBoardsController.TotWinningType._10_000;

							// Copies the hand helper's winning tier; any value not listed keeps
							// the _10_000 default.
							switch (TennesseHandHelper.totWinningType)
							{
								case LeaderBoardsController.TotWinningType._100_000:
									tmpTWT = LeaderBoardsController.TotWinningType._100_000;
									break;

								case LeaderBoardsController.TotWinningType._1_000_000_000:
									tmpTWT = LeaderBoardsController.TotWinningType._1_000_000_000;
									break;

								case LeaderBoardsController.TotWinningType._10_000_000_000:
									tmpTWT = LeaderBoardsController.TotWinningType._10_000_000_000;
									break;

								case LeaderBoardsController.TotWinningType._10_000:
									break;

							}
							yield return StartCoroutine(leaderBoardsController.gotLeaderBoardMessageForWinner(LeaderBoardsController.LeaderBoardMessage.DailyChallengeWinning, 
								gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].coinsCurrent, 
								tmpTWT,
								0));
						}
					}
					else
					{
						if (leaderBoardsController != null)
						{
							LeaderBoardsController.TotWinningType tmpTWT = LeaderBoardsController.TotWinningType._10_000;

							// Same tier mapping as in the daily challenge branch.
							switch (TennesseHandHelper.totWinningType)
							{
								case LeaderBoardsController.TotWinningType._100_000:
									tmpTWT = LeaderBoardsController.TotWinningType._100_000;
									break;

								case LeaderBoardsController.TotWinningType._1_000_000_000:
									tmpTWT = LeaderBoardsController.TotWinningType._1_000_000_000;
									break;

								case LeaderBoardsController.TotWinningType._10_000_000_000:
									tmpTWT = LeaderBoardsController.TotWinningType._10_000_000_000;
									break;

								case LeaderBoardsController.TotWinningType._10_000:
									break;
							}
							// Normal games report this hand's winValue, after any debt deduction,
							// and wait for the leaderboard coroutine.
							yield return StartCoroutine(leaderBoardsController.gotLeaderBoardMessageForWinner(LeaderBoardsController.LeaderBoardMessage.TotalWinning, winValue, tmpTWT, 0));
						}
						
					}

					gameController.soundController.playClip(gameController.soundController.youWin);

					// The unlock checks run only outside the tutorial, and only for the human
					// winner.
					if (!gameController.isTutoriaScene)
					{
						// When setHandTypeUnlock returns true, the game unlock popup is shown and
						// awaited for 5 s.
						if (HelpController.setHandTypeUnlock())
						{
							yield return StartCoroutine(showCanPlayCowBoy(false));
						}

						// Runs once per device: the key is written to PlayerPrefs and the web data
						// before the popup, so later wins skip this step. The key is written even
						// in a SkillZ game, where showCanPlayCowBoy shows nothing and changes no
						// difficulty.
						if (!PlayerPrefs.HasKey("CAN_PLAY_COWBOY"))
						{
							PlayerWebDataManagement.SetFielsValue("CAN_PLAY_COWBOY", "1");
							PlayerPrefs.SetInt("CAN_PLAY_COWBOY", 1);
							yield return StartCoroutine(showCanPlayCowBoy(true));
						}
					}
				}
			}
			else
			{
				// Rows not in first place show a zero pot and their rank with a degree sign, for
				// example "2°"; they get no coins.
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.gameObject.SetActive(true);
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.Find("ImageWinner").gameObject.SetActive(false);
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.Find("ImageResultPotGet/Text").GetComponent<Text>().text = BBChipController.getCashValueFromFloatStatic(0);
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.Find("ImageResultPoints/ImageRank").GetComponent<Image>().sprite = getCardsResultSprite(winnerRakList[i].cardsResultType);
				gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].ShowDownPanel.Find("ImagePosition/Text").GetComponent<Text>().text = winnerRakList[i].posInRank.ToString() + "°";
				setNoTurnNoRiverBlink(winnerRakList[i].playerTablePos);

				if (gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].isHuman)
				{

					if (gameController.isDailyChallenge)
					{
						if (leaderBoardsController != null)
						{
							// On the final daily challenge hand, a losing human's balance is still
							// reported, always with the _10_000 tier.
							if (GameControllerInHandsScene.RoundSavedDataContainer.currentRound == GameControllerInHandsScene.RoundSavedDataContainer.maxDailyChallengeHands)
							{
								yield return StartCoroutine(leaderBoardsController.gotLeaderBoardMessageForWinner(LeaderBoardsController.LeaderBoardMessage.DailyChallengeWinning, 
										gameController.playerDataController.allPlayersPlayerDataList[winnerRakList[i].playerTablePos].coinsCurrent,
										LeaderBoardsController.TotWinningType._10_000, 
										0));
							}
						}
					}
					else
					{
						if (leaderBoardsController != null)
						{
							// Outside the daily challenge, the human's rank is stored on the
							// leaderboard controller. The gift button then shows the experience
							// points found in element 0 of getExperienceAndExtraCoin's result for
							// that rank.
							leaderBoardsController.lastTmpRankPosForExtraExperincesPoints = winnerRakList[i].posInRank;
							if (gameController.variousUIComponents.ImageGiftButtonRoot != null)
							{
								gameController.variousUIComponents.ImageGiftButtonRoot.SetActive(true);

								float[] tmpRetExpAndExtraCoins = leaderBoardsController.getExperienceAndExtraCoin(winnerRakList[i].posInRank);
								gameController.variousUIComponents.ImageGiftButtonRoot.transform.Find("TextBonus").GetComponent<Text>().text = "Exp. Points : " + tmpRetExpAndExtraCoins[0].ToString();
							}
						}
							
					}
				}

				// The lose clip plays for every row not in first place, bots included.
				gameController.soundController.playClip(gameController.soundController.youLose);

			}
		}
		gameController.ImageDealerBoubleWait.SetActive(false);

		// The bounty hunter panel is started without waiting, so this coroutine moves on to the
		// final log at once.
		if (gameController.bountyHunterPrizeData.listOfPlayersGoneOut.Count > 0)
		{
			StartCoroutine(gameController.showBountyHunterPrizePanel(-1, true, winnerListForBountyHunterprize));
		}

		// The second log runs after the end of the frame. winValue here is whatever the last
		// first-place row left, or the unsplit pot when no row has posInRank 1.
		yield return new WaitForEndOfFrame();
		string tmpDtaForTimeScaleErr = "executeShowDownPhase<setShowDownUI>-<*** 2 ***>" +
			"coinsOnHand=" + gameController.playerDataController.allPlayersPlayerDataList[2].coinsCurrent +
			"-TotalCoins=" + PlayerPrefs.GetFloat("PLAYER_COINS").ToString("#,#") +
			"-Pot=" + tennesseHandHelper.currentBetOnTablePot.ToString() +
			"-winValue=" + winValue.ToString() +
			"-winnerNumber=" + winnerNumber.ToString();
		StartCoroutine(BBCommonStaticFunctions.logDataOnWebserver(tmpDtaForTimeScaleErr));

	}

	/// <summary>
	/// Groups the ThreeOfAKind rows of winnerRakList by posInRank and logs how many groups there
	/// are; it changes no state and ends at once.
	/// </summary>
	private IEnumerator extraCheckWinnerRankListForTris()
	{
		var filtered = winnerRakList.FindAll(item => item.cardsResultType == CardsCheckingController.CardsResultType.ThreeOfAKind);
		var playerWithSameRank = filtered.GroupBy(x => new { x.posInRank });
		Debug.Log("[][][][][][][][][][][]============================= **TRIS** ================================>>> extraCheckWinnerRankList tmpWinnerListFiltered : " + playerWithSameRank.Count());

		yield break;
	}

	/// <summary>
	/// Looks for Pair rows that tie on the best high card. If some of those players could not use
	/// the turn or river, it hands the tie to goExecuteCheckOnPair. It reads winnerRakList, so it
	/// has something to work on only after getPlayerRankList has filled that list.
	/// </summary>
	private IEnumerator extraCheckWinnerRankListForPair()
	{ 
		var filtered = winnerRakList.FindAll(item => item.cardsResultType == CardsCheckingController.CardsResultType.Pair);
		
		var playerWithSameRank = filtered.GroupBy(x => new { x.posInRank });
		Debug.Log("()()()()()()()()()()()()()()=============================================================>>> extraCheckWinnerRankList tmpWinnerListFiltered : " + playerWithSameRank.Count());

		// Continues only when the Pair rows fall into more than one posInRank group. If all Pair
		// rows share one position, or there are none, nothing changes.
		if (playerWithSameRank.Count() > 1)
		{
			List<AfterResultCheck> tmpRet = new List<AfterResultCheck>();
			List<int> canUseTurnPlayerPosList = new List<int>();
			List<int> canUseRiverPlayerPosList = new List<int>();
			List<int> canUseBOTHLPlayerPosList = new List<int>();
			foreach (var player in playerWithSameRank)
			{
				Debug.Log("(0)()()()()()()()()()()()()()-->> : key : " + player.Key);

				// Exactly one of the three branches below creates tmpDta for each player.
				// canUseTurn false takes the first branch, canUseTurn true with canUseRiver false
				// takes the second, and both true takes the third. So tmpRet gets one non-null
				// entry per Pair row.
				foreach (WinnerRakList itemW in player)
				{
					AfterResultCheck tmpDta = null;
					// The flags come from the player at index playerTablePos. The kickers, winning
					// cards and high card come from the player whose _posOnTable equals that
					// value; if no such player is found, those fields keep their defaults.
					if (!gameController.playerDataController.allPlayersPlayerDataList[itemW.playerTablePos].canUseTurn)
					{
						tmpDta = new AfterResultCheck();

						canUseTurnPlayerPosList.Add(itemW.playerTablePos);
						tmpDta.canUseTurn = false;
						tmpDta.playerPos = itemW.playerTablePos;
						tmpDta.winnerListPos = itemW.posInRank;
						tmpDta.cardsResultType = itemW.cardsResultType;
						LocalGamePlayerDataController.AllPlayersPlayerData tmpPlayerDta = gameController.playerDataController.allPlayersPlayerDataList.Find(ds => ds._posOnTable == tmpDta.playerPos);
						if (tmpPlayerDta != null)
						{
							tmpDta.winningCardsList = tmpPlayerDta.cardsCheckResult.winningCardsList;
							if (tmpPlayerDta.cardsCheckResult.kickerCard != null)
							{
								tmpDta.kicker = tmpPlayerDta.cardsCheckResult.kickerCard;
							}

							if (tmpPlayerDta.kicker_2 != null)
							{
								tmpDta.kicker_2 = tmpPlayerDta.kicker_2;
							}

							if (tmpPlayerDta.kicker_3 != null)
							{
								tmpDta.kicker_3 = tmpPlayerDta.kicker_3;
							}

							tmpDta.highCardInRank = tmpPlayerDta.cardsCheckResult.highCardInRank;
						}
					}

					// A player missing the river is recorded here. If the turn branch already
					// built tmpDta, only its canUseRiver flag is set.
					if (!gameController.playerDataController.allPlayersPlayerDataList[itemW.playerTablePos].canUseRiver)
					{
						if (tmpDta == null)
						{
							tmpDta = new AfterResultCheck();
							tmpDta.canUseTurn = true;
							tmpDta.canUseRiver = false;
							tmpDta.playerPos = itemW.playerTablePos;
							tmpDta.winnerListPos = itemW.posInRank;
							tmpDta.cardsResultType = itemW.cardsResultType;
							LocalGamePlayerDataController.AllPlayersPlayerData tmpPlayerDta = gameController.playerDataController.allPlayersPlayerDataList.Find(ds => ds._posOnTable == tmpDta.playerPos);
							if (tmpPlayerDta != null)
							{
								tmpDta.winningCardsList = tmpPlayerDta.cardsCheckResult.winningCardsList;
								if (tmpPlayerDta.cardsCheckResult.kickerCard != null)
								{
									tmpDta.kicker = tmpPlayerDta.cardsCheckResult.kickerCard;
								}

								if (tmpPlayerDta.kicker_2 != null)
								{
									tmpDta.kicker_2 = tmpPlayerDta.kicker_2;
								}

								if (tmpPlayerDta.kicker_3 != null)
								{
									tmpDta.kicker_3 = tmpPlayerDta.kicker_3;
								}

								tmpDta.highCardInRank = tmpPlayerDta.cardsCheckResult.highCardInRank;
							}
						}
						else
						{
							tmpDta.canUseRiver = false;
						}

						canUseRiverPlayerPosList.Add(itemW.playerTablePos);
					}

					if (gameController.playerDataController.allPlayersPlayerDataList[itemW.playerTablePos].canUseTurn
						&& gameController.playerDataController.allPlayersPlayerDataList[itemW.playerTablePos].canUseRiver)
					{
						canUseBOTHLPlayerPosList.Add(itemW.playerTablePos);
						if (tmpDta == null)
						{
							tmpDta = new AfterResultCheck();
							tmpDta.canUseTurn = true;
							tmpDta.canUseRiver = true;
							tmpDta.playerPos = itemW.playerTablePos;
							tmpDta.winnerListPos = itemW.posInRank;
							tmpDta.cardsResultType = itemW.cardsResultType;
							LocalGamePlayerDataController.AllPlayersPlayerData tmpPlayerDta = gameController.playerDataController.allPlayersPlayerDataList.Find(ds => ds._posOnTable == tmpDta.playerPos);
							if (tmpPlayerDta != null)
							{
								tmpDta.winningCardsList = tmpPlayerDta.cardsCheckResult.winningCardsList;
								if (tmpPlayerDta.cardsCheckResult.kickerCard != null)
								{
									tmpDta.kicker = tmpPlayerDta.cardsCheckResult.kickerCard;
								}

								if (tmpPlayerDta.kicker_2 != null)
								{
									tmpDta.kicker_2 = tmpPlayerDta.kicker_2;
								}

								if (tmpPlayerDta.kicker_3 != null)
								{
									tmpDta.kicker_3 = tmpPlayerDta.kicker_3;
								}

								tmpDta.highCardInRank = tmpPlayerDta.cardsCheckResult.highCardInRank;
							}
						}
					}

					tmpRet.Add(tmpDta);

				}
			}

			// Replaced on each run, not appended to.
			publicAfterResultCheck = tmpRet;

			// Narrows the list to the players sharing the highest high card that more than one of
			// them holds; see getListOfSameRankAndSameBestHighCard.
			publicAfterResultCheckSameHighCard = getListOfSameRankAndSameBestHighCard(publicAfterResultCheck);
			Debug.Log("(**1**)()()()()()()()()()()()()()-->> : publicAfterResultCheckSameHighCard : " + publicAfterResultCheckSameHighCard.Count);
			if (publicAfterResultCheckSameHighCard.Count > 1)
			{
				// Tie-breaking happens only when at least one tied player missed the turn or
				// river. The checks run in priority order BOTH, TURN, RIVER and stop after the
				// first that matches. So a group with a player missing both cards never reaches
				// the RIVER comparison.
				var lastCheckOnPair = publicAfterResultCheckSameHighCard.FindAll(item => item.canUseTurn == false || item.canUseRiver == false);
				Debug.Log("(**2**)()()()()()()()()()()()()()-->> : lastCheckOnPair : " + lastCheckOnPair.Count);
				if (lastCheckOnPair.Count > 0)
				{
					lastCheckOnPair = publicAfterResultCheckSameHighCard.FindAll(item => item.canUseTurn == false && item.canUseRiver == false);
					Debug.Log("(**2**)()()()()()()()()()()()()()-->> : lastCheckOnPair BOTH : " + lastCheckOnPair.Count);
					if (lastCheckOnPair.Count > 0)
					{
						yield return StartCoroutine(goExecuteCheckOnPair("BOTH"));
						yield break;
					}

					lastCheckOnPair = publicAfterResultCheckSameHighCard.FindAll(item => item.canUseTurn == false);
					Debug.Log("(**2**)()()()()()()()()()()()()()-->> : lastCheckOnPair TURN : " + lastCheckOnPair.Count);
					if (lastCheckOnPair.Count > 0)
					{
						yield return StartCoroutine(goExecuteCheckOnPair("TURN"));
						yield break;
					}

					lastCheckOnPair = publicAfterResultCheckSameHighCard.FindAll(item => item.canUseRiver == false);
					Debug.Log("(**2**)()()()()()()()()()()()()()-->> : lastCheckOnPair RIVER : " + lastCheckOnPair.Count);
					if (lastCheckOnPair.Count > 0)
					{
						yield return StartCoroutine(goExecuteCheckOnPair("RIVER"));
						yield break;
					}
				}
			}
		}

		yield break;
	}

	/// <summary>
	/// Re-ranks two tied Pair players when one missed the river and the other used every card. The
	/// switch holds only a RIVER case, so "BOTH" and "TURN" return without changes. Results are
	/// written into the WinnerRakList row objects held in winnerRakList.
	/// </summary>
	private IEnumerator goExecuteCheckOnPair(string _type)
	{
		Debug.Log("(*1000*)()()()()()()()()()()()()()-->> ************* goExecuteCheckOnPair ********** 0 ********* : " + _type);
		switch (_type)
		{
			case "RIVER":
				Debug.Log("(*1000*)()()()()()()()()()()()()()-->> ************* goExecuteCheckOnPair ********** 1 ********* : " + _type);
				var lastCheckOnPairCantUseSome = publicAfterResultCheckSameHighCard.FindAll(item => item.canUseRiver == false);
				Debug.Log("(*1000*)()()()()()()()()()()()()()-->> ************* goExecuteCheckOnPair ********** 2 ********* : " + _type+" : "+lastCheckOnPairCantUseSome.Count);
				var lastCheckOnPairUseAll = publicAfterResultCheckSameHighCard.FindAll(item => item.canUseRiver == true && item.canUseTurn == true);
				Debug.Log("(*1000*)()()()()()()()()()()()()()-->> ************* goExecuteCheckOnPair ********** 3 ********* : " + _type + " : " + lastCheckOnPairUseAll.Count);

				// Applies only when exactly one player missed the river and exactly one used all
				// cards, with the first player's winnerListPos not after the second's. Any other
				// mix leaves the rows unchanged.
				if (lastCheckOnPairUseAll.Count == 1 && lastCheckOnPairCantUseSome.Count == 1 && lastCheckOnPairCantUseSome[0].winnerListPos <= lastCheckOnPairUseAll[0].winnerListPos)
				{
					Debug.Log("(*1000*)()()()()()()()()()()()()()-->> ************* goExecuteCheckOnPair ********** 4 ********* : " + lastCheckOnPairCantUseSome[0].winnerListPos + " : " + lastCheckOnPairUseAll[0].winnerListPos);

					// wrlA is the river-less player's row and wrlB the all-cards player's row,
					// matched by playerTablePos against the AfterResultCheck playerPos.
					WinnerRakList wrlA = winnerRakList.Find(item => item.playerTablePos == lastCheckOnPairCantUseSome[0].playerPos);
					WinnerRakList wrlB = winnerRakList.Find(item => item.playerTablePos == lastCheckOnPairUseAll[0].playerPos);
					int tmpWLA = wrlA.posInRank;
					int tmpWLB = wrlB.posInRank;

					// higherVal records which player getPlayerRankList put ahead: CANT when the
					// river-less player has the smaller posInRank, ALL when the other player does,
					// TIE when both are equal.
					string higherVal = "TIE";
					if (tmpWLA < tmpWLB)
					{
						higherVal = "CANT";
					}
					else if (tmpWLA == tmpWLB)
					{
						higherVal = "TIE";
					}
					else
					{
						higherVal = "ALL";
					}
					
					// Rebuilt for each comparison. Each list holds only those of the player's
					// three kickers that are set, and the public fields keep the last comparison's
					// cards.
					cantCards = new List<BBcard>();
					allCards = new List<BBcard>();
					LocalGamePlayerDataController.AllPlayersPlayerData tmpPlayerWithSameHighCardCantUseSome = gameController.playerDataController.allPlayersPlayerDataList.Find(ds => ds._posOnTable == lastCheckOnPairCantUseSome[0].playerPos);
					LocalGamePlayerDataController.AllPlayersPlayerData tmpPlayerWithSameHighCardUseAll = gameController.playerDataController.allPlayersPlayerDataList.Find(ds => ds._posOnTable == lastCheckOnPairUseAll[0].playerPos);
					if (tmpPlayerWithSameHighCardCantUseSome.cardsCheckResult.kickerCard != null)
					{
						cantCards.Add(tmpPlayerWithSameHighCardCantUseSome.cardsCheckResult.kickerCard);
					}

					if (tmpPlayerWithSameHighCardCantUseSome.kicker_2 != null)
					{
						cantCards.Add(tmpPlayerWithSameHighCardCantUseSome.kicker_2);
					}

					if (tmpPlayerWithSameHighCardCantUseSome.kicker_3 != null)
					{
						cantCards.Add(tmpPlayerWithSameHighCardCantUseSome.kicker_3);
					}

					if (tmpPlayerWithSameHighCardUseAll.cardsCheckResult.kickerCard != null)
					{
						allCards.Add(tmpPlayerWithSameHighCardUseAll.cardsCheckResult.kickerCard);
					}

					if (tmpPlayerWithSameHighCardUseAll.kicker_2 != null)
					{
						allCards.Add(tmpPlayerWithSameHighCardUseAll.kicker_2);
					}

					if (tmpPlayerWithSameHighCardUseAll.kicker_3 != null)
					{
						allCards.Add(tmpPlayerWithSameHighCardUseAll.kicker_3);
					}

					// Only the player who used every card also gets the table card at index 3
					// added to the compared cards.
					allCards.Add(gameController.cardsContainer.tableCardsContainer[3].theCard.GetComponent<BBcard>());

					// Both lists are sorted by cardValueAce.y, highest first. The top cards are
					// compared, and if they are equal and both lists have a second card, the
					// second cards decide. Example: values 12, 9 against 12, 7 give CANT; a single
					// 12 against 12, 7 gives TIE because one list has only one card.
					cantCards = cantCards.OrderByDescending(o => o.cardValueAce.y).ToList();
					allCards = allCards.OrderByDescending(o => o.cardValueAce.y).ToList();

					string tmpBestValue = "TIE";

					if(cantCards[0].cardValueAce.y > allCards[0].cardValueAce.y)
					{
						tmpBestValue = "CANT";
					}
					else if (cantCards[0].cardValueAce.y == allCards[0].cardValueAce.y)
					{
						if(cantCards.Count > 1 && allCards.Count > 1)
						{
							if (cantCards[1].cardValueAce.y > allCards[1].cardValueAce.y)
							{
								tmpBestValue = "CANT";
							}
							else if (cantCards[1].cardValueAce.y == allCards[1].cardValueAce.y)
							{
								tmpBestValue = "TIE";
							}
							else
							{
								tmpBestValue = "ALL";
							}
						}
						else
						{
							tmpBestValue = "TIE";
						}
					}
					else
					{
						tmpBestValue = "ALL";
					}

					Debug.Log("(*8000*)()()()()()()()()()()()()(*******)-->> ************* goExecuteCheckOnPair ********** bestValue ********* bestValue : " + tmpBestValue + " higherVal : " + higherVal + " posCant : " + tmpWLA + " posAll : " + tmpWLB);

					// Combines both verdicts into new positions, using only the two original
					// positions. When the verdicts agree, the positions stay. When they disagree,
					// the two positions swap. A kicker tie gives both players the position of the
					// one ranked ahead. From an original tie, the kicker winner moves one place
					// up: with both at 2 and a CANT verdict, the river-less player becomes 1 and
					// the other stays 2.
					switch (higherVal)
					{
						case "CANT":
							switch (tmpBestValue)
							{
								case "CANT":
									wrlA.posInRank = tmpWLA;
									wrlB.posInRank = tmpWLB;
									break;

								case "ALL":
									wrlA.posInRank = tmpWLB;
									wrlB.posInRank = tmpWLA;
									break;

								case "TIE":
									wrlA.posInRank = tmpWLA;
									wrlB.posInRank = tmpWLA;
									break;
							}

							break;


						case "ALL":

							switch (tmpBestValue)
							{
								case "CANT":
									wrlA.posInRank = tmpWLB;
									wrlB.posInRank = tmpWLA;
									break;

								case "ALL":
									wrlA.posInRank = tmpWLA;
									wrlB.posInRank = tmpWLB;
									break;

								case "TIE":
									wrlA.posInRank = tmpWLB;
									wrlB.posInRank = tmpWLB;
									break;
							}

							break;


						case "TIE":

							switch (tmpBestValue)
							{
								case "CANT":
									wrlA.posInRank = tmpWLA - 1;
									wrlB.posInRank = tmpWLA;
									break;

								case "ALL":
									wrlA.posInRank = tmpWLB;
									wrlB.posInRank = tmpWLB - 1;
									break;

								case "TIE":
									wrlA.posInRank = tmpWLB;
									wrlB.posInRank = tmpWLB;
									break;
							}

							break;
					}
				}

				break;
		}

		yield break;
	}

	/// <summary>
	/// Kicker cards of the river-less player in the last RIVER comparison, sorted highest first.
	/// </summary>
	public List<BBcard> cantCards = new List<BBcard>();

	/// <summary>
	/// Kicker cards of the all-cards player plus the table card at index 3, from the last RIVER
	/// comparison, sorted highest first.
	/// </summary>
	public List<BBcard> allCards = new List<BBcard>();

	/// <summary>
	/// Returns the entries sharing the highest card rank held by at least two of them, checking
	/// from Ace down to Two. If no rank is shared, it returns the Two matches, which hold zero or
	/// one entries. Example: high cards K, K, Q, Q return the two K entries.
	/// </summary>
	public List<AfterResultCheck> getListOfSameRankAndSameBestHighCard(List<AfterResultCheck> data)
	{
		List<AfterResultCheck> tmpRet = new List<AfterResultCheck>();

		tmpRet = data.FindAll(item => item.highCardInRank == CardsCheckingController.HighCardInRank.Ace);
		if(tmpRet.Count > 1)
		{
			return tmpRet;
		}

		tmpRet = data.FindAll(item => item.highCardInRank == CardsCheckingController.HighCardInRank.King);
		if (tmpRet.Count > 1)
		{
			return tmpRet;
		}

		tmpRet = data.FindAll(item => item.highCardInRank == CardsCheckingController.HighCardInRank.Queen);
		if (tmpRet.Count > 1)
		{
			return tmpRet;
		}

		tmpRet = data.FindAll(item => item.highCardInRank == CardsCheckingController.HighCardInRank.Jack);
		if (tmpRet.Count > 1)
		{
			return tmpRet;
		}

		tmpRet = data.FindAll(item => item.highCardInRank == CardsCheckingController.HighCardInRank.Ten);
		if (tmpRet.Count > 1)
		{
			return tmpRet;
		}

		tmpRet = data.FindAll(item => item.highCardInRank == CardsCheckingController.HighCardInRank.Nine);
		if (tmpRet.Count > 1)
		{
			return tmpRet;
		}

		tmpRet = data.FindAll(item => item.highCardInRank == CardsCheckingController.HighCardInRank.Eight);
		if (tmpRet.Count > 1)
		{
			return tmpRet;
		}

		tmpRet = data.FindAll(item => item.highCardInRank == CardsCheckingController.HighCardInRank.Seven);
		if (tmpRet.Count > 1)
		{
			return tmpRet;
		}

		tmpRet = data.FindAll(item => item.highCardInRank == CardsCheckingController.HighCardInRank.Six);
		if (tmpRet.Count > 1)
		{
			return tmpRet;
		}

		tmpRet = data.FindAll(item => item.highCardInRank == CardsCheckingController.HighCardInRank.Five);
		if (tmpRet.Count > 1)
		{
			return tmpRet;
		}

		tmpRet = data.FindAll(item => item.highCardInRank == CardsCheckingController.HighCardInRank.Four);
		if (tmpRet.Count > 1)
		{
			return tmpRet;
		}

		tmpRet = data.FindAll(item => item.highCardInRank == CardsCheckingController.HighCardInRank.Three);
		if (tmpRet.Count > 1)
		{
			return tmpRet;
		}

		tmpRet = data.FindAll(item => item.highCardInRank == CardsCheckingController.HighCardInRank.Two);
		if (tmpRet.Count > 1)
		{
			return tmpRet;
		}

		return tmpRet;
	}

	/// <summary>
	/// Builds and ranks one row per player still in the hand. Rows are sorted ascending on
	/// seventeen keys. Then up to six passes each take the rows still at posInRank 0 that equal the
	/// first remaining row on every key, and give them the pass number. Positions are dense: rows A
	/// and B tied for first and C next give 1, 1, 2.
	/// </summary>
	private List<WinnerRakList> getPlayerRankList()
	{
		// When simulateSetBotOut is set, each player whose forceWinnerIdx entry is 1 or 2 gets a
		// FourOfKind result before any row is built. Every rank field is set to Ace for 1 or Five
		// for 2, and the flush and high-card arrays are cleared to Null. Entries of -1 keep the
		// player's real result.
		if (gameController.bountyHunterPrizeData.simulateSetBotOut)
		{
			for (int i = 0; i < gameController.playerDataController.allPlayersPlayerDataList.Count; i++)
			{
				if (gameController.bountyHunterPrizeData.forceWinnerIdx[i] != -1)
				{
					if (gameController.bountyHunterPrizeData.forceWinnerIdx[i] == 1)
					{
						Debug.Log("@@@@##################--- -> st simulateSetBotOut 000 ---"+i);
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.CardsResultType = CardsCheckingController.CardsResultType.FourOfKind;

						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.highCardInRank = CardsCheckingController.HighCardInRank.Ace;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.kicker = CardsCheckingController.HighCardInRank.Ace;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.kicker_2 = CardsCheckingController.HighCardInRank.Ace;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.kicker_3 = CardsCheckingController.HighCardInRank.Ace;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.lowerInTwoPairCardValue = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.lowerInFullHouseCardValue = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[0] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[1] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[2] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[3] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[4] = CardsCheckingController.HighCardInRank.Null;

						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[0] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[1] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[2] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[3] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[4] = CardsCheckingController.HighCardInRank.Null;
					}

					if (gameController.bountyHunterPrizeData.forceWinnerIdx[i] == 2)
					{
						Debug.Log("@@@@##################--- -> st simulateSetBotOut 111 ---" + i);
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.CardsResultType = CardsCheckingController.CardsResultType.FourOfKind;

						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.highCardInRank = CardsCheckingController.HighCardInRank.Five;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.kicker = CardsCheckingController.HighCardInRank.Five;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.kicker_2 = CardsCheckingController.HighCardInRank.Five;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.kicker_3 = CardsCheckingController.HighCardInRank.Five;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.lowerInTwoPairCardValue = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.lowerInFullHouseCardValue = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[0] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[1] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[2] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[3] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[4] = CardsCheckingController.HighCardInRank.Null;

						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[0] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[1] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[2] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[3] = CardsCheckingController.HighCardInRank.Null;
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[4] = CardsCheckingController.HighCardInRank.Null;
					}
				}
			}
		}

		List<WinnerRakList> tmpRet = new List<WinnerRakList>(); 
		WinnerRakList tmpWLRow = new WinnerRakList();
		for (int i = 0; i < gameController.playerDataController.allPlayersPlayerDataList.Count; i++)
		{
			// Only players not folded, not OutForCoins and holding at least three cards get a row.
			// playerTablePos is the list index i.
			if (gameController.playerDataController.allPlayersPlayerDataList[i].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold
				&& gameController.playerDataController.allPlayersPlayerDataList[i].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins
				&& gameController.playerDataController.allPlayersPlayerDataList[i].playerCards.Count >= 3)
			{
				tmpWLRow = new WinnerRakList();
				tmpWLRow.cardsResultType = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.CardsResultType;
				tmpWLRow.posInRank = 0;
				tmpWLRow.playerTablePos = i;
				tmpWLRow.highCardInRank = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.highCardInRank;
				tmpWLRow.highCardInRankKicker = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.kicker;
				// kicker_2 and kicker_3 are BBcard references on the player. Their rank comes from
				// cardValueAce.y through getCardInRank and is also written back into
				// cardsCheckResult, with Null when the card is absent.
				if (gameController.playerDataController.allPlayersPlayerDataList[i].kicker_2 != null)
				{
					tmpWLRow.highCardInRankKicker_2 = GetComponent<CardsCheckingController>().getCardInRank((int)gameController.playerDataController.allPlayersPlayerDataList[i].kicker_2.cardValueAce.y);
					gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.kicker_2 = tmpWLRow.highCardInRankKicker_2;
				}else
				{
					tmpWLRow.highCardInRankKicker_2 = CardsCheckingController.HighCardInRank.Null;
					gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.kicker_2 = CardsCheckingController.HighCardInRank.Null;
				}

				if (gameController.playerDataController.allPlayersPlayerDataList[i].kicker_3 != null)
				{
					tmpWLRow.highCardInRankKicker_3 = GetComponent<CardsCheckingController>().getCardInRank((int)gameController.playerDataController.allPlayersPlayerDataList[i].kicker_3.cardValueAce.y);
					gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.kicker_3 = tmpWLRow.highCardInRankKicker_3;
				}else
				{
					tmpWLRow.highCardInRankKicker_3 = CardsCheckingController.HighCardInRank.Null;
					gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.kicker_3 = CardsCheckingController.HighCardInRank.Null;
				}

				tmpWLRow.highSecondValueOnTwoPair = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.lowerInTwoPairCardValue;
				tmpWLRow.highSecondValueOnFull = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.lowerInFullHouseCardValue;

				tmpWLRow.flush_0 = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[0];
				tmpWLRow.flush_1 = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[1];
				tmpWLRow.flush_2 = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[2];
				tmpWLRow.flush_3 = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[3];
				tmpWLRow.flush_4 = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInFlushResult[4];

				tmpWLRow.highCards_0 = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[0];
				tmpWLRow.highCards_1 = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[1];
				tmpWLRow.highCards_2 = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[2];
				tmpWLRow.highCards_3 = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[3];
				tmpWLRow.highCards_4 = gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult.cardsRankListInHighCardResult[4];

				tmpRet.Add(tmpWLRow);
			}
		}

		// Sorting is ascending on the enum values, so which row comes first, and so gets position
		// 1, depends on how the CardsCheckingController enums are numbered. OrderBy is stable, so
		// fully equal rows keep their list-index order.
		tmpRet = tmpRet.OrderBy(o => o.cardsResultType).
						ThenBy(o => o.highCardInRank).
						ThenBy(o => o.highSecondValueOnTwoPair).
						ThenBy(o => o.highSecondValueOnFull).
						ThenBy(o => o.flush_0).
						ThenBy(o => o.flush_1).
						ThenBy(o => o.flush_2).
						ThenBy(o => o.flush_3).
						ThenBy(o => o.flush_4).
						ThenBy(o => o.highCards_0).
						ThenBy(o => o.highCards_1).
						ThenBy(o => o.highCards_2).
						ThenBy(o => o.highCards_3).
						ThenBy(o => o.highCards_4).
						ThenBy(o => o.highCardInRankKicker).
						ThenBy(o => o.highCardInRankKicker_2).
						ThenBy(o => o.highCardInRankKicker_3).
						ToList();

		// Every row equal to the first on all seventeen keys gets posInRank 1. FindAll never runs
		// the predicate on an empty list, so tmpRet[0] is not read when no player qualified.
		var filtered = tmpRet.FindAll(item => 
			item.cardsResultType == tmpRet[0].cardsResultType 
			&& item.highCardInRank == tmpRet[0].highCardInRank 
			&& item.highSecondValueOnTwoPair == tmpRet[0].highSecondValueOnTwoPair 
			&& item.highSecondValueOnFull == tmpRet[0].highSecondValueOnFull 
			&& item.flush_0 == tmpRet[0].flush_0
			&& item.flush_1 == tmpRet[0].flush_1
			&& item.flush_2 == tmpRet[0].flush_2
			&& item.flush_3 == tmpRet[0].flush_3
			&& item.flush_4 == tmpRet[0].flush_4
			&& item.highCards_0 == tmpRet[0].highCards_0
			&& item.highCards_1 == tmpRet[0].highCards_1
			&& item.highCards_2 == tmpRet[0].highCards_2
			&& item.highCards_3 == tmpRet[0].highCards_3
			&& item.highCards_4 == tmpRet[0].highCards_4 
			&& item.highCardInRankKicker == tmpRet[0].highCardInRankKicker
			&& item.highCardInRankKicker_2 == tmpRet[0].highCardInRankKicker_2
			&& item.highCardInRankKicker_3 == tmpRet[0].highCardInRankKicker_3
			&& item.posInRank == 0);

		 if (filtered != null && filtered.Count > 0)
		{
			foreach(WinnerRakList wrl in filtered)
			{
				tmpRet.Find(item => item.playerTablePos == wrl.playerTablePos).posInRank = 1;
			}
		}

		Debug.Log("#####################+++++++++>>> setShowDownUI getPlayerRankList 1 : " + filtered.Count);

		// Each later pass repeats the sort on the rows still at 0 and assigns the next position.
		// Once all rows are placed, tmpCheckWinnerMain is empty and the pass changes nothing.
		// There are only six passes, so rows in a seventh distinct group keep posInRank 0.
		List<WinnerRakList> tmpCheckWinnerMain = tmpRet.FindAll(item => item.posInRank == 0);
		tmpCheckWinnerMain = tmpCheckWinnerMain.OrderBy(o => o.cardsResultType).
						ThenBy(o => o.highCardInRank).
						ThenBy(o => o.highSecondValueOnTwoPair).
						ThenBy(o => o.highSecondValueOnFull).
						ThenBy(o => o.flush_0).
						ThenBy(o => o.flush_1).
						ThenBy(o => o.flush_2).
						ThenBy(o => o.flush_3).
						ThenBy(o => o.flush_4).
						ThenBy(o => o.highCards_0).
						ThenBy(o => o.highCards_1).
						ThenBy(o => o.highCards_2).
						ThenBy(o => o.highCards_3).
						ThenBy(o => o.highCards_4).
						ThenBy(o => o.highCardInRankKicker).
						ThenBy(o => o.highCardInRankKicker_2).
						ThenBy(o => o.highCardInRankKicker_3).
						ToList();
		filtered = tmpCheckWinnerMain.FindAll(item =>
			item.cardsResultType == tmpCheckWinnerMain[0].cardsResultType
			&& item.highCardInRank == tmpCheckWinnerMain[0].highCardInRank
			&& item.highSecondValueOnTwoPair == tmpCheckWinnerMain[0].highSecondValueOnTwoPair
			&& item.highSecondValueOnFull == tmpCheckWinnerMain[0].highSecondValueOnFull
			&& item.flush_0 == tmpCheckWinnerMain[0].flush_0
			&& item.flush_1 == tmpCheckWinnerMain[0].flush_1
			&& item.flush_2 == tmpCheckWinnerMain[0].flush_2
			&& item.flush_3 == tmpCheckWinnerMain[0].flush_3
			&& item.flush_4 == tmpCheckWinnerMain[0].flush_4
			&& item.highCards_0 == tmpCheckWinnerMain[0].highCards_0
			&& item.highCards_1 == tmpCheckWinnerMain[0].highCards_1
			&& item.highCards_2 == tmpCheckWinnerMain[0].highCards_2
			&& item.highCards_3 == tmpCheckWinnerMain[0].highCards_3
			&& item.highCards_4 == tmpCheckWinnerMain[0].highCards_4
			&& item.highCardInRankKicker == tmpCheckWinnerMain[0].highCardInRankKicker
			&& item.highCardInRankKicker_2 == tmpCheckWinnerMain[0].highCardInRankKicker_2
			&& item.highCardInRankKicker_3 == tmpCheckWinnerMain[0].highCardInRankKicker_3
			&& item.posInRank == 0);
		if (filtered != null && filtered.Count > 0)
		{
			foreach (WinnerRakList wrl in filtered)
			{
				tmpRet.Find(item => item.playerTablePos == wrl.playerTablePos).posInRank = 2;
			}
		}

		Debug.Log("#####################+++++++++>>> setShowDownUI getPlayerRankList 2 : " + filtered.Count);


		tmpCheckWinnerMain = tmpRet.FindAll(item => item.posInRank == 0);
		tmpCheckWinnerMain = tmpCheckWinnerMain.OrderBy(o => o.cardsResultType).
						ThenBy(o => o.highCardInRank).
						ThenBy(o => o.highSecondValueOnTwoPair).
						ThenBy(o => o.highSecondValueOnFull).
						ThenBy(o => o.flush_0).
						ThenBy(o => o.flush_1).
						ThenBy(o => o.flush_2).
						ThenBy(o => o.flush_3).
						ThenBy(o => o.flush_4).
						ThenBy(o => o.highCards_0).
						ThenBy(o => o.highCards_1).
						ThenBy(o => o.highCards_2).
						ThenBy(o => o.highCards_3).
						ThenBy(o => o.highCards_4).
						ThenBy(o => o.highCardInRankKicker).
						ThenBy(o => o.highCardInRankKicker_2).
						ThenBy(o => o.highCardInRankKicker_3).
						ToList();
		filtered = tmpCheckWinnerMain.FindAll(item =>
			item.cardsResultType == tmpCheckWinnerMain[0].cardsResultType
			&& item.highCardInRank == tmpCheckWinnerMain[0].highCardInRank
			&& item.highSecondValueOnTwoPair == tmpCheckWinnerMain[0].highSecondValueOnTwoPair
			&& item.highSecondValueOnFull == tmpCheckWinnerMain[0].highSecondValueOnFull
			&& item.flush_0 == tmpCheckWinnerMain[0].flush_0
			&& item.flush_1 == tmpCheckWinnerMain[0].flush_1
			&& item.flush_2 == tmpCheckWinnerMain[0].flush_2
			&& item.flush_3 == tmpCheckWinnerMain[0].flush_3
			&& item.flush_4 == tmpCheckWinnerMain[0].flush_4
			&& item.highCards_0 == tmpCheckWinnerMain[0].highCards_0
			&& item.highCards_1 == tmpCheckWinnerMain[0].highCards_1
			&& item.highCards_2 == tmpCheckWinnerMain[0].highCards_2
			&& item.highCards_3 == tmpCheckWinnerMain[0].highCards_3
			&& item.highCards_4 == tmpCheckWinnerMain[0].highCards_4
			&& item.highCardInRankKicker == tmpCheckWinnerMain[0].highCardInRankKicker
			&& item.highCardInRankKicker_2 == tmpCheckWinnerMain[0].highCardInRankKicker_2
			&& item.highCardInRankKicker_3 == tmpCheckWinnerMain[0].highCardInRankKicker_3
			&& item.posInRank == 0);
		if (filtered != null && filtered.Count > 0)
		{
			foreach (WinnerRakList wrl in filtered)
			{
				tmpRet.Find(item => item.playerTablePos == wrl.playerTablePos).posInRank = 3;
			}
		}
		Debug.Log("#####################+++++++++>>> setShowDownUI getPlayerRankList 3 : " + filtered.Count);


		tmpCheckWinnerMain = tmpRet.FindAll(item => item.posInRank == 0);
		tmpCheckWinnerMain = tmpCheckWinnerMain.OrderBy(o => o.cardsResultType).
						ThenBy(o => o.highCardInRank).
						ThenBy(o => o.highSecondValueOnTwoPair).
						ThenBy(o => o.highSecondValueOnFull).
						ThenBy(o => o.flush_0).
						ThenBy(o => o.flush_1).
						ThenBy(o => o.flush_2).
						ThenBy(o => o.flush_3).
						ThenBy(o => o.flush_4).
						ThenBy(o => o.highCards_0).
						ThenBy(o => o.highCards_1).
						ThenBy(o => o.highCards_2).
						ThenBy(o => o.highCards_3).
						ThenBy(o => o.highCards_4).
						ThenBy(o => o.highCardInRankKicker).
						ThenBy(o => o.highCardInRankKicker_2).
						ThenBy(o => o.highCardInRankKicker_3).
						ToList();
		filtered = tmpCheckWinnerMain.FindAll(item =>
			item.cardsResultType == tmpCheckWinnerMain[0].cardsResultType
			&& item.highCardInRank == tmpCheckWinnerMain[0].highCardInRank
			&& item.highSecondValueOnTwoPair == tmpCheckWinnerMain[0].highSecondValueOnTwoPair
			&& item.highSecondValueOnFull == tmpCheckWinnerMain[0].highSecondValueOnFull
			&& item.flush_0 == tmpCheckWinnerMain[0].flush_0
			&& item.flush_1 == tmpCheckWinnerMain[0].flush_1
			&& item.flush_2 == tmpCheckWinnerMain[0].flush_2
			&& item.flush_3 == tmpCheckWinnerMain[0].flush_3
			&& item.flush_4 == tmpCheckWinnerMain[0].flush_4
			&& item.highCards_0 == tmpCheckWinnerMain[0].highCards_0
			&& item.highCards_1 == tmpCheckWinnerMain[0].highCards_1
			&& item.highCards_2 == tmpCheckWinnerMain[0].highCards_2
			&& item.highCards_3 == tmpCheckWinnerMain[0].highCards_3
			&& item.highCards_4 == tmpCheckWinnerMain[0].highCards_4
			&& item.highCardInRankKicker == tmpCheckWinnerMain[0].highCardInRankKicker
			&& item.highCardInRankKicker_2 == tmpCheckWinnerMain[0].highCardInRankKicker_2
			&& item.highCardInRankKicker_3 == tmpCheckWinnerMain[0].highCardInRankKicker_3
			&& item.posInRank == 0);
		if (filtered != null && filtered.Count > 0)
		{
			foreach (WinnerRakList wrl in filtered)
			{
				tmpRet.Find(item => item.playerTablePos == wrl.playerTablePos).posInRank = 4;
			}
		}
		Debug.Log("#####################+++++++++>>> setShowDownUI getPlayerRankList 4 : " + filtered.Count);


		tmpCheckWinnerMain = tmpRet.FindAll(item => item.posInRank == 0);
		tmpCheckWinnerMain = tmpCheckWinnerMain.OrderBy(o => o.cardsResultType).
						ThenBy(o => o.highCardInRank).
						ThenBy(o => o.highSecondValueOnTwoPair).
						ThenBy(o => o.highSecondValueOnFull).
						ThenBy(o => o.flush_0).
						ThenBy(o => o.flush_1).
						ThenBy(o => o.flush_2).
						ThenBy(o => o.flush_3).
						ThenBy(o => o.flush_4).
						ThenBy(o => o.highCards_0).
						ThenBy(o => o.highCards_1).
						ThenBy(o => o.highCards_2).
						ThenBy(o => o.highCards_3).
						ThenBy(o => o.highCards_4).
						ThenBy(o => o.highCardInRankKicker).
						ThenBy(o => o.highCardInRankKicker_2).
						ThenBy(o => o.highCardInRankKicker_3).
						ToList();
		filtered = tmpCheckWinnerMain.FindAll(item =>
			item.cardsResultType == tmpCheckWinnerMain[0].cardsResultType
			&& item.highCardInRank == tmpCheckWinnerMain[0].highCardInRank
			&& item.highSecondValueOnTwoPair == tmpCheckWinnerMain[0].highSecondValueOnTwoPair
			&& item.highSecondValueOnFull == tmpCheckWinnerMain[0].highSecondValueOnFull
			&& item.flush_0 == tmpCheckWinnerMain[0].flush_0
			&& item.flush_1 == tmpCheckWinnerMain[0].flush_1
			&& item.flush_2 == tmpCheckWinnerMain[0].flush_2
			&& item.flush_3 == tmpCheckWinnerMain[0].flush_3
			&& item.flush_4 == tmpCheckWinnerMain[0].flush_4
			&& item.highCards_0 == tmpCheckWinnerMain[0].highCards_0
			&& item.highCards_1 == tmpCheckWinnerMain[0].highCards_1
			&& item.highCards_2 == tmpCheckWinnerMain[0].highCards_2
			&& item.highCards_3 == tmpCheckWinnerMain[0].highCards_3
			&& item.highCards_4 == tmpCheckWinnerMain[0].highCards_4
			&& item.highCardInRankKicker == tmpCheckWinnerMain[0].highCardInRankKicker
			&& item.highCardInRankKicker_2 == tmpCheckWinnerMain[0].highCardInRankKicker_2
			&& item.highCardInRankKicker_3 == tmpCheckWinnerMain[0].highCardInRankKicker_3
			&& item.posInRank == 0);
		if (filtered != null && filtered.Count > 0)
		{
			foreach (WinnerRakList wrl in filtered)
			{
				tmpRet.Find(item => item.playerTablePos == wrl.playerTablePos).posInRank = 5;
			}
		}
		Debug.Log("#####################+++++++++>>> setShowDownUI getPlayerRankList 5 : " + filtered.Count);

		tmpCheckWinnerMain = tmpRet.FindAll(item => item.posInRank == 0);
		tmpCheckWinnerMain = tmpCheckWinnerMain.OrderBy(o => o.cardsResultType).
						ThenBy(o => o.highCardInRank).
						ThenBy(o => o.highSecondValueOnTwoPair).
						ThenBy(o => o.highSecondValueOnFull).
						ThenBy(o => o.flush_0).
						ThenBy(o => o.flush_1).
						ThenBy(o => o.flush_2).
						ThenBy(o => o.flush_3).
						ThenBy(o => o.flush_4).
						ThenBy(o => o.highCards_0).
						ThenBy(o => o.highCards_1).
						ThenBy(o => o.highCards_2).
						ThenBy(o => o.highCards_3).
						ThenBy(o => o.highCards_4).
						ThenBy(o => o.highCardInRankKicker).
						ThenBy(o => o.highCardInRankKicker_2).
						ThenBy(o => o.highCardInRankKicker_3).
						ToList();
		filtered = tmpCheckWinnerMain.FindAll(item =>
			item.cardsResultType == tmpCheckWinnerMain[0].cardsResultType
			&& item.highCardInRank == tmpCheckWinnerMain[0].highCardInRank
			&& item.highSecondValueOnTwoPair == tmpCheckWinnerMain[0].highSecondValueOnTwoPair
			&& item.highSecondValueOnFull == tmpCheckWinnerMain[0].highSecondValueOnFull
			&& item.flush_0 == tmpCheckWinnerMain[0].flush_0
			&& item.flush_1 == tmpCheckWinnerMain[0].flush_1
			&& item.flush_2 == tmpCheckWinnerMain[0].flush_2
			&& item.flush_3 == tmpCheckWinnerMain[0].flush_3
			&& item.flush_4 == tmpCheckWinnerMain[0].flush_4
			&& item.highCards_0 == tmpCheckWinnerMain[0].highCards_0
			&& item.highCards_1 == tmpCheckWinnerMain[0].highCards_1
			&& item.highCards_2 == tmpCheckWinnerMain[0].highCards_2
			&& item.highCards_3 == tmpCheckWinnerMain[0].highCards_3
			&& item.highCards_4 == tmpCheckWinnerMain[0].highCards_4
			&& item.highCardInRankKicker == tmpCheckWinnerMain[0].highCardInRankKicker
			&& item.highCardInRankKicker_2 == tmpCheckWinnerMain[0].highCardInRankKicker_2
			&& item.highCardInRankKicker_3 == tmpCheckWinnerMain[0].highCardInRankKicker_3
			&& item.posInRank == 0);
		if (filtered != null && filtered.Count > 0)
		{
			foreach (WinnerRakList wrl in filtered)
			{
				tmpRet.Find(item => item.playerTablePos == wrl.playerTablePos).posInRank = 6;
			}
		}
		Debug.Log("#####################+++++++++>>> setShowDownUI getPlayerRankList 6 : " + filtered.Count);

		for (int i = 0; i < tmpRet.Count; i++)
		{
			Debug.Log("#####################+++++++++>>> setShowDownUI getPlayerRankList " +
					" i:" + i +
					" playerTablePos:" + tmpRet[i].playerTablePos +
					" cardsResultType:" + tmpRet[i].cardsResultType +
					" highCardInRank:" + tmpRet[i].highCardInRank +
					" posInRank:" + tmpRet[i].posInRank +
					" highSecondValueOnTwoPair:" + tmpRet[i].highSecondValueOnTwoPair +
					" highSecondValueOnFull:" + tmpRet[i].highSecondValueOnFull+
					" lastValueOnFull:" + tmpRet[i].highCardInRankKicker.ToString() +
					" lastValueOnFull 1:" + tmpRet[i].highCardInRankKicker_2.ToString() +
					" lastValueOnFull 2:" + tmpRet[i].highCardInRankKicker_3.ToString() +
					" f:" + tmpRet[i].flush_0.ToString() + "," + tmpRet[i].flush_1.ToString() + "," + tmpRet[i].flush_2.ToString() + "," + tmpRet[i].flush_3.ToString() + "," + tmpRet[i].flush_4.ToString() +
					" hc:" + tmpRet[i].highCards_0.ToString() + "," + tmpRet[i].highCards_1.ToString() + "," + tmpRet[i].highCards_2.ToString() + "," + tmpRet[i].highCards_3.ToString() + "," + tmpRet[i].highCards_4.ToString() 

			);
		}

		// Returned in the order of the first sort, not by posInRank, and setShowDownUI walks it in
		// this order.
		return tmpRet;
	}

	/// <summary>
	/// Evaluates each player not folded and not OutForCoins, and stores the CardsCheckResult on
	/// that player. The more own cards a player holds, the fewer table cards count: 3 use all table
	/// cards, 4 only the first three, 5 only the first two. Players holding any other count are not
	/// evaluated and keep their previous result.
	/// </summary>
	private void updateCardsResult()
	{
		for (int i = 0; i < gameController.playerDataController.allPlayersPlayerDataList.Count; i++)
		{
			if (gameController.playerDataController.allPlayersPlayerDataList[i].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.Fold 
				&& gameController.playerDataController.allPlayersPlayerDataList[i].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins)
			{
				List<BBcard> tmpCards = new List<BBcard>();
				List<BBcard> tmpCardsForUsed = new List<BBcard>();
				List<BBcard> tmpTableCards = new List<BBcard>();
				CardsCheckingController.CardsCheckResult tmpRet = null;
				switch (gameController.playerDataController.allPlayersPlayerDataList[i].playerCards.Count)
				{
					case 3:
						tmpCards.AddRange(gameController.playerDataController.allPlayersPlayerDataList[i].playerCards);
						tmpCardsForUsed.AddRange(gameController.playerDataController.allPlayersPlayerDataList[i].playerCards);
						tmpTableCards = gameController.cardsContainer.getAllTableCards();
						// When getAllTableCards returns null, the player's own cards are evaluated
						// alone and usedComunityCards keeps its earlier value.
						if (tmpTableCards != null)
						{
							tmpCards.AddRange(tmpTableCards);
							gameController.playerDataController.allPlayersPlayerDataList[i].usedComunityCards = new List<BBcard>();
							gameController.playerDataController.allPlayersPlayerDataList[i].usedComunityCards.AddRange(tmpTableCards);
						}
						
						tmpRet =  GetComponent<CardsCheckingController>().getCardsResult(tmpCards, i);
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult = tmpRet;

						break;

					case 4:
						tmpCards.AddRange(gameController.playerDataController.allPlayersPlayerDataList[i].playerCards);
						tmpCardsForUsed.AddRange(gameController.playerDataController.allPlayersPlayerDataList[i].playerCards);
						tmpTableCards = gameController.cardsContainer.getAllTableCards();
						// A player holding 4 cards is evaluated on those plus table cards 0, 1 and
						// 2, seven in all, and is marked as unable to use the river. The flag is
						// cleared only when table cards exist.
						if (tmpTableCards != null)
						{		
							tmpCards.Add(tmpTableCards[0]);
							tmpCards.Add(tmpTableCards[1]);
							tmpCards.Add(tmpTableCards[2]);
							gameController.playerDataController.allPlayersPlayerDataList[i].usedComunityCards = new List<BBcard>();
							gameController.playerDataController.allPlayersPlayerDataList[i].usedComunityCards.Add(tmpTableCards[0]);
							gameController.playerDataController.allPlayersPlayerDataList[i].usedComunityCards.Add(tmpTableCards[1]);
							gameController.playerDataController.allPlayersPlayerDataList[i].usedComunityCards.Add(tmpTableCards[2]);
							gameController.playerDataController.allPlayersPlayerDataList[i].canUseRiver = false;
						}

						tmpRet = GetComponent<CardsCheckingController>().getCardsResult(tmpCards, i);
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult = tmpRet;
						break;

					case 5:
						tmpCards.AddRange(gameController.playerDataController.allPlayersPlayerDataList[i].playerCards);
						tmpCardsForUsed.AddRange(gameController.playerDataController.allPlayersPlayerDataList[i].playerCards);
						tmpTableCards = gameController.cardsContainer.getAllTableCards();
						// A player holding 5 cards is evaluated on those plus table cards 0 and 1,
						// seven in all, and is marked as unable to use both turn and river. The
						// flags are cleared only when table cards exist.
						if (tmpTableCards != null)
						{
							tmpCards.Add(tmpTableCards[0]);
							tmpCards.Add(tmpTableCards[1]);
							gameController.playerDataController.allPlayersPlayerDataList[i].usedComunityCards = new List<BBcard>();
							gameController.playerDataController.allPlayersPlayerDataList[i].usedComunityCards.Add(tmpTableCards[0]);
							gameController.playerDataController.allPlayersPlayerDataList[i].usedComunityCards.Add(tmpTableCards[1]);
							gameController.playerDataController.allPlayersPlayerDataList[i].canUseRiver = false;
							gameController.playerDataController.allPlayersPlayerDataList[i].canUseTurn = false;
						}

						tmpRet = GetComponent<CardsCheckingController>().getCardsResult(tmpCards, i);
						gameController.playerDataController.allPlayersPlayerDataList[i].cardsCheckResult = tmpRet;
						break;

				}
			}
		}
	}


	/// <summary>
	/// Looks up the display name by the enum's underlying value, so CardsResultTypeString has to
	/// follow the enum's order.
	/// </summary>
	private string getCardsResult(CardsCheckingController.CardsResultType cardsResultType)
	{
		return CardsCheckingController.CardsResultTypeString[(int)cardsResultType];
	}

	/// <summary>
	/// Looks up the sprite by the enum's underlying value in the CardsCheckingController array;
	/// both winner and loser panels use it.
	/// </summary>
	private Sprite getCardsResultSprite(CardsCheckingController.CardsResultType cardsResultType)
	{
		return GetComponent<CardsCheckingController>().CardsResultTypeSprite[(int)cardsResultType];
	}
}
