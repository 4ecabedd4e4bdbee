/*
 * Fills and refreshes the per-player table UI for a hand: names, avatars, coin amounts, state
 * glass colours, last-action labels and the blinking current-player highlight, plus the hand-wide
 * text labels. setStartingPlayersValue walks playerDataController.allPlayersPlayerDataList once
 * per hand, taking bot identities from TennesseHandHelper statics (or defaults when those are
 * null) and coin amounts from RoundSavedDataContainer.playersCoins. updatePlayerUI then repaints
 * the state colours and moves the highlight to the player whose turn it is. The card-dealing
 * coroutines set cardsContainer's fake-card flags before running its dealing coroutine, and start
 * the croupier animation without waiting for it.
 */
using GallaDex.CardsUtility;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public partial class GameControllerInHandsScene : MonoBehaviour
{

	/// <summary>
	/// Prepares every seat for a new hand. The human seat gets humanName and the avatar at
	/// TennesseHandHelper.playerAvatarIdx. Bot seats get a name and avatar from the bot slots.
	/// Every seat gets its coin values and state colour, has its blind state cleared and has its
	/// countdown slider hidden. The list index i is used as the seat index throughout, both for bot
	/// slots and for playersCoins.
	/// </summary>
	void setStartingPlayersValue(string humanName, float coinsAtStart)
	{

		// Logging only runs when bot data exists, so a null botsOnGameHand does not throw here.
		if (TennesseHandHelper.botsOnGameHand != null)
		{
			foreach (int item in TennesseHandHelper.botsOnGameHand)
			{

				UnityEngine.Debug.Log("-------------------------------------- > setStartingPlayersValue : " + item);

			}
		}

		for (int i = 0; i < playerDataController.allPlayersPlayerDataList.Count; i++)
		{

			//assing player name 
			if (playerDataController.allPlayersPlayerDataList[i].isHuman)
			{
				playerDataController.allPlayersPlayerDataList[i].TextPlayerName.text = humanName;
				playerDataController.allPlayersPlayerDataList[i]._name = humanName;
				playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatar").GetComponent<Image>().sprite = dataContainerScriptable.PlayerAvatarList[TennesseHandHelper.playerAvatarIdx];
				playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatarInverted").GetComponent<Image>().sprite = dataContainerScriptable.PlayerAvatarList[TennesseHandHelper.playerAvatarIdx];
			}
			else // playersIdxOnTablePos 0,1,3,4 bots
			{
				// Maps seat index to bot slot: seats 0 and 1 use slots 0 and 1, and seats 3 and 4
				// use slots 2 and 3. For example, seat 3 reads botsNameOnGameHand[2] and
				// BotsAvatarList[botsOnGameHand[2]]. Any other non-human index matches no case and
				// keeps its previous name and avatar.
				switch (i)
				{
					case 0: // playersIdxOnTablePos 0
						// botsOnGameHand holds avatar indices into BotsAvatarList, while the names
						// come from the parallel botsNameOnGameHand array at the same slot.
						if (TennesseHandHelper.botsOnGameHand != null)
						{
							playerDataController.allPlayersPlayerDataList[i].TextPlayerName.text = TennesseHandHelper.botsNameOnGameHand[0];
							playerDataController.allPlayersPlayerDataList[i]._name = TennesseHandHelper.botsNameOnGameHand[0];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatar").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[TennesseHandHelper.botsOnGameHand[0]];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatarInverted").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[TennesseHandHelper.botsOnGameHand[0]];

						}
						else // debug mode usa default
						{
							playerDataController.allPlayersPlayerDataList[i].TextPlayerName.text = dataContainerScriptable.BotsNames[0];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatar").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[0];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatarInverted").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[0];
						}
						break;
					case 1:// playersIdxOnTablePos 1
						if (TennesseHandHelper.botsOnGameHand != null)
						{
							playerDataController.allPlayersPlayerDataList[i].TextPlayerName.text = TennesseHandHelper.botsNameOnGameHand[1];
							playerDataController.allPlayersPlayerDataList[i]._name = TennesseHandHelper.botsNameOnGameHand[1];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatar").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[TennesseHandHelper.botsOnGameHand[1]];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatarInverted").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[TennesseHandHelper.botsOnGameHand[1]];
						}
						else // debug mode usa default
						{
							playerDataController.allPlayersPlayerDataList[i].TextPlayerName.text = dataContainerScriptable.BotsNames[1];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatar").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[1];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatarInverted").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[1];
						}
						break;
					case 3:// playersIdxOnTablePos 3
						if (TennesseHandHelper.botsOnGameHand != null)
						{
							playerDataController.allPlayersPlayerDataList[i].TextPlayerName.text = TennesseHandHelper.botsNameOnGameHand[2];
							playerDataController.allPlayersPlayerDataList[i]._name = TennesseHandHelper.botsNameOnGameHand[2];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatar").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[TennesseHandHelper.botsOnGameHand[2]];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatarInverted").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[TennesseHandHelper.botsOnGameHand[2]];

						}
						else // debug mode usa default
						{
							playerDataController.allPlayersPlayerDataList[i].TextPlayerName.text = dataContainerScriptable.BotsNames[2];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatar").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[2];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatarInverted").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[2];

						}
						break;
					case 4:// playersIdxOnTablePos 4
						if (TennesseHandHelper.botsOnGameHand != null)
						{
							playerDataController.allPlayersPlayerDataList[i].TextPlayerName.text = TennesseHandHelper.botsNameOnGameHand[3];
							playerDataController.allPlayersPlayerDataList[i]._name = TennesseHandHelper.botsNameOnGameHand[3];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatar").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[TennesseHandHelper.botsOnGameHand[3]];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatarInverted").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[TennesseHandHelper.botsOnGameHand[3]];

						}
						else // debug mode usa default
						{
							playerDataController.allPlayersPlayerDataList[i].TextPlayerName.text = dataContainerScriptable.BotsNames[3];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatar").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[3];
							playerDataController.allPlayersPlayerDataList[i].playerRoot.Find("PlayerData/ImagePlayerAvatarInverted").GetComponent<Image>().sprite = dataContainerScriptable.BotsAvatarList[3];

						}
						break;
				}
			}

			// update Boss Bounty coins 
			if (bountyHunterPrizeData.simulateSetBotOut)
			{

				// A seat marked in idxToPutOut (anything other than -1) starts from its
				// coinsToGive entry instead of the shared coinsAtStart. In every branch the
				// current coins and the label come from RoundSavedDataContainer.playersCoins[i],
				// so only coinsAtStart differs between the branches.
				if (bountyHunterPrizeData.idxToPutOut[i] != -1)
				{
					playerDataController.allPlayersPlayerDataList[i].coinsAtStart = bountyHunterPrizeData.coinsToGive[i];
					playerDataController.allPlayersPlayerDataList[i].coinsCurrent = RoundSavedDataContainer.playersCoins[i];
					playerDataController.allPlayersPlayerDataList[i].TextCurrentCoins.text = BBChipController.getCashValueFromFloatStatic(RoundSavedDataContainer.playersCoins[i]);
				}
				else
				{
					playerDataController.allPlayersPlayerDataList[i].coinsAtStart = coinsAtStart;
					playerDataController.allPlayersPlayerDataList[i].coinsCurrent = RoundSavedDataContainer.playersCoins[i];
					playerDataController.allPlayersPlayerDataList[i].TextCurrentCoins.text = BBChipController.getCashValueFromFloatStatic(RoundSavedDataContainer.playersCoins[i]);

				}
			}
			else
			{
				playerDataController.allPlayersPlayerDataList[i].coinsAtStart = coinsAtStart;
				playerDataController.allPlayersPlayerDataList[i].coinsCurrent = RoundSavedDataContainer.playersCoins[i];
				playerDataController.allPlayersPlayerDataList[i].TextCurrentCoins.text = BBChipController.getCashValueFromFloatStatic(RoundSavedDataContainer.playersCoins[i]);

			}

			// Any state other than OutForCoins, including Fold, is reset to InGame here, with a
			// white glass, no dealer icon and an empty action label.
			if (playerDataController.allPlayersPlayerDataList[i].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins)
			{
				playerDataController.allPlayersPlayerDataList[i].ImageDealer.enabled = false;
				playerDataController.allPlayersPlayerDataList[i].ImageGlassState.color = gamesTypeModeData.playerStateColor_InGame;//white
				playerDataController.allPlayersPlayerDataList[i].TextLastAction.text = "";
				playerDataController.allPlayersPlayerDataList[i].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.InGame;
			}
			else
			{
				playerDataController.allPlayersPlayerDataList[i].ImageDealer.enabled = false;
				playerDataController.allPlayersPlayerDataList[i].ImageGlassState.color = gamesTypeModeData.playerStateColor_OutNoCoins;
				playerDataController.allPlayersPlayerDataList[i].TextLastAction.text = "Out";
				playerDataController.allPlayersPlayerDataList[i].ImageGlassState.enabled = true;



				if (playerDataController.allPlayersPlayerDataList[i].playerStateOnTable != LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand) // if is out cos he bet or lost all coins at the ending of the hand, keeep it that way, avoid set it to 0 chips and out to show animation bets
				{

					// The coin label turns red to mark the seat as out. Only this branch sets that
					// colour; the InGame branch leaves the label colour unchanged.
					playerDataController.allPlayersPlayerDataList[i].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins; //default value if changed
					playerDataController.allPlayersPlayerDataList[i].TextCurrentCoins.color = Color.red;
				}
			}

			// Blinds are cleared per hand and reassigned later by setHandPlayersBlindState.
			// setDiscardGroup(true) runs once per seat because it sits inside the loop.
			playerDataController.allPlayersPlayerDataList[i].playerBlindState = LocalGamePlayerDataController.PlayerBlindState.None;
			setDiscardGroup(true);

			// hide slider
			playerDataController.allPlayersPlayerDataList[i].SliderCountDown.gameObject.SetActive(false);


		}

	}


	/// <summary>
	/// Wraps a target label and its raw text in an AllGameHandTextComponent so that callers outside
	/// the class can use the private formatter below.
	/// </summary>
	public void setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent toSet, string value)
	{

		AllGameHandTextComponent a = new AllGameHandTextComponent(toSet, value);
		setHandTextValues(a);

	}


	/// <summary>
	/// Formats the raw value for the chosen label and writes it. A component value with no case
	/// leaves every label unchanged.
	/// </summary>
	void setHandTextValues(AllGameHandTextComponent value)
	{
		switch (value.toSetComponent)
		{
			case AllGameHandTextComponent.ToSetComponent.LastBet:
				allGameHandTextComponent.TextLastBet.text = "Last Bet : " + value.valueToset;
				break;
			case AllGameHandTextComponent.ToSetComponent.OnTablePotBets:
				allGameHandTextComponent.TextOnTablePotBets.text = value.valueToset;
				break;
			case AllGameHandTextComponent.ToSetComponent.OnTableToStayValue:
				allGameHandTextComponent.TextOnTableToStayValue.text = value.valueToset;
				break;
			case AllGameHandTextComponent.ToSetComponent.CurrentPhase:
				// Underscores become spaces, so an enum-style name such as "A_B" is shown as
				// "Phase : A B".
				value.valueToset = value.valueToset.Replace('_', ' ');
				allGameHandTextComponent.TextCurrentPhase.text = "Phase : " + value.valueToset;
				break;
			case AllGameHandTextComponent.ToSetComponent.GameType:

				// The hand counter shows progress against the limit in a daily challenge. For
				// example, round 3 of 10 gives "3/10", while any other mode gives just "3".
				string _currentHandNumberString = "";

				if (isDailyChallenge)
				{
					_currentHandNumberString = RoundSavedDataContainer.currentRound.ToString() + "/" + RoundSavedDataContainer.maxDailyChallengeHands.ToString();
				}
				else
				{
					_currentHandNumberString = RoundSavedDataContainer.currentRound.ToString();
				}

				// Leading underscores are removed so that an identifier such as "_321" matches the
				// "321" case. With round 3 outside a daily challenge, the label becomes "Tennessee
				// Big Hole 321 : Hand 3".
				value.valueToset = value.valueToset.TrimStart(new char[] { '_' });
				// A code that matches no case leaves TextGameType showing its previous text.
				switch (value.valueToset)
				{
					case "123":
						allGameHandTextComponent.TextGameType.text = "Tennessee Slow Hand " + value.valueToset + " : Hand " + _currentHandNumberString;
						break;
					case "222":
						allGameHandTextComponent.TextGameType.text = "Tennessee Gambler " + value.valueToset + " : Hand " + _currentHandNumberString;
						break;
					case "321":
						allGameHandTextComponent.TextGameType.text = "Tennessee Big Hole " + value.valueToset + " : Hand " + _currentHandNumberString;
						break;
					case "421":
						allGameHandTextComponent.TextGameType.text = "Tennessee Steamer " + value.valueToset + " : Hand " + _currentHandNumberString;
						break;
					case "322":
						allGameHandTextComponent.TextGameType.text = "Tennessee Hustler " + value.valueToset + " : Hand " + _currentHandNumberString;
						break;
					case "223":
						allGameHandTextComponent.TextGameType.text = "Tennessee Riverboat " + value.valueToset + " : Hand " + _currentHandNumberString;
						break;
					case "124":
						allGameHandTextComponent.TextGameType.text = "Tennessee Red Dog " + value.valueToset + " : Hand " + _currentHandNumberString;
						break;
				}
				break;
			case AllGameHandTextComponent.ToSetComponent.HandDifficulty:

				// Known difficulty names get two to five stars appended, from Greenhorn to Legend.
				// Any other value is shown exactly as passed.
				switch (value.valueToset)
				{
					case "Greenhorn":
						value.valueToset = "Greenhorn **";
						break;
					case "Cowboy":
						value.valueToset = "Cowboy ***";
						break;
					case "Outlaw":
						value.valueToset = "Outlaw ****";
						break;
					case "Legend":
						value.valueToset = "Legend *****";
						break;
				}

				allGameHandTextComponent.TextHandDifficulty.text = value.valueToset;

				break;

		}
	}

	/// <summary>
	/// Turns an action into the seat's last-action label. Most texts come from gamesTypeModeData;
	/// Bet shows the call text, and BetAsRaise, BetSee and Check use fixed strings. An action with
	/// no case leaves the string empty, which clears the label.
	/// </summary>
	public void setHandActionTextComponent(int playerIdx, TennesseHandHelper.PlayersLastAction action)
	{

		string textHandAction = "";

		switch (action)
		{
			case TennesseHandHelper.PlayersLastAction.Bet:
				textHandAction = gamesTypeModeData.playersLastActionText.text_Call;
				break;
			case TennesseHandHelper.PlayersLastAction.BigBlind:
				textHandAction = gamesTypeModeData.playersLastActionText.text_BigBlind;
				break;
			case TennesseHandHelper.PlayersLastAction.Fold:
				textHandAction = gamesTypeModeData.playersLastActionText.text_Fold;
				break;
			case TennesseHandHelper.PlayersLastAction.OpeningBlind:
				textHandAction = gamesTypeModeData.playersLastActionText.text_OpeningBlind;
				break;
			case TennesseHandHelper.PlayersLastAction.OutNoCoins:
				textHandAction = gamesTypeModeData.playersLastActionText.text_OutNoCoins;
				break;
			case TennesseHandHelper.PlayersLastAction.Raise:
				textHandAction = gamesTypeModeData.playersLastActionText.text_Raise;
				break;
			case TennesseHandHelper.PlayersLastAction.SmallBlind:
				textHandAction = gamesTypeModeData.playersLastActionText.text_SmallBlind;
				break;
			case TennesseHandHelper.PlayersLastAction.BetAsRaise:
				textHandAction = "Raise";
				break;
			case TennesseHandHelper.PlayersLastAction.BetSee:
				textHandAction = "See";
				break;
			case TennesseHandHelper.PlayersLastAction.Check:
				textHandAction = "Check";
				break;

		}

		playerDataController.allPlayersPlayerDataList[playerIdx].TextLastAction.text = textHandAction;

	}

	/// <summary>
	/// Marks the three blind seats and starts their action labels blinking. If two indices are
	/// equal, the later assignment wins, so big overrides small and small overrides opening.
	/// </summary>
	public void setHandPlayersBlindState(int openingIdx, int smallIdx, int bigIdx)
	{

		playerDataController.allPlayersPlayerDataList[openingIdx].playerBlindState = LocalGamePlayerDataController.PlayerBlindState.OpeningBlind;
		playerDataController.allPlayersPlayerDataList[smallIdx].playerBlindState = LocalGamePlayerDataController.PlayerBlindState.SmallBlind;
		playerDataController.allPlayersPlayerDataList[bigIdx].playerBlindState = LocalGamePlayerDataController.PlayerBlindState.BigBlind;

		playerDataController.allPlayersPlayerDataList[openingIdx].TextLastAction.GetComponent<FlashingTextScript>().StartBlinking();
		playerDataController.allPlayersPlayerDataList[smallIdx].TextLastAction.GetComponent<FlashingTextScript>().StartBlinking();
		playerDataController.allPlayersPlayerDataList[bigIdx].TextLastAction.GetComponent<FlashingTextScript>().StartBlinking();

	}

	/// <summary>
	/// Deals one face-down card to a bot seat. The croupier animation is started without being
	/// awaited, so it runs alongside the deal. This coroutine finishes only when cardsContainer's
	/// dealing coroutine does.
	/// </summary>
	public IEnumerator sendCardToPlayerBot(int playerIdx, int cardIdx)
	{

		StartCoroutine(ImageCroupieAnimation.giveCard());

		Transform tableCard = cardsContainer.playersCardsRoot.Find("Player_" + playerIdx + "/Cards/" + "cardOnTable");
		// The destination is found by path, so player 1 and card 2 resolve to
		// "Player_1/Cards/card_2". A missing child gives a null Transform that is passed on to the
		// deal.
		Transform destTransform = cardsContainer.playersCardsRoot.Find("Player_" + playerIdx + "/Cards/" + "card" + "_" + cardIdx);

		// this because cards are hidden
		cardsContainer.useFakeCardsIsTableCard = false;
		// These flags must be set before the deal starts, because cardsContainer reads them to
		// know that the hidden card belongs to a player seat and to which one.
		cardsContainer.useFakeCardsCurrentPlayerIdx = playerIdx;

		yield return StartCoroutine(cardsContainer.giveOneCardClosedNotAnimated(playerIdx, PlayersContainerRoot, destTransform));

	}

	/// <summary>
	/// Deals one card to the human, which this code always treats as seat 2, the same seat that
	/// setStartingPlayersValue skips among the bots. The card lands at FirstHumanPlayerCard,
	/// starting closed and ending open.
	/// </summary>
	public IEnumerator sendCardToPlayerHuman(int cardIdx)
	{

		StartCoroutine(ImageCroupieAnimation.giveCard());

		cardsContainer.useFakeCardsIsTableCard = false;
		cardsContainer.useFakeCardsCurrentPlayerIdx = 2;

		yield return StartCoroutine(cardsContainer.giveOneCardStartClosedEndsOpenAnimate(2, PlayersContainerRoot, FirstHumanPlayerCard, true));

	}

	/// <summary>
	/// Deals a single card to the table. The table flag is set first so that cardsContainer treats
	/// the card as a table card. Its enumerator is yielded directly rather than through
	/// StartCoroutine, so Unity runs it nested inside this coroutine.
	/// </summary>
	IEnumerator sendCardToTable(int cardIdx)
	{

		StartCoroutine(ImageCroupieAnimation.giveCard());
		cardsContainer.useFakeCardsIsTableCard = true;
		yield return cardsContainer.giveCardsToTableStartClosedThenOpenNotAnimate(1);

	}


	/// <summary>
	/// Repaints seat states and moves the turn highlight. With setForStartingHand set, it only
	/// resets the glass overlay of every seat from its state. Otherwise it styles the seat whose
	/// _posOnTable equals playerIdx as active and the rest as idle. In both modes it then moves the
	/// blink to list entry playerIdx.
	/// </summary>
	public void updatePlayerUI(int playerIdx, bool setForStartingHand)
	{

		if (setForStartingHand)
		{
			foreach (LocalGamePlayerDataController.AllPlayersPlayerData item in playerDataController.allPlayersPlayerDataList)
			{
				// Out and folded seats get a visible tinted glass, and any other state hides the
				// glass.
				if (item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins)
				{
					item.ImageGlassState.color = gamesTypeModeData.playerStateColor_OutNoCoins;
					item.ImageGlassState.enabled = true;
				}
				else if (item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
				{
					item.ImageGlassState.color = gamesTypeModeData.playerStateColor_Fold;
					item.ImageGlassState.enabled = true;
				}
				else
				{
					item.ImageGlassState.color = gamesTypeModeData.playerStateColor_InGame;
					item.ImageGlassState.enabled = false;
				}
			}
		}

		//settea Highlight de UI Player actual

		if (!setForStartingHand)//si es para players update state
		{
			foreach (LocalGamePlayerDataController.AllPlayersPlayerData item in playerDataController.allPlayersPlayerDataList)
			{
				// This pass selects the current seat by its _posOnTable field. The blink section
				// below indexes the list by playerIdx directly.
				if (item._posOnTable == playerIdx)
				{

					// A folded or out current seat is not highlighted. It keeps the normal avatar
					// and its glass, and no selection sound plays.
					if (item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
					{
						//colors
						item.ImageGlassState.color = gamesTypeModeData.playerStateColor_Fold;



						item.ImagePlayerAvatarDefault.enabled = true;
						item.ImagePlayerAvatarInverted.enabled = false;
						item.ImageGlassState.enabled = true;

					}
					else if (item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins || item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
					{
						//colors
						item.ImageGlassState.color = gamesTypeModeData.playerStateColor_OutNoCoins;
						item.ImageGlassState.enabled = true;



						item.ImagePlayerAvatarDefault.enabled = true;
						item.ImagePlayerAvatarInverted.enabled = false;
						item.ImageGlassState.enabled = true;

					}
					else
					{
						//avatar persona 

						item.ImagePlayerAvatarDefault.enabled = false;
						// Only an active current seat gets the inverted avatar, the selection
						// sound and the green action text.
						item.ImagePlayerAvatarInverted.enabled = true;
						soundController.playClip(soundController.dealerSelected, true, true, BBSoundController.CustomAudioNames.OnPlayerSelected);

						//colors
						item.TextLastAction.color = Color.green;

					}


				}
				else
				{

					// These checks are separate if statements, but a seat holds one state, so at
					// most one of them applies. A seat in any state none of them covers keeps its
					// previous look.
					if (item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame)
					{
						//icons		
						item.ImagePlayerAvatarDefault.enabled = true;
						item.ImagePlayerAvatarInverted.enabled = false;

						//colores
						item.TextLastAction.color = Color.white;

					}

					if (item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
					{
						//colors
						item.ImageGlassState.color = gamesTypeModeData.playerStateColor_Fold;
						item.ImageGlassState.enabled = true;


						item.ImagePlayerAvatarDefault.enabled = true;
						item.ImagePlayerAvatarInverted.enabled = false;

					}

					if (item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins)
					{
						//colors
						item.ImageGlassState.color = gamesTypeModeData.playerStateColor_OutNoCoins;
						item.ImageGlassState.enabled = true;

						//icons
						item.ImagePlayerAvatarDefault.enabled = true;
						item.ImagePlayerAvatarInverted.enabled = false;

						// Only OutForCoins rewrites the label to "Out". OutForCoinsEndingHand
						// keeps its last action text and only turns it red.
						item.TextLastAction.text = "Out";

					}

					if (item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand)
					{
						//colors
						item.ImageGlassState.color = gamesTypeModeData.playerStateColor_OutNoCoins;
						item.ImageGlassState.enabled = true;

						//icons
						item.ImagePlayerAvatarDefault.enabled = true;
						item.ImagePlayerAvatarInverted.enabled = false;

						item.TextLastAction.color = Color.red;

					}

				}
			}
		}



		#region blink current player
		// Every seat's coin and name blink is stopped first, so that exactly one seat blinks
		// afterwards. StopBlinking is a coroutine started without waiting for it to finish.
		foreach (var item in playerDataController.allPlayersPlayerDataList)
		{
			item.ImageCoinToBlink.gameObject.GetComponent<BlinkImage>().setBlink(false);

			FlashingTextScript fs = item.TextPlayerName.gameObject.GetComponent<FlashingTextScript>();
			if (fs != null)
			{
				StartCoroutine(fs.StopBlinking(null, false));
			}

		}
		// The current seat's blink is started after the clearing loop, because doing it the other
		// way round would let the loop stop it again.
		playerDataController.allPlayersPlayerDataList[playerIdx].ImageCoinToBlink.gameObject.GetComponent<BlinkImage>().setBlink(true);

		FlashingTextScript f = playerDataController.allPlayersPlayerDataList[playerIdx].TextPlayerName.gameObject.GetComponent<FlashingTextScript>();
		if (f != null)
		{
			f.StartBlinking();

		}

		#endregion
	}



}
