/*
 * Finishes a hand by saving each seat's coins and table state into the static
 * RoundSavedDataContainer, advancing the round counter and choosing the next dealer, opening
 * blind, small blind, big blind and last player. The choice depends on the previous dealer and on
 * which seats still hold coins. Seats whose balance went negative are marked OutForCoins first, so
 * the seat availability count, the human-out test and the tournament-end count all treat them as
 * out. The second half restyles every seat for the round-end panel and clears negative balances of
 * out seats to zero. It then chooses one outcome: game over when a human seat is out, a simulated
 * jackpot screen that returns early, the tournament end with medal and jackpot handling, or the
 * play-again prompt for the next hand.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class GameControllerInHandsScene : MonoBehaviour { 
	/// <summary>
	/// fromRoutine is used only in log text. Seats 0 to 4 are indexed directly, so
	/// allPlayersPlayerDataList needs at least five entries. The arrays in RoundSavedDataContainer
	/// need at least as many entries as that list, because the second pass below walks the whole
	/// list.
	/// </summary>
	private void saveEndRoundData(string fromRoutine){
		// The savedEndData guard makes every later call return at once while the flag stays true,
		// so currentRound is not incremented twice and the dealer rotation does not advance twice
		// for one hand. Nothing in this method clears the flag.
		if (savedEndData) {
			return;
		} else {
			savedEndData = true;
		}
		// Seat 2's balance is read only to build the log line below.
		float temP = playerDataController.allPlayersPlayerDataList[2].coinsCurrent;
		print(temP+ ") < Human Coins***********************>>>>>>>>>>>>>>>>>>   " +
			"saveEndRoundData"+
			"   >>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>************************* " +
			"fromRoutine : "+fromRoutine);
		// Logs every seat's state before this method changes any of them, so the log shows what
		// the hand left behind.
		foreach (LocalGamePlayerDataController.AllPlayersPlayerData child in playerDataController.allPlayersPlayerDataList){
			print(child._posOnTable+ ")setdataForDalyChallenge >>>>>>>>>>>>>>>>>>>>> 1 >>>>>>>>>>>>>>>>>>" +
				"saveEndRoundData"+
				">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> playerStateOnTable : "+
				child.playerStateOnTable);
		}
		// Seats 0 to 4 get the same check one at a time. A negative balance such as -50 turns the
		// seat OutForCoins, and its coins and state are not copied into RoundSavedDataContainer in
		// this step. A balance of 0 or more keeps the seat's state and copies both values. Setting
		// OutForCoins here has to happen before the availability loop, because that loop tests
		// only this state.
		if (playerDataController.allPlayersPlayerDataList[0].coinsCurrent<0) {
			playerDataController.allPlayersPlayerDataList [0].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins;
		} else {
			RoundSavedDataContainer.playersCoins[0] = playerDataController.allPlayersPlayerDataList [0].coinsCurrent;
			RoundSavedDataContainer.playerStateOnTable[0] =playerDataController.allPlayersPlayerDataList [0].playerStateOnTable;
		}
		if (playerDataController.allPlayersPlayerDataList[1].coinsCurrent<0) {
			playerDataController.allPlayersPlayerDataList [1].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins;
		} else {
			RoundSavedDataContainer.playersCoins[1] = playerDataController.allPlayersPlayerDataList [1].coinsCurrent;
			RoundSavedDataContainer.playerStateOnTable[1] =playerDataController.allPlayersPlayerDataList [1].playerStateOnTable;
		} 
		// Seat 2 follows the same rule as the other seats. Its balance was also the one logged
		// above.
		if (playerDataController.allPlayersPlayerDataList[2].coinsCurrent<0) {
			playerDataController.allPlayersPlayerDataList [2].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins;
		} else { 
			RoundSavedDataContainer.playersCoins[2] = playerDataController.allPlayersPlayerDataList[2].coinsCurrent;

			RoundSavedDataContainer.playerStateOnTable[2] =playerDataController.allPlayersPlayerDataList [2].playerStateOnTable;
		}
		if (playerDataController.allPlayersPlayerDataList[3].coinsCurrent<0) {
			playerDataController.allPlayersPlayerDataList [3].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins;
		} else {
			RoundSavedDataContainer.playersCoins[3] = playerDataController.allPlayersPlayerDataList [3].coinsCurrent;
			RoundSavedDataContainer.playerStateOnTable[3] =playerDataController.allPlayersPlayerDataList [3].playerStateOnTable;
		}
		if (playerDataController.allPlayersPlayerDataList[4].coinsCurrent<0) {
			playerDataController.allPlayersPlayerDataList [4].playerStateOnTable = LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins;
		} else {
			RoundSavedDataContainer.playersCoins[4] = playerDataController.allPlayersPlayerDataList [4].coinsCurrent;
			RoundSavedDataContainer.playerStateOnTable[4] =playerDataController.allPlayersPlayerDataList [4].playerStateOnTable;
		}
		// The round counter advances before any panel text is built, so the texts below show
		// currentRound-1 as the hand that just ended. For example, a counter of 4 becomes 5 here,
		// and the panel then reads "Hand 4".
		RoundSavedDataContainer.currentRound++;  
		{
			// These temporaries start at 0 and change only when a table row below matches. In the
			// four-seat and three-seat cases, a previous dealer outside 0 to 4, or a layout the
			// inner switch does not list, therefore writes seat 0 into all five fields.
			int tmpDealer=0;
			int tmpOpeningBlind=0;
			int tmpSmallBlind=0;
			int tmpBigBlind=0;
			int tmpCurrentDealer=0;
			int avalablePlayers = 0;
			List<bool> playerAvailableStatus= new List<bool>();
			// availableIdx collects the seated indices in ascending order, for example {0,2,3,4}
			// when seat 1 is out. The four-seat and three-seat cases turn this list into a layout
			// value.
			List<int> availableIdx=new List<int>();
			// Assumes exactly five seats, indexed 0 to 4. Only OutForCoins counts as unavailable
			// here. A seat in InGame, OutForCoinsEndingHand or Fold still counts as seated for
			// the rotation.
			for (int i = 0; i<5;i++){
				// A seat counts as available unless it is OutForCoins, so a seat that folded or is
				// OutForCoinsEndingHand still takes part in the rotation.
				if (playerDataController.allPlayersPlayerDataList[i].playerStateOnTable
					==LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins){
					playerAvailableStatus.Add(false);
				}else{
					playerAvailableStatus.Add(true);
					avalablePlayers++;
					availableIdx.Add(i);
				}
			}
			// The number of available seats picks the rotation scheme. Five seats use a fixed
			// step, and four or three seats use lookup tables over the seating layout. Any other
			// count, which can only be two or fewer, starts executeCantPlayeGameHand and leaves
			// the dealer and blind fields as they were.
			switch (avalablePlayers){
			// With all five seated, the new dealer is the previous dealer plus one, wrapping from
			// 4 to 0. The opening blind is the same seat, the small and big blinds are the next
			// two seats, and the previous dealer becomes currentLastPlayer. For example, previous
			// dealer 3 gives dealer 4, opening blind 4, small blind 0, big blind 1 and last player
			// 3.
			case 5:
				// A previous dealer outside 0 to 4 matches no case here, so all five fields keep
				// their old values.
				switch (RoundSavedDataContainer.currentDealer){
			    case 0:{
						RoundSavedDataContainer.currentDealer = 1;
						RoundSavedDataContainer.openingBlind = 1;
						RoundSavedDataContainer.smallBlind = 2;
						RoundSavedDataContainer.bigBlind = 3;
						RoundSavedDataContainer.currentLastPlayer = 0;

					}break;
				case 1:{
						RoundSavedDataContainer.currentDealer = 2;
						RoundSavedDataContainer.openingBlind = 2;
						RoundSavedDataContainer.smallBlind = 3;
						RoundSavedDataContainer.bigBlind = 4;
						RoundSavedDataContainer.currentLastPlayer = 1;
					}break;
				case 2:{
						RoundSavedDataContainer.currentDealer = 3;
						RoundSavedDataContainer.openingBlind = 3;
						RoundSavedDataContainer.smallBlind = 4;
						RoundSavedDataContainer.bigBlind = 0;
						RoundSavedDataContainer.currentLastPlayer = 2;
					}break;
				case 3:{
						RoundSavedDataContainer.currentDealer = 4;
						RoundSavedDataContainer.openingBlind = 4;
						RoundSavedDataContainer.smallBlind = 0;
						RoundSavedDataContainer.bigBlind = 1;
						RoundSavedDataContainer.currentLastPlayer = 3;

					}break;
				case 4:{
						RoundSavedDataContainer.currentDealer = 0;
						RoundSavedDataContainer.openingBlind = 0;
						RoundSavedDataContainer.smallBlind = 1;
						RoundSavedDataContainer.bigBlind = 2;
						RoundSavedDataContainer.currentLastPlayer = 4;
				}break;
				}
				break;
			case 4:{ 
				// getTablePossibilityForFour turns the four seated indices into one enum value
				// that names them. The nested switch then takes the new dealer, opening blind,
				// blinds and last player from the row for the previous dealer and that layout.
				GallaDex.CardsUtility.BBCommonStaticFunctions.TablePossibilityForFour table_4
				=GallaDex.CardsUtility.BBCommonStaticFunctions.getTablePossibilityForFour(availableIdx);
				print("=================================== table_4 ============================ : "+table_4 +
					" RoundSavedDataContainer.currentDealer : "+
					RoundSavedDataContainer.currentDealer);
					// Example: previous dealer 0 with seat 0 out (_1_2_3_4) gives dealer 1,
					// opening blind 1, small blind 2, big blind 3 and last player 4. The outer
					// case is the old dealer seat, even when that seat is the one now out.
					switch (RoundSavedDataContainer.currentDealer){
					case 0:
						switch (table_4){
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_2_3:{
								// In every row of both tables, and in the five-seat case, the
								// opening blind is the same seat as the new dealer.
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 2;tmpBigBlind = 3;tmpCurrentDealer = 0;
							}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_2_4:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 2;tmpBigBlind = 4;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_3_4:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 3;tmpBigBlind = 4;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_2_3_4:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 3;tmpBigBlind = 4;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._1_2_3_4:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 2;tmpBigBlind = 3;tmpCurrentDealer = 4;
						}break;
						}
						
						break;
					case 1:
						switch (table_4){
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_2_3:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 3;tmpBigBlind = 0;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_2_4:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 4;tmpBigBlind = 0;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_3_4:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 4;tmpBigBlind = 0;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_2_3_4:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 3;tmpBigBlind = 4;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._1_2_3_4:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 3;tmpBigBlind = 4;tmpCurrentDealer = 1;
						}break;
						}
					
						break;
				case 2:
						switch (table_4){
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_2_3:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 0;tmpBigBlind = 1;tmpCurrentDealer = 2;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_2_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 0;tmpBigBlind = 1;tmpCurrentDealer = 2;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_3_4:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 4;tmpBigBlind = 0;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_2_3_4:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 4;tmpBigBlind = 0;tmpCurrentDealer = 2;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._1_2_3_4:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 4;tmpBigBlind = 1;tmpCurrentDealer = 2;
						}break;
						}
						
						break;
					case 3:
						switch (table_4){
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_2_3:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 1;tmpBigBlind = 2;tmpCurrentDealer = 3;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_2_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 0;tmpBigBlind = 1;tmpCurrentDealer = 2;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_3_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 0;tmpBigBlind = 1;tmpCurrentDealer = 3;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_2_3_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 0;tmpBigBlind = 2;tmpCurrentDealer = 3;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._1_2_3_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 1;tmpBigBlind = 2;tmpCurrentDealer = 3;
						}break;
						}
						
						break;
				case 4:
						switch (table_4){
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_2_3:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 1;tmpBigBlind = 2;tmpCurrentDealer = 3;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_2_4:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 1;tmpBigBlind = 2;tmpCurrentDealer = 4;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_1_3_4:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 1;tmpBigBlind = 3;tmpCurrentDealer = 4;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._0_2_3_4:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 2;tmpBigBlind = 3;tmpCurrentDealer = 4;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForFour._1_2_3_4:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 2;tmpBigBlind = 3;tmpCurrentDealer = 4;
						}break; 
						}
						
						break;
					}
				// The chosen row is copied into RoundSavedDataContainer all at once, so dealer,
				// blinds and last player always come from the same row. tmpCurrentDealer goes into
				// currentLastPlayer, and the dealer itself comes from tmpDealer.
				RoundSavedDataContainer.currentDealer = tmpDealer;
				RoundSavedDataContainer.openingBlind = tmpOpeningBlind;
				RoundSavedDataContainer.smallBlind = tmpSmallBlind;
				RoundSavedDataContainer.bigBlind = tmpBigBlind;
				RoundSavedDataContainer.currentLastPlayer = tmpCurrentDealer;
				}break;
			case 3:{
					GallaDex.CardsUtility.BBCommonStaticFunctions.TablePossibilityForThree table_3
				=GallaDex.CardsUtility.BBCommonStaticFunctions.getTablePossibilityForThree(availableIdx);
				print("=================================== table_3 ============================ : "+table_3 +
					" RoundSavedDataContainer.currentDealer : "+
					RoundSavedDataContainer.currentDealer);
				switch (RoundSavedDataContainer.currentDealer){
					case 0:
						// Example: previous dealer 0 with seats 0, 1 and 2 seated (_0_1_2) gives
						// dealer 1, small blind 2 and big blind 0. The big blind wraps back to the
						// lowest seated index.
						switch (table_3){
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_2:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 2;tmpBigBlind = 0;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_3:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 3;tmpBigBlind = 0;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_4:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 4;tmpBigBlind = 0;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_2_3:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 3;tmpBigBlind = 0;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_2_4:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 4;tmpBigBlind = 0;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_3_4:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 4;tmpBigBlind = 0;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_2_3:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 2;tmpBigBlind = 3;tmpCurrentDealer = 3;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_2_4:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 2;tmpBigBlind = 4;tmpCurrentDealer = 4;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_3_4:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 3;tmpBigBlind = 4;tmpCurrentDealer = 4;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._2_3_4:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 3;tmpBigBlind = 4;tmpCurrentDealer = 4;
							}break;
						}
						
						break;
					case 1:
						switch (table_3){
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_2:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 0;tmpBigBlind = 1;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_3:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 0;tmpBigBlind = 1;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 0;tmpBigBlind = 1;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_2_3:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 3;tmpBigBlind = 0;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_2_4:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 4;tmpBigBlind = 0;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_3_4:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 4;tmpBigBlind = 0;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_2_3:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 3;tmpBigBlind = 1;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_2_4:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 4;tmpBigBlind = 1;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_3_4:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 4;tmpBigBlind = 1;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._2_3_4:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 3;tmpBigBlind = 4;tmpCurrentDealer = 4;
						}break;
						}
						
						break;
					case 2:
						switch (table_3){
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_2:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 1;tmpBigBlind = 2;tmpCurrentDealer = 2;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_3:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 0;tmpBigBlind = 1;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 0;tmpBigBlind = 1;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_2_3:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 0;tmpBigBlind = 2;tmpCurrentDealer = 2;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_2_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 0;tmpBigBlind = 2;tmpCurrentDealer = 2;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_3_4:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 4;tmpBigBlind = 0;tmpCurrentDealer = 0;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_2_3:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 1;tmpBigBlind = 2;tmpCurrentDealer = 2;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_2_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 1;tmpBigBlind = 2;tmpCurrentDealer = 2;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_3_4:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 4;tmpBigBlind = 1;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._2_3_4:{
								tmpDealer = 3;tmpOpeningBlind = 3;
								tmpSmallBlind = 4;tmpBigBlind = 2;tmpCurrentDealer = 2;
						}break;
						}
						
						break;
					case 3:
						switch (table_3){
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_2:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 1;tmpBigBlind = 2;tmpCurrentDealer = 2;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_3:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 1;tmpBigBlind = 3;tmpCurrentDealer = 3;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 0;tmpBigBlind = 1;tmpCurrentDealer = 1;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_2_3:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 2;tmpBigBlind = 3;tmpCurrentDealer = 3;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_2_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 0;tmpBigBlind = 2;tmpCurrentDealer = 2;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_3_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 0;tmpBigBlind = 3;tmpCurrentDealer = 3;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_2_3:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 2;tmpBigBlind = 3;tmpCurrentDealer = 3;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_2_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 1;tmpBigBlind = 2;tmpCurrentDealer = 2;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_3_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 1;tmpBigBlind = 3;tmpCurrentDealer = 3;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._2_3_4:{
								tmpDealer = 4;tmpOpeningBlind = 4;
								tmpSmallBlind = 2;tmpBigBlind = 3;tmpCurrentDealer = 3;
						}break;
						}
						
						break;
					case 4:
						switch (table_3){
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_2:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 1;tmpBigBlind = 2;tmpCurrentDealer = 2;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_3:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 1;tmpBigBlind = 3;tmpCurrentDealer = 3;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_1_4:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 1;tmpBigBlind = 4;tmpCurrentDealer = 4;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_2_3:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 2;tmpBigBlind = 3;tmpCurrentDealer = 3;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_2_4:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 2;tmpBigBlind = 4;tmpCurrentDealer = 4;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._0_3_4:{
								tmpDealer = 0;tmpOpeningBlind = 0;
								tmpSmallBlind = 3;tmpBigBlind = 4;tmpCurrentDealer = 4;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_2_3:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 2;tmpBigBlind = 3;tmpCurrentDealer = 3;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_2_4:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 2;tmpBigBlind = 4;tmpCurrentDealer = 4;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._1_3_4:{
								tmpDealer = 1;tmpOpeningBlind = 1;
								tmpSmallBlind = 3;tmpBigBlind = 4;tmpCurrentDealer = 4;
						}break;
						case GallaDex.CardsUtility.BBCommonStaticFunctions.
						TablePossibilityForThree._2_3_4:{
								tmpDealer = 2;tmpOpeningBlind = 2;
								tmpSmallBlind = 3;tmpBigBlind = 4;tmpCurrentDealer = 4;
						}break;
						}
						
						break;
					}
					// Like the four-seat case, every field is written, so a previous dealer or
					// layout that matched no row leaves all of them at seat 0.
					RoundSavedDataContainer.currentDealer = tmpDealer;
					RoundSavedDataContainer.openingBlind = tmpOpeningBlind;
					RoundSavedDataContainer.smallBlind = tmpSmallBlind;
					RoundSavedDataContainer.bigBlind = tmpBigBlind;
					RoundSavedDataContainer.currentLastPlayer = tmpCurrentDealer;
				}break;
			default:{
					// StartCoroutine runs the coroutine up to its first yield and then returns, so
					// this method carries on to the end-of-round handling. Here at most two seats
					// are not OutForCoins, so noBotsInGame is also under 3. The tournament-end
					// branch then runs, unless the human-out path or the simulated jackpot path
					// takes over first.
					StartCoroutine(executeCantPlayeGameHand());
				}break;
			}

			// Logs the values the next hand will read from RoundSavedDataContainer.
			print("=================================== RoundSavedDataContainer.currentRound ============================ : "+
				RoundSavedDataContainer.currentRound);
			print("=================================== RoundSavedDataContainer currentDealer ============================ : "+
				RoundSavedDataContainer.currentDealer);
			print("=================================== RoundSavedDataContainer.openingBlind ============================ : "+
				RoundSavedDataContainer.openingBlind);
			print("=================================== RoundSavedDataContainer.smallBlind ============================ : "+
				RoundSavedDataContainer.smallBlind);
			print("=================================== RoundSavedDataContainer.bigBlind = tmpBigBlind ============================ : "+
				RoundSavedDataContainer.bigBlind);
			print("=================================== RoundSavedDataContainer.currentLastPlayer ============================ : "+
				RoundSavedDataContainer.currentLastPlayer);
		}
		
		// gotHumanOut decides between the game-over branch and the next-hand or end-of-tournament
		// branch. noBotsInGame counts seats in InGame, OutForCoinsEndingHand or Fold. A count
		// under 3 ends the tournament.
		bool gotHumanOut=false;
		int noBotsInGame=0;
		// This second pass walks every list entry, not only seats 0 to 4. It copies state and
		// coins again, overwriting what the first pass stored, so the saved copy ends up matching
		// the seat list for every seat. A negative balance is copied here too and is then cleared
		// to 0 below when the seat is in an out state.
		for(int child=0; child<playerDataController.allPlayersPlayerDataList.Count; child++){
			print(playerDataController.allPlayersPlayerDataList[child]._posOnTable+ ")setdataForDalyChallenge >>>>>>>>>>>>>>>>> 2 >>>>>>>>>>>>>>>>>>>>>>saveEndRoundData"+
				">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> playerStateOnTable : "+
				playerDataController.allPlayersPlayerDataList[child].playerStateOnTable);
			RoundSavedDataContainer.playerStateOnTable[child]=
				playerDataController.allPlayersPlayerDataList[child].playerStateOnTable;
			RoundSavedDataContainer.playersCoins[child]=
				playerDataController.allPlayersPlayerDataList[child].coinsCurrent;
			print(RoundSavedDataContainer.playersCoins[child]+ ")("+
				playerDataController.allPlayersPlayerDataList[child]._posOnTable+ ")setdataForDalyChallenge >>>>>>>>>>>>>>>>> 3 >>>>>>>>>>>>>>>>>>>>>>saveEndRoundData"+
				">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>> playerStateOnTable : "+
				RoundSavedDataContainer.playerStateOnTable[child]);
			// A single human seat that is OutForCoins is enough to take the game-over path below.
			// A human in OutForCoinsEndingHand does not count for this test.
			if (playerDataController.allPlayersPlayerDataList[child].isHuman &&
				playerDataController.allPlayersPlayerDataList[child].playerStateOnTable
				==LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins){
				gotHumanOut=true;
			}
			if (playerDataController.allPlayersPlayerDataList[child].playerStateOnTable
						   == LocalGamePlayerDataController.PlayerStateOnTable.InGame
			    || playerDataController.allPlayersPlayerDataList[child].playerStateOnTable
				   == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand
				|| playerDataController.allPlayersPlayerDataList[child].playerStateOnTable
				   == LocalGamePlayerDataController.PlayerStateOnTable.Fold){
				noBotsInGame++;
			}

			// Both out states get the glass overlay in playerStateColor_OutNoCoins. For those
			// seats only, a negative balance is set to 0 in the seat data, its coin text and the
			// saved copy together, so all three agree. For example, -30 becomes "$0".
			if (playerDataController.allPlayersPlayerDataList[child].playerStateOnTable
						==LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins ||
				playerDataController.allPlayersPlayerDataList[child].playerStateOnTable
					==LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand){
				playerDataController.allPlayersPlayerDataList[child].ImageGlassState.enabled = true;
				playerDataController.allPlayersPlayerDataList[child].ImageGlassState.color =
				gamesTypeModeData.playerStateColor_OutNoCoins;
				if (playerDataController.allPlayersPlayerDataList[child].coinsCurrent<0f){
					playerDataController.allPlayersPlayerDataList[child].coinsCurrent= 0f;
					playerDataController.allPlayersPlayerDataList[child].TextCurrentCoins.text= "$0";
					RoundSavedDataContainer.playersCoins[child] =0f;
				}
			}
			// Every seat shows its default avatar and hides the inverted one, whatever its state.
			playerDataController.allPlayersPlayerDataList[child].ImagePlayerAvatarDefault.enabled = true;
			playerDataController.allPlayersPlayerDataList[child].ImagePlayerAvatarInverted.enabled = false;
		}
		// outBots collects the seats in either out state, using the same test as the glass overlay
		// above.
		List<LocalGamePlayerDataController.AllPlayersPlayerData> outBots = 
		playerDataController.allPlayersPlayerDataList.FindAll (delegate(LocalGamePlayerDataController.AllPlayersPlayerData item) {
			return (item.playerStateOnTable
				== LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins ||
				item.playerStateOnTable
					== LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand);
		});

		// getMedalsWinnerDetail runs here on every path. The tournament-end branch calls it a
		// second time and keeps the array it returns.
		getMedalsWinnerDetail();
		print("=================================== RoundSavedDataContainer"+
			" ============================ gotHumanOut : "+gotHumanOut);
		// A human seat being out is checked before the jackpot and tournament checks. When
		// isSkillZGame is set, all three round-end buttons are hidden. Otherwise only the lobby
		// button shows, and the panel's title and info text are replaced.
		if (gotHumanOut){
			if (isSkillZGame){
				variousUIComponents.ButtonPopUpGameOverLobby.SetActive(false);
				variousUIComponents.ButtonPopUpGameOverAgain.SetActive(false);
				variousUIComponents.ButtonPopUpGameOverGetMedals.SetActive(false);
			}else{
				variousUIComponents.ButtonPopUpGameOverLobby.SetActive(true);
				variousUIComponents.ButtonPopUpGameOverAgain.SetActive(false);
				variousUIComponents.ButtonPopUpGameOverGetMedals.SetActive(false);
				PanelRoundEnds.transform.Find("TextInfo").GetComponent<Text>().text = "Human Player Out, End Of Tournament";
				PanelRoundEnds.transform.Find("TextTitle").GetComponent<Text>().text = "Game Over";
			}
		}else{
			// With simulateGiveMedalForJackPot set, addSimulateMedalGotJackPot decides whether the
			// jackpot screen replaces the round-end buttons. When it returns true, the method
			// returns early, so neither the tournament-end nor the next-hand setup runs.
			// FindObjectOfType gives null when the scene has no OneMilionJackPot, so this path
			// needs one to be present.
			if (simulateGiveMedalForJackPot) {
				OneMilionJackPot oMilJokerC = (OneMilionJackPot)FindObjectOfType (typeof(OneMilionJackPot)) as OneMilionJackPot;
				if (oMilJokerC.addSimulateMedalGotJackPot ()) {
					variousUIComponents.ButtonPopUpGameOverLobby.SetActive(false);
					variousUIComponents.ButtonPopUpGameOverAgain.SetActive(false);
					variousUIComponents.ButtonPopUpGameOverGetMedals.SetActive(false);
					oMilJokerC.updateStars (variousUIComponents.TextPlayerTotalCoins);
					float gotWonOneMilJockPot = oMilJokerC.getJackPotWon ();
					oMilJokerC.mainCanvas.enabled = true;
					oMilJokerC.mainPanelShowCongratulations.SetActive(true);
					// The congratulations panel takes seat 2's avatar and name, and shows the
					// jackpot amount formatted by getCashValueFromFloatStatic.
					oMilJokerC.mainPanelShowCongratulations.transform.Find("Image_0").GetComponent<Image> ().sprite =
						playerDataController.allPlayersPlayerDataList [2].ImagePlayerAvatarDefault.sprite;
					oMilJokerC.mainPanelShowCongratulations.transform.Find("TextBotName").GetComponent<Text> ().text =
						playerDataController.allPlayersPlayerDataList [2]._name;
					oMilJokerC.mainPanelShowCongratulations.transform.Find("TextBotPrize").GetComponent<Text> ().text =
						GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic (gotWonOneMilJockPot);
					return;
				}
			}
			// Fewer than three seats in InGame, OutForCoinsEndingHand or Fold ends the tournament,
			// and only the medals button is left showing. The ranking comes from the
			// GameHandShowDown component on the same GameObject, so that component must be present
			// and must have filled winnerRakList.
			if (noBotsInGame < 3){
				variousUIComponents.ButtonPopUpGameOverLobby.SetActive (false);
				variousUIComponents.ButtonPopUpGameOverAgain.SetActive (false);
				variousUIComponents.ButtonPopUpGameOverGetMedals.SetActive (true);
				List<GameHandShowDown.WinnerRakList> winnerList = this.GetComponent<GameHandShowDown> ().winnerRakList;
				// The winner is the ranked entry with posInRank 1. Its playerTablePos indexes the
				// seat list to get the name.
				int tmpLastWinnerIdx = winnerList.Find (delegate(GameHandShowDown.WinnerRakList item) {
					return item.posInRank == 1;
				}).playerTablePos;
				string _tmpWinName = 
				playerDataController.allPlayersPlayerDataList [tmpLastWinnerIdx]._name;
				string tmpDataSendToServer = "";
				// Builds one text line per ranked entry, each repeating the winner's name, and
				// sends the whole text through the logDataOnWebserver coroutine.
				foreach (GameHandShowDown.WinnerRakList oI in winnerList){
				tmpDataSendToServer += "_tmpWinName : "+_tmpWinName+
				"** End Of Tournament *** posInRank: "+oI.posInRank
				+ " playerTablePos : "+oI.playerTablePos+" : "
				+playerDataController.allPlayersPlayerDataList[oI.playerTablePos]._name+
				"\n";

				}
				StartCoroutine(GallaDex.CardsUtility.BBCommonStaticFunctions.logDataOnWebserver(tmpDataSendToServer));
				PanelRoundEnds.transform.Find("TextInfo").GetComponent<Text>().text = "Winner Hand " +
					(RoundSavedDataContainer.currentRound-1).ToString()+ " : "+_tmpWinName
					+"    End Of Tournament";
				bountyHunterPrizeData.gotSuperBonus = true; 
				// The returned array drives the jackpot medal step. The step runs when either of
				// its first two entries equals 2, so the array needs at least two entries.
				int[] tmpMedalWinnerDetail = getMedalsWinnerDetail();
				if (tmpMedalWinnerDetail[0]==2 || tmpMedalWinnerDetail[1]==2){
					OneMilionJackPot oMilJokerC = (OneMilionJackPot)FindObjectOfType (typeof(OneMilionJackPot)) as OneMilionJackPot;
					string oneMilJkpGoldMedalId = "";
					// Only entry 0 equal to 2 records a gold medal, and its id comes from the hand
					// type. For example, GameHandType._124 gives "124_gold".
					if (tmpMedalWinnerDetail[0]==2){
						switch (tennesseHandHelper.gameHandType){
						case TennesseHandHelper.GameHandType._123:
							oneMilJkpGoldMedalId = "123_gold";
							break;
						case TennesseHandHelper.GameHandType._124:
							oneMilJkpGoldMedalId = "124_gold";
							break;
						case TennesseHandHelper.GameHandType._222:
							oneMilJkpGoldMedalId = "222_gold";
							break;
						case TennesseHandHelper.GameHandType._223:
							oneMilJkpGoldMedalId = "223_gold";
							break;
						case TennesseHandHelper.GameHandType._321:
							oneMilJkpGoldMedalId = "321_gold";
							break;
						case TennesseHandHelper.GameHandType._322:
							oneMilJkpGoldMedalId = "322_gold";
							break;
						case TennesseHandHelper.GameHandType._421:
							oneMilJkpGoldMedalId = "421_gold";
							break;
						}
						oMilJokerC.setGotMedal(oneMilJkpGoldMedalId);
					}
					// getGotMedalsCounter is compared with 7, the number of hand types mapped
					// above. This check also runs when only entry 1 equals 2. At 7, the
					// one-million bonus coroutine receives the three round-end buttons and the
					// jackpot amount, and the stars text is updated.
					if (oMilJokerC.getGotMedalsCounter()==7){
						float gotWonOneMilJockPot = oMilJokerC.getJackPotWon ();
						StartCoroutine(oMilJokerC.gotShowOneMilliosBunus(
							variousUIComponents.ButtonPopUpGameOverLobby,
							variousUIComponents.ButtonPopUpGameOverAgain,
							variousUIComponents.ButtonPopUpGameOverGetMedals,
								gotWonOneMilJockPot));
						oMilJokerC.updateStars (variousUIComponents.TextPlayerTotalCoins);
					}
				}
			}else if (!isDailyChallenge || RoundSavedDataContainer.currentRound <= RoundSavedDataContainer.maxDailyChallengeHands){
				// More seats are still in play, so only the play-again button is offered for the
				// next hand. After the last daily-challenge hand the panel keeps the challenge's end
				// as the showdown left it.
				variousUIComponents.ButtonPopUpGameOverLobby.SetActive(false);
				variousUIComponents.ButtonPopUpGameOverAgain.SetActive(true);
				variousUIComponents.ButtonPopUpGameOverGetMedals.SetActive(false);
				// When lastWinnerIdx is -1 there is no seat to index, so the text shows only the
				// number of the hand that just ended.
				if (GameHandShowDown.lastWinnerIdx!=-1){
					PanelRoundEnds.transform.Find("TextInfo").GetComponent<Text>().text = "Winner Hand " +
					(RoundSavedDataContainer.currentRound-1).ToString()+ " : "+
					playerDataController.allPlayersPlayerDataList[GameHandShowDown.lastWinnerIdx]._name
					+"                 Next Hand";
				}else{
					PanelRoundEnds.transform.Find("TextInfo").GetComponent<Text>().text = 
					" Hand "+(RoundSavedDataContainer.currentRound-1).ToString()
					+"                   Next Hand";
				}
			}
		}
	}
}
