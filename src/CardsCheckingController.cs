/*
 * Sorts a list of BBcard into one poker hand category and builds a CardsCheckResult that holds the
 * category, the high card, a kicker, a value factor, the longest rank run and the largest group
 * sharing cardValue.x. The entry point is getCardsResult. It hands off to getNewFinalCardsResult,
 * which asks cardsPointsCalculationFinal about each category from strongest to weakest and stops
 * at the first match. Kickers come from getKicker. getKicker reads table cards and player data
 * from the GameControllerInHandsScene on the same GameObject, and it can write kicker_2 and
 * kicker_3 into that player's data. The remaining helpers change numeric ranks in cardValue.y and
 * cardValueAce.y into enum ranks, and count same-rank groups, same-x groups and consecutive runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GallaDex.CardsUtility;
using System;
using System.Linq;

public class CardsCheckingController : MonoBehaviour
{
	public Sprite[] CardsResultTypeSprite;
	/// <summary>
	/// The first ten members run from the strongest hand to the weakest and match
	/// CardsResultTypeString by index. getNewFinalCardsResult only ever assigns those ten, never
	/// Null or the four_fifths members.
	/// </summary>
	public enum CardsResultType
	{
		RoyalFlush,
		StraightFlush,
		FourOfKind,
		FullHouse,
		Flush,
		Straight,
		ThreeOfAKind,
		TwoPair,
		Pair,
		HighCard,
		Null,
		four_fifths_straight,
		four_fifths_flush,
		four_fifths_StraightFlush,
		four_fifths_RoyalFlush
	};

	/// <summary>
	/// Members are declared from Ace down to Two, so a higher card has a lower underlying int.
	/// getCardInRank never returns One or Null, and Null marks a kicker or slot that has not been
	/// set.
	/// </summary>
	public enum HighCardInRank
	{
		Ace,
		King,
		Queen,
		Jack,
		Ten,
		Nine,
		Eight,
		Seven,
		Six,
		Five,
		Four,
		Three,
		Two,
		One,
		Null
	};

	/// <summary>
	/// Index i holds the label for CardsResultType value i, from RoyalFlush through HighCard. Null
	/// and the four_fifths members have no entry, so using them as an index runs past this
	/// ten-element array.
	/// </summary>
	public static string[] CardsResultTypeString = new string[] { "Royal Flush", "Straight Flush", "4 Of Kind", "Full House", "Flush", "Straight", "3 Of AKind", "2 Pair", "1 Pair", "HighCard" };

	// 1 Pair
	public class PairResult
	{
		public bool isPair;
		public HighCardInRank highCardInRank;
		public int valueFactor = -1;
	}

	// Tris
	public  class ThreeOfAKindResult
	{
		public bool isPair;
		public bool isThreeOfAKind;
		public HighCardInRank highCardInRank;
		public int valueFactor = -1;
	}

	/// <summary>
	/// Every getCardsResult call overwrites this, so it holds only the latest hand evaluated on
	/// this component.
	/// </summary>
	public CardsCheckResult cardsCheckResult;
	public bool wantDebug;

	/// <summary>
	/// Serializable so that Unity can show and save it in the Inspector as part of
	/// cardsCheckResult.
	/// </summary>
	[Serializable]
	public class CardsCheckResult
	{
		public CardsResultType CardsResultType;
		public HighCardInRank highCardInRank;
		public HighCardInRank kicker = HighCardInRank.Null;
		public HighCardInRank kicker_2 = HighCardInRank.Null;
		public HighCardInRank kicker_3 = HighCardInRank.Null;
		public BBcard kickerCard;
		public int sameSuit;
		public int progressiveSequenceNumber;
		public List<BBcard> winningCardsList = new List<BBcard>();
		public int valueFactor = -1;
		public HighCardInRank lowerInTwoPairCardValue = HighCardInRank.Null;
		public HighCardInRank lowerInFullHouseCardValue = HighCardInRank.Null;
		/// <summary>
		/// new HighCardInRank[5] fills all five slots with the enum default, which is Ace (value
		/// 0). The high-card list below starts as five Null entries instead. Only the Flush branch
		/// replaces this list.
		/// </summary>
		public List<HighCardInRank> cardsRankListInFlushResult = new List<HighCardInRank>(new HighCardInRank[5]);
		/// <summary>
		/// The HighCard branch fills this list from the highest rank down. Slots beyond the number
		/// of cards stay Null.
		/// </summary>
		public List<HighCardInRank> cardsRankListInHighCardResult = new List<HighCardInRank>(new HighCardInRank[] { HighCardInRank.Null, HighCardInRank.Null, HighCardInRank.Null, HighCardInRank.Null, HighCardInRank.Null });
		public LocalBotsAIHelper.BetResponseRaisePercentage betResponseRaisePercentage;
		
	}

	/// <summary>
	/// This must be assigned before any evaluation, because every category test in
	/// getNewFinalCardsResult goes through it.
	/// </summary>
	public CardsPointsCalculationFinal cardsPointsCalculationFinal;

	/// <summary>
	/// playerIdx goes on to getKicker, which indexes the player data list with it and may write
	/// kicker_2 and kicker_3 there. Evaluating a hand therefore changes that player's data as well
	/// as cardsCheckResult.
	/// </summary>
	public CardsCheckResult getCardsResult(List<BBcard> cards, int playerIdx)
	{
		if (wantDebug)
		{
			Debug.Log("##############################################********* CardsCheckingController getCardsResult *********************** cards : " + cards.Count);
		}

		// An empty list only logs an error here and evaluation still runs. If every category test
		// fails, the HighCard fallback reads all[0] and throws.
		if (cards.Count < 1 && wantDebug)
		{
			Debug.LogError("##############################################********* CardsCheckingController getCardsResult *********************** cards : " + cards.Count);
		}

		CardsCheckResult tmpRes = getNewFinalCardsResult(cards, playerIdx);
		cardsCheckResult = tmpRes;

		return cardsCheckResult;
	}

	//  *******************************  MAIN **************************************

	private CardsCheckResult getNewFinalCardsResult(List<BBcard> cards, int playerIdx)
	{
		CardsCheckResult ret = new CardsCheckResult();

		List<BBcard> cardsWinner = null;
		bool isStraight = false;

		// One call covers both royal and straight flush. When it returns true, the isStraight out
		// flag chooses StraightFlush; otherwise the result is RoyalFlush.
		bool isPossible = cardsPointsCalculationFinal.isRoyalFlush(cards, out cardsWinner, out isStraight);

		List<int> listRep = null;
		int lastGoodRank = 0;

		if (isPossible)
		{
			if (wantDebug)
				foreach (BBcard o in cardsWinner)
				{
					Debug.Log("getNewFinalCardsResult >>>>>>>>>>>> isRoyalFlush : " + isPossible.ToString() + " : " + isStraight.ToString() + " : " + o.cardValue);
				}

			if (isStraight)
			{
				ret.CardsResultType = CardsResultType.StraightFlush;
				ret.highCardInRank = getHighRankInCardsList(cardsWinner);

				// getKicker has no case for StraightFlush and returns null, so kicker stays Null.
				// The call still reads the table and player data.
				BBcard k = getKicker(cards, cardsWinner, CardsResultType.StraightFlush, playerIdx);
				if (k == null)
				{
					ret.kicker = HighCardInRank.Null;
				}
				else
				{
					ret.kicker = getCardInRank((int)k.cardValueAce.y);
					ret.kickerCard = k;
				}
				ret.progressiveSequenceNumber = 5;

				ret.sameSuit = 5;
				ret.valueFactor = getValueFactor(ret.highCardInRank);
				ret.winningCardsList = cardsWinner;
			}
			else
			{
				ret.CardsResultType = CardsResultType.RoyalFlush;
				ret.highCardInRank = getHighRankInCardsList(cardsWinner);

				BBcard k = getKicker(cards, cardsWinner, CardsResultType.RoyalFlush, playerIdx);
				if (k == null)
				{
					ret.kicker = HighCardInRank.Null;
				}
				else
				{
					ret.kicker = getCardInRank((int)k.cardValueAce.y);
					ret.kickerCard = k;
				}
				ret.progressiveSequenceNumber = 5;

				ret.sameSuit = 5;
				// This is fixed at 14, the same number getValueFactor gives for Ace, rather than
				// being worked out from highCardInRank.
				ret.valueFactor = 14;
				ret.winningCardsList = cardsWinner;
			}
			return ret;
		}

		isPossible = cardsPointsCalculationFinal.isPoker(cards, out cardsWinner);

		if (isPossible)
		{
			ret.CardsResultType = CardsResultType.FourOfKind;
			ret.highCardInRank = getHighRankInCardsList(cardsWinner);
			ret.kicker = HighCardInRank.Null;
			ret.progressiveSequenceNumber = 0;

			ret.sameSuit = 0;
			ret.valueFactor = getValueFactor(ret.highCardInRank);
			ret.winningCardsList = cardsWinner;

			// FourOfKind also lands in getKicker's default case, so k is null and kicker stays
			// Null.
			BBcard k = getKicker(cards, cardsWinner, CardsResultType.FourOfKind, playerIdx);
			if (k == null)
			{
				ret.kicker = HighCardInRank.Null;
			}
			else
			{
				ret.kicker = getCardInRank((int)k.cardValueAce.y);
				ret.kickerCard = k;
			}
			return ret;
		}

		int full_h = 0;
		int full_l = 0;

		// full_h and full_l come back as numeric ranks and are changed with getCardInRank. full_h
		// becomes highCardInRank and full_l becomes lowerInFullHouseCardValue; for example, 13 and
		// 4 give King and Four.
		isPossible = cardsPointsCalculationFinal.isFullHouse(cards, out cardsWinner, out full_h, out full_l);
		if (isPossible)
		{
			ret.CardsResultType = CardsResultType.FullHouse;
			ret.highCardInRank = getCardInRank(full_h);
			ret.kicker = HighCardInRank.Null;
			ret.progressiveSequenceNumber = 0;

			ret.sameSuit = 0;
			ret.valueFactor = getValueFactor(ret.highCardInRank);
			ret.winningCardsList = cardsWinner;
			ret.lowerInFullHouseCardValue = getCardInRank(full_l);

			// FullHouse likewise ends in getKicker's default case, so no kicker is recorded.
			BBcard k = getKicker(cards, cardsWinner, CardsResultType.FullHouse, playerIdx);
			if (k == null)
			{
				ret.kicker = HighCardInRank.Null;
			}
			else
			{
				ret.kicker = getCardInRank((int)k.cardValueAce.y);
				ret.kickerCard = k;
			}
			return ret;
		}

		HighCardInRank kickerInFlushCheck = HighCardInRank.Null;
		HighCardInRank highCardInRankInFlush;

		BBcard kickerCardFlush = null;
		List<HighCardInRank> cardsRankListInFlush = new List<HighCardInRank>(new HighCardInRank[5]);
		// For a flush, the detector itself supplies the high card, the kicker and the kicker card;
		// getKicker is not called.
		isPossible = cardsPointsCalculationFinal.isFlush(cards, out cardsWinner, out highCardInRankInFlush, out kickerInFlushCheck, out kickerCardFlush, out cardsRankListInFlush);

		if (isPossible)
		{
			ret.CardsResultType = CardsResultType.Flush;
			ret.highCardInRank = highCardInRankInFlush;
			ret.kicker = kickerInFlushCheck;
			ret.progressiveSequenceNumber = 0;
			ret.sameSuit = 5;
			ret.valueFactor = getValueFactor(ret.highCardInRank);
			ret.winningCardsList = cardsWinner;
			ret.kickerCard = kickerCardFlush;
			// Only a non-empty list from the detector replaces ret.cardsRankListInFlushResult. A
			// null or empty list leaves the five-Ace default on the result.
			if(cardsRankListInFlush==null)
				cardsRankListInFlush = new List<HighCardInRank>(new HighCardInRank[5]);
			else if (cardsRankListInFlush.Count > 0)
			{
				ret.cardsRankListInFlushResult = cardsRankListInFlush;
			}else
				cardsRankListInFlush = new List<HighCardInRank>(new HighCardInRank[5]);

			return ret;
		}

		HighCardInRank cardInRankInStraith;
		isPossible = cardsPointsCalculationFinal.isStraight(cards, out cardsWinner, out cardInRankInStraith);

		if (isPossible)
		{
			ret.CardsResultType = CardsResultType.Straight;
			ret.highCardInRank = cardInRankInStraith;
			// From Straight down, progressiveSequenceNumber and sameSuit are measured across all
			// input cards, not just the winners. The flush branches above set fixed numbers
			// instead, and FourOfKind, FullHouse and TwoPair store 0.
			ret.progressiveSequenceNumber = getMAXListOfRankSequence(cards, out lastGoodRank, out listRep);
			ret.sameSuit = getMAXListOfSuit(cards);

			ret.valueFactor = getValueFactor(ret.highCardInRank);
			ret.winningCardsList = cardsWinner;
			// No kicker is looked up for a straight.
			ret.kicker = HighCardInRank.Null;

			return ret;
		}

		HighCardInRank cardRankInTris;
		isPossible = cardsPointsCalculationFinal.isTris(cards, out cardsWinner, out cardRankInTris);

		if (isPossible)
		{
			ret.CardsResultType = CardsResultType.ThreeOfAKind;
			ret.highCardInRank = cardRankInTris;
			ret.sameSuit = getMAXListOfSuit(cards);
			ret.progressiveSequenceNumber = getMAXListOfRankSequence(cards, out lastGoodRank, out listRep);

			ret.valueFactor = getValueFactor(ret.highCardInRank);
			ret.winningCardsList = cardsWinner;

			BBcard k = getKicker(cards, cardsWinner, CardsResultType.ThreeOfAKind, playerIdx);
			if (k == null)
			{
				ret.kicker = HighCardInRank.Null;
			}
			else
			{
				ret.kicker = getCardInRank((int)k.cardValueAce.y);
				ret.kickerCard = k;
			}
			return ret;
		}

		HighCardInRank lowerTwoPairCard;
		HighCardInRank higherTwoPairCard;
		int lowerTwoPairCardValue = 0;
		// Only the two enum ranks reach the result; the numeric lowerTwoPairCardValue is not
		// copied into ret.
		isPossible = cardsPointsCalculationFinal.isTwoPair(cards, out cardsWinner, out higherTwoPairCard, out lowerTwoPairCard, out lowerTwoPairCardValue);

		if (isPossible)
		{
			ret.CardsResultType = CardsResultType.TwoPair;
			ret.highCardInRank = higherTwoPairCard;
			ret.lowerInTwoPairCardValue = lowerTwoPairCard;
			ret.progressiveSequenceNumber = 0;
			ret.sameSuit = 0;

			ret.valueFactor = getValueFactor(ret.highCardInRank);
			ret.winningCardsList = cardsWinner;

			// For TwoPair, getKicker also sets the player's kicker_2 and kicker_3 to null.
			BBcard k = getKicker(cards, cardsWinner, CardsResultType.TwoPair, playerIdx);
			if (k == null)
			{
				ret.kicker = HighCardInRank.Null;
			}
			else
			{
				ret.kicker = getCardInRank((int)k.cardValueAce.y);
				ret.kickerCard = k;
			}

			return ret;
		}

		int kickerValue = 0;

		HighCardInRank cardRankInPair;
		isPossible = cardsPointsCalculationFinal.isOnePair(cards, out cardsWinner, out cardRankInPair);

		if (isPossible)
		{
			ret.CardsResultType = CardsResultType.Pair;
			ret.highCardInRank = cardRankInPair;
			// getCardInRank(0) matches no case and returns Ace. The getKicker result just below
			// replaces this value.
			ret.kicker = getCardInRank(kickerValue);
			ret.sameSuit = getMAXListOfSuit(cards);
			ret.progressiveSequenceNumber = getMAXListOfRankSequence(cards, out lastGoodRank, out listRep);
			ret.valueFactor = getValueFactor(ret.highCardInRank);
			ret.winningCardsList = cardsWinner;

			BBcard k = getKicker(cards, cardsWinner, CardsResultType.Pair, playerIdx);
			if (k == null)
			{
				ret.kicker = HighCardInRank.Null;
			}
			else
			{
				ret.kicker = getCardInRank((int)k.cardValueAce.y);
				ret.kickerCard = k;
			}

			return ret;
		}

		// This point is reached only when every test failed. The sort uses cardValueAce.y, but the
		// ranks stored below come from cardValue.y; getCardInRank maps both 1 and 14 to Ace, so an
		// ace comes out the same either way.
		List<BBcard> all = cards.OrderByDescending(o => o.cardValueAce.y).ToList();

		ret.CardsResultType = CardsResultType.HighCard;
		ret.highCardInRank = getCardInRank((int)all[0].cardValue.y);
		ret.winningCardsList.Add(all[0]);
		// Copies at most five ranks in descending order. With more than five cards the rest are
		// dropped, and with fewer the trailing slots keep Null.
		switch(all.Count)
		{
			case 1:
				ret.cardsRankListInHighCardResult[0] = getCardInRank((int)all[0].cardValue.y);
				break;
			case 2:
				ret.cardsRankListInHighCardResult[0] = getCardInRank((int)all[0].cardValue.y);
				ret.cardsRankListInHighCardResult[1] = getCardInRank((int)all[1].cardValue.y);
				break;
			case 3:
				ret.cardsRankListInHighCardResult[0] = getCardInRank((int)all[0].cardValue.y);
				ret.cardsRankListInHighCardResult[1] = getCardInRank((int)all[1].cardValue.y);
				ret.cardsRankListInHighCardResult[2] = getCardInRank((int)all[2].cardValue.y);
				break;
			case 4:
				ret.cardsRankListInHighCardResult[0] = getCardInRank((int)all[0].cardValue.y);
				ret.cardsRankListInHighCardResult[1] = getCardInRank((int)all[1].cardValue.y);
				ret.cardsRankListInHighCardResult[2] = getCardInRank((int)all[2].cardValue.y);
				ret.cardsRankListInHighCardResult[3] = getCardInRank((int)all[3].cardValue.y);
				break;
			default:
				ret.cardsRankListInHighCardResult[0] = getCardInRank((int)all[0].cardValue.y);
				ret.cardsRankListInHighCardResult[1] = getCardInRank((int)all[1].cardValue.y);
				ret.cardsRankListInHighCardResult[2] = getCardInRank((int)all[2].cardValue.y);
				ret.cardsRankListInHighCardResult[3] = getCardInRank((int)all[3].cardValue.y);
				ret.cardsRankListInHighCardResult[4] = getCardInRank((int)all[4].cardValue.y);
				break;
		}

		// A single card gets no kicker. Otherwise the second-highest card is the kicker, taken
		// directly without getKicker's table filtering and without changing kicker_2 or kicker_3.
		if (all.Count > 1)
		{
			BBcard k = all[1];
			if (k == null)
			{
				ret.kicker = HighCardInRank.Null;
			}
			else
			{
				ret.kicker = getCardInRank((int)k.cardValueAce.y);
				ret.kickerCard = k;
			}
		}
		ret.progressiveSequenceNumber = getMAXListOfRankSequence(all, out lastGoodRank, out listRep);
		ret.sameSuit = getMAXListOfSuit(all);
		ret.valueFactor = getValueFactor(ret.highCardInRank);
		return ret;
	}

	/// <summary>
	/// Turns a numeric rank into the enum, for example 11 to Jack. Both 1 and 14 give Ace, so low
	/// and high ace values both work. Any value outside 1 to 14, including 0, also ends up as the
	/// starting value, Ace.
	/// </summary>
	public HighCardInRank getCardInRank(int rank)
	{
		HighCardInRank ret = HighCardInRank.Ace;
		switch (rank)
		{
			case 1:
				ret = HighCardInRank.Ace;
				break;
			case 2:
				ret = HighCardInRank.Two;
				break;
			case 3:
				ret = HighCardInRank.Three;
				break;
			case 4:
				ret = HighCardInRank.Four;
				break;
			case 5:
				ret = HighCardInRank.Five;
				break;
			case 6:
				ret = HighCardInRank.Six;
				break;
			case 7:
				ret = HighCardInRank.Seven;
				break;
			case 8:
				ret = HighCardInRank.Eight;
				break;
			case 9:
				ret = HighCardInRank.Nine;
				break;
			case 10:
				ret = HighCardInRank.Ten;
				break;
			case 11:
				ret = HighCardInRank.Jack;
				break;
			case 12:
				ret = HighCardInRank.Queen;
				break;
			case 13:
				ret = HighCardInRank.King;
				break;
			case 14:
				ret = HighCardInRank.Ace;
				break;
		}
		return ret;
	}

	/// <summary>
	/// Reads only cards[0], so the result depends on the order the detector put its winning list
	/// in. An empty list throws. Both branches give Ace for the value 1.
	/// </summary>
	private HighCardInRank getHighRankInCardsList(List<BBcard> cards)
	{
		HighCardInRank ret = HighCardInRank.Ace;

		if (cards[0].cardValue.y == 1)
		{
			ret = HighCardInRank.Ace;
		}
		else
		{
			ret = getCardInRank((int)cards[0].cardValue.y);
		}
		return ret;
	}

	/// <summary>
	/// Gives the face value for Two to Ten, 11 for each of Jack, Queen and King, 14 for Ace, and 0
	/// for One or Null. So a queen-high result and a king-high result both score 11.
	/// </summary>
	private int getValueFactor(HighCardInRank cardRank)
	{
		int ret = 0;

		switch (cardRank)
		{
			case HighCardInRank.Two:
				ret = 2;
				break;
			case HighCardInRank.Three:
				ret = 3;
				break;
			case HighCardInRank.Four:
				ret = 4;
				break;
			case HighCardInRank.Five:
				ret = 5;
				break;
			case HighCardInRank.Six:
				ret = 6;
				break;
			case HighCardInRank.Seven:
				ret = 7;
				break;
			case HighCardInRank.Eight:
				ret = 8;
				break;
			case HighCardInRank.Nine:
				ret = 9;
				break;
			case HighCardInRank.Ten:
				ret = 10;
				break;
			case HighCardInRank.Jack:
				ret = 11;
				break;
			case HighCardInRank.Queen:
				ret = 11;
				break;
			case HighCardInRank.King:
				ret = 11;
				break;
			case HighCardInRank.Ace:
				ret = 14;
				break;
		}
		return ret;
	}

	/// <summary>
	/// Ace maps to 1 here, not 14 as in getValueFactor. Two to King map to 2 to 13, and One and
	/// Null map to 0.
	/// </summary>
	private int getValueFromCardval(HighCardInRank cardRank)
	{
		int ret = 0;

		switch (cardRank)
		{
			case HighCardInRank.Ace:
				ret = 1;
				break;
			case HighCardInRank.Two:
				ret = 2;
				break;
			case HighCardInRank.Three:
				ret = 3;
				break;
			case HighCardInRank.Four:
				ret = 4;
				break;
			case HighCardInRank.Five:
				ret = 5;
				break;
			case HighCardInRank.Six:
				ret = 6;
				break;
			case HighCardInRank.Seven:
				ret = 7;
				break;
			case HighCardInRank.Eight:
				ret = 8;
				break;
			case HighCardInRank.Nine:
				ret = 9;
				break;
			case HighCardInRank.Ten:
				ret = 10;
				break;
			case HighCardInRank.Jack:
				ret = 11;
				break;
			case HighCardInRank.Queen:
				ret = 12;
				break;
			case HighCardInRank.King:
				ret = 13;
				break;
		}
		return ret;
	}

	/// <summary>
	/// For each card, counts the cards with its rank across the whole list, itself included. Each
	/// time the count reaches getForCounter, that rank is added and counting starts again. A rank
	/// held n times is therefore added n times floor(n/getForCounter). Example: three sevens with
	/// getForCounter 2 add 7 three times.
	/// </summary>
	public List<int> getListOfSameRank(List<BBcard> cards, int getForCounter, bool blockOnGetCounter = false)
	{
		List<int> tmpCharResultIntList = new List<int>();
		int counter = 0;
		List<int> countDupCardsInt = new List<int>();

		for (int v = 0; v < cards.Count; v++)
		{
			for (int j = 0; j < cards.Count; j++)
			{
				if (cards[v].cardValue.y == cards[j].cardValue.y)
				{
					counter++;
					if (counter == getForCounter)
					{
						countDupCardsInt.Add((int)cards[j].cardValue.y);
						counter = 0;
						// With blockOnGetCounter set, the method returns as soon as the list holds
						// getForCounter entries, and those entries may all be the same rank.
						if (blockOnGetCounter && countDupCardsInt.Count == getForCounter)
							return countDupCardsInt;
					}
				}
			}
			counter = 0;
		}

		return countDupCardsInt;
	}

	/// <summary>
	/// Uses the same counting scheme as getListOfSameRank, but compares cardValue.x and never
	/// returns early, so values repeat in the same way.
	/// </summary>
	public List<int> getListOfSameSuit(List<BBcard> cards, int getForCounter)
	{
		int counter = 0;
		List<int> countDupCardsInt = new List<int>();

		for (int v = 0; v < cards.Count; v++)
		{
			for (int j = 0; j < cards.Count; j++)
			{
				if (cards[v].cardValue.x == cards[j].cardValue.x)
				{
					counter++;
					if (counter == getForCounter)
					{
						countDupCardsInt.Add((int)cards[j].cardValue.x);
						counter = 0;
					}
				}
			}
			counter = 0;
		}

		return countDupCardsInt;
	}

	public List<int> getListOfRankSequence(List<BBcard> cards, int checkForNumber, int maxRankValue)
	{
		List<int> retList = new List<int>();
		List<BBcard> allOrdered = cards.OrderBy(o => o.cardValue.y).ToList();
		bool wasAceHighRank = false;

		// Matches only when the lowest sorted value is 1 and the top four are 13, 12, 11 and 10.
		// It then returns 10, 11, 12, 13, 1 whatever checkForNumber is.
		if (allOrdered[0].cardValue.y == 1 && allOrdered[cards.Count - 1].cardValue.y == 13 && allOrdered[cards.Count - 2].cardValue.y == 12 && allOrdered[cards.Count - 3].cardValue.y == 11 && allOrdered[cards.Count - 4].cardValue.y == 10 && cards.Count > 4)
		{
			if (allOrdered[cards.Count - 2].cardValue.y == 12 && allOrdered[cards.Count - 3].cardValue.y == 11 && allOrdered[cards.Count - 4].cardValue.y == 10)
			{
				retList.Add(10);
				retList.Add(11);
				retList.Add(12);
				retList.Add(13);
				retList.Add(1);
				wasAceHighRank = true;
				return retList;
			}
		}
		else
		{
			foreach (BBcard o in allOrdered)
			{
				if (wantDebug)
					Debug.Log("*********** getListOfRankSequence ***** 1 ********* : " + o.cardValue + " : " + o.cardValueAce);
			}
		}

		if (wasAceHighRank)
		{
			allOrdered = cards.OrderBy(o => o.cardValueAce.y).ToList();
			int start = (int)allOrdered[0].cardValueAce.y;

			for (int i = 0; i < allOrdered.Count; i++)
			{
				BBcard tmpCard = cards.Find(item => item.cardValueAce.y == start);
				if (tmpCard != null)
				{
					retList.Add((int)start);
					start += 1;
					if (retList.Count == checkForNumber)
						break;
				}
			}
		}
		else
		{
			foreach (BBcard o in allOrdered)
			{
				if (wantDebug)
					Debug.Log("*********** getListOfRankSequence ****** NO ACE 2 ******** : " + o.cardValue + " : " + o.cardValueAce);
			}
			// Walks upward from the lowest rank. On a gap it moves the start to the next sorted
			// card and rebuilds. The walk ends once checkForNumber consecutive ranks are collected
			// or the cards run out; then the last, shorter run is returned.
			int i = 0;
			// Example: ranks 2, 3, 5, 6, 7 with checkForNumber 3 restart from 3, then from 5, and
			// return 5, 6, 7. Ranks 2, 3, 5 with checkForNumber 5 return just 5, because each gap
			// moves the start and only the run from the last start is kept.
			float start = allOrdered[i].cardValue.y;
			bool restart = true;
			while (restart)
			{
				restart = false;
				retList = new List<int>();
				for (int j = 0; j < allOrdered.Count; j++)
				{
					// Find searches the unsorted input by value, so a duplicated rank adds only
					// one step. start is a float compared directly with cardValue.y.
					BBcard tmpCard = cards.Find(item => item.cardValue.y == start);
					if (tmpCard != null)
					{
						retList.Add((int)start);
						start += 1;
						if (retList.Count == checkForNumber)
							break;
					}
					else
					{
						i++;
						if (i == allOrdered.Count)
							break;
						start = allOrdered[i].cardValue.y;
						restart = true;
						break;
					}
				}
			}
		}

		return retList;
	}

	/// <summary>
	/// For each card, counts the cards that share its cardValue.x and keeps the largest count. x
	/// values 1, 1, 3, 1, 2 give 3, and an empty list gives 0.
	/// </summary>
	public int getMAXListOfSuit(List<BBcard> cards)
	{
		int retMax = 0;

		for (int i = 0; i < cards.Count; i++)
		{
			List<BBcard> tmpList = cards.FindAll(item => item.cardValue.x == cards[i].cardValue.x);

			if (tmpList != null && tmpList.Count > retMax)
			{
				retMax = tmpList.Count;
			}
		}

		return retMax;
	}

	/// <summary>
	/// Returns the length of the longest run of consecutive distinct ranks and puts that run in
	/// rankSeq. When the lowest cardValue.y is 1, it also scores the run using cardValueAce.y and
	/// prefers that one. An empty list throws at allOrdered[0].
	/// </summary>
	public int getMAXListOfRankSequence(List<BBcard> cards, out int lastGoodRank, out List<int> rankSeq)
	{
		lastGoodRank = 0;

		int retMax = 0;
		List<int> retList;
		rankSeq = new List<int>();

		List<BBcard> allOrdered = cards.OrderBy(o => o.cardValue.y).ToList();
		bool wasAceHighRank = false;
		if (allOrdered[0].cardValue.y == 1)
		{
			wasAceHighRank = true;
		}

		foreach (BBcard o in allOrdered)
		{
			if (wantDebug)
				Debug.Log(wasAceHighRank + ")(" + GetComponent<TennesseHandHelper>().currentUnderGun + ")+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++ getMAXListOfRankSequence : " + o.cardValue + " : " + o.cardValueAce);
		}

		retList = new List<int>();

		if (allOrdered[0].cardValue.y == 1)
		{
			wasAceHighRank = true;
		}

		int maxlenghtAce = 0;
		int maxlenghtReal = 0;

		List<int> rankSequenceValueList = new List<int>();
		List<int> rankSequenceValueList_Ace = new List<int>();

		if (wasAceHighRank)
		{
			foreach (BBcard o in allOrdered)
			{
				retList.Add((int)o.cardValueAce.y);
			}
			// Each run from GetSequences is joined into text and split again to count its members.
			// Only a strictly longer run replaces the one stored, so among runs of equal length
			// the lowest is kept.
			foreach (var s in GetSequences(retList.ToArray().Distinct(), (prev, curr) => curr == prev + 1).Where(s => s.Count() >= 1))
			{
				string numbers = string.Join(",", s.ToArray().Select(x => x.ToString()));

				if (wantDebug)
					Debug.Log(numbers);

				var TotalNumbers = numbers.Split(',');
				if (TotalNumbers.Length > maxlenghtAce)
				{
					maxlenghtAce = TotalNumbers.Length;
					rankSequenceValueList_Ace.Clear();
					foreach (var num in TotalNumbers)
					{
						rankSequenceValueList_Ace.Add(Int32.Parse(num));
					}
				}
			}
			if (wantDebug)
				Debug.Log("******************* maxlenghtAceTot : " + maxlenghtAce);
			retList.Clear();
			foreach (BBcard o in allOrdered)
			{
				retList.Add((int)o.cardValue.y);
			}
			foreach (var s in GetSequences(retList.ToArray().Distinct(), (prev, curr) => curr == prev + 1).Where(s => s.Count() >= 1))
			{
				string numbers = string.Join(",", s.ToArray().Select(x => x.ToString()));
				if (wantDebug)
					Debug.Log(numbers);

				var TotalNumbers = numbers.Split(',');
				if (TotalNumbers.Length > maxlenghtReal)
				{
					maxlenghtReal = TotalNumbers.Length;
					rankSequenceValueList.Clear();
					foreach (var num in TotalNumbers)
					{
						rankSequenceValueList.Add(Int32.Parse(num));
					}
				}
			}


			if (wantDebug)
				Debug.Log("******************* maxlenghtAceTot : " + maxlenghtReal);

			// Example: cardValueAce values 2, 11, 12, 13, 14 give a best run of 4, and cardValue
			// values 1, 2, 11, 12, 13 give 3. The method returns 4 with the ace-form list and
			// lastGoodRank 1. A tie also goes to the ace form.
			if (maxlenghtAce >= maxlenghtReal)
			{
				retMax = maxlenghtAce;
				rankSeq = rankSequenceValueList_Ace;
				lastGoodRank = 1;
			}
			else
			{
				rankSeq = rankSequenceValueList;
				retMax = maxlenghtReal;
			}
		}
		else
		{
			retList.Clear();
			foreach (BBcard o in allOrdered)
			{
				retList.Add((int)o.cardValue.y);
			}
			foreach (var s in GetSequences(retList.ToArray().Distinct(), (prev, curr) => curr == prev + 1).Where(s => s.Count() >= 1))
			{
				string numbers = string.Join(",", s.ToArray().Select(x => x.ToString()));
				if (wantDebug)
					Debug.Log(numbers);

				var TotalNumbers = numbers.Split(',');
				if (TotalNumbers.Length > maxlenghtReal)
				{
					maxlenghtReal = TotalNumbers.Length;
					rankSequenceValueList.Clear();
					foreach (var num in TotalNumbers)
					{
						rankSequenceValueList.Add(Int32.Parse(num));
					}
				}
			}
			// Without a 1 among the ranks, lastGoodRank stays 0.
			rankSeq = rankSequenceValueList;
			retMax = maxlenghtReal;
		}
		if (wantDebug)

			Debug.Log("******************* getMAXListOfRankSequence tmpRet : " + retMax);

		return retMax;
	}

	/// <summary>
	/// Keeps, in their original order, the cards whose cardValue.y is not in the exclusion list.
	/// </summary>
	public List<BBcard> getCardsListExcludingRank(List<BBcard> cardsAll, List<int> valRankToExclude)
	{
		List<BBcard> retList = new List<BBcard>();

		foreach (BBcard card in cardsAll)
		{
			if (!valRankToExclude.Contains((int)card.cardValue.y))
			{
				retList.Add(card);
			}
		}

		return retList;
	}

	public List<BBcard> getCardsListFromSameRank(List<BBcard> cardsAll, float valToKeep)
	{
		List<BBcard> retList = cardsAll.FindAll(item => item.cardValue.y == valToKeep);

		return retList;
	}

	/// <summary>
	/// Same as the one-rank overload, but keeps the cards matching either of the two ranks.
	/// </summary>
	private List<BBcard> getCardsListFromSameRank(List<BBcard> cardsAll, float valToKeepOne, float valToKeepTwo)
	{
		List<BBcard> retList = cardsAll.FindAll(item => item.cardValue.y == valToKeepOne || item.cardValue.y == valToKeepTwo);

		return retList;
	}

	/// <summary>
	/// Picks a kicker only for Pair, TwoPair and ThreeOfKind from the cards left outside
	/// winnerCards: the player-owned ones plus a capped number of early table cards. Every other
	/// category gets null. As a side effect it sets kicker_2 and kicker_3 on the player at
	/// _playerIdx.
	/// </summary>
	private BBcard getKicker(List<BBcard> allCards, List<BBcard> winnerCards, CardsResultType resultType, int _playerIdx)
	{
		BBcard retKicker = null;

		List<BBcard> otherCards = new List<BBcard>();
		// A playerOwnerIdxOnTable of -1 marks a table card. Every other card counts as a player
		// card, whoever owns it.
		List<BBcard> tableCards = allCards.FindAll(item => item.playerOwnerIdxOnTable == -1);
		List<BBcard> playerCards = allCards.FindAll(item => item.playerOwnerIdxOnTable != -1);
		List<BBcard> playerCards_q = new List<BBcard>();
		List<BBcard> tableCards_q = new List<BBcard>();

		foreach (BBcard card in playerCards)
		{
			if (!winnerCards.Contains(card))
			{
				playerCards_q.Add(card);
			}
		}
		foreach (BBcard card in tableCards)
		{
			if (!winnerCards.Contains(card))
			{
				tableCards_q.Add(card);
			}
		}

		bool _playerHasTurn = GetComponent<GameControllerInHandsScene>().playerDataController.allPlayersPlayerDataList[_playerIdx].canUseTurn;
		bool _playerHasRiver = GetComponent<GameControllerInHandsScene>().playerDataController.allPlayersPlayerDataList[_playerIdx].canUseRiver;

		foreach (BBcard card in allCards)
		{
			if (!winnerCards.Contains(card))
			{
				otherCards.Add(card);
			}
		}

		// Throws if allCards contains no player card.
		int playerOwnerIdx = playerCards[0].playerOwnerIdxOnTable;

		GameControllerInHandsScene tmpGameContr = GetComponent<GameControllerInHandsScene>();

		List<BBcard> tmpKickerCards = new List<BBcard>();
		List<BBcard> myKickers = new List<BBcard>();
		List<BBcard> tableKickerCards = new List<BBcard>();

		// put table cards in a list
		if (tmpGameContr.cardsContainer.tableCardsContainer.Count < 4)
		{
			return retKicker;
		}

		for (int i = 0; i < tmpGameContr.cardsContainer.tableCardsContainer.Count; i++)
		{
			// Table cards are taken in the container's order through each entry's theCard BBcard
			// component, not from allCards. The Contains checks below then keep only those that
			// are also non-winning cards in allCards.
			tableKickerCards.Add(tmpGameContr.cardsContainer.tableCardsContainer[i].theCard.GetComponent<BBcard>());

		}


		//	for generic check
		switch (playerCards.Count)
		{
			case 3:
				if (tableCards_q.Contains(tableKickerCards[0]))
					tmpKickerCards.Add(tableKickerCards[0]);

				if (tableCards_q.Contains(tableKickerCards[1]))
					tmpKickerCards.Add(tableKickerCards[1]);

				if (tableCards_q.Contains(tableKickerCards[2]))
					tmpKickerCards.Add(tableKickerCards[2]);

				if (tableCards_q.Contains(tableKickerCards[3]))
					tmpKickerCards.Add(tableKickerCards[3]);

				break;
			case 4:

				if (tableCards_q.Contains(tableKickerCards[0]))
					tmpKickerCards.Add(tableKickerCards[0]);

				if (tableCards_q.Contains(tableKickerCards[1]))
					tmpKickerCards.Add(tableKickerCards[1]);

				if (tableCards_q.Contains(tableKickerCards[2]))
					tmpKickerCards.Add(tableKickerCards[2]);

				break;

			case 5:

				if (tableCards_q.Contains(tableKickerCards[0]))
					tmpKickerCards.Add(tableKickerCards[0]);

				if (tableCards_q.Contains(tableKickerCards[1]))
					tmpKickerCards.Add(tableKickerCards[1]);

				break;

		}
		myKickers.AddRange(tmpKickerCards);
		myKickers.AddRange(playerCards_q);

		// Sorted by cardValueAce.y in descending order, so index 0 is the highest card left.
		myKickers = myKickers.OrderByDescending(o => o.cardValueAce.y).ToList();

		if (myKickers.Count < 1)
		{
			return retKicker;
		}

		switch (resultType)
		{
			// The top card is the kicker. The next one or two go to the player's kicker_2 and
			// kicker_3, and kicker_3 is cleared when only two remain. With a single card, both
			// player fields are left unchanged.
			case CardsResultType.Pair:
				retKicker = myKickers[0];
				if (myKickers.Count != 1)
				{
					if (myKickers.Count == 2)
					{
						tmpGameContr.playerDataController.allPlayersPlayerDataList[_playerIdx].kicker_2 = myKickers[1];
						tmpGameContr.playerDataController.allPlayersPlayerDataList[_playerIdx].kicker_3 = null;
					}
					else
					{
						tmpGameContr.playerDataController.allPlayersPlayerDataList[_playerIdx].kicker_2 = myKickers[1];
						tmpGameContr.playerDataController.allPlayersPlayerDataList[_playerIdx].kicker_3 = myKickers[2];
					}
				}
				break;
			// Only one kicker is kept, and both extra kicker fields are cleared.
			case CardsResultType.TwoPair:
				retKicker = myKickers[0];


				tmpGameContr.playerDataController.allPlayersPlayerDataList[_playerIdx].kicker_2 = null;
				tmpGameContr.playerDataController.allPlayersPlayerDataList[_playerIdx].kicker_3 = null;


				break;
			// kicker_2 gets the second card when one exists, and kicker_3 is always cleared in
			// that case.
			case CardsResultType.ThreeOfAKind:
				retKicker = myKickers[0];
				if (myKickers.Count != 1)
				{
					tmpGameContr.playerDataController.allPlayersPlayerDataList[_playerIdx].kicker_2 = myKickers[1];

					tmpGameContr.playerDataController.allPlayersPlayerDataList[_playerIdx].kicker_3 = null;
				}
				break;
			// RoyalFlush, StraightFlush, FourOfKind and FullHouse come here and get no kicker.
			default:
				retKicker = null;
				break;
		}

		return retKicker;

	}

	/// <summary>
	/// Sorts the source and splits it into runs wherever areConsecutive(previous, current) is
	/// false, yielding each run as an array. Example: 5, 2, 3, 7 with curr == prev + 1 give [2, 3],
	/// [5] and [7]. An empty source yields nothing. Callers apply Distinct first, because a
	/// repeated value fails curr == prev + 1 and would split a run.
	/// </summary>
	public static IEnumerable<IEnumerable<T>> GetSequences<T>(
	IEnumerable<T> source, Func<T, T, bool> areConsecutive)
	{
		bool first = true;
		T lastItem = default(T);
		List<T> seq = new List<T>();
		foreach (T item in source.OrderBy(i => i))
		{
			if (!first && !areConsecutive(lastItem, item))
			{
				yield return seq.ToArray();
				seq.Clear();
			}
			first = false;
			seq.Add(item);
			lastItem = item;
		}
		if (seq.Any())
			yield return seq.ToArray();
	}
}
