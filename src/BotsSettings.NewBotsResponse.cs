/*
 * Picks a bot's betting move (fold, see, or raise with a raise size) from the first entry in
 * newTopBotsSettings that matches the bot type, hand group, hand result, cards-to-check number and
 * difficulty. The entry's fold, raise and see percentages then decide the move. In free hands this
 * is usually a weighted random roll. Outside free hands it is mostly whichever share is largest. A
 * second helper reads the same three values for a bot type, group and hand from a
 * newline-separated text of KEY=value lines; the two methods share no state.
 */
using UnityEngine;

public partial class BotsSettings : MonoBehaviour
{
	/// <summary>
	/// Checks run in a fixed order, and the first that applies returns: strong hands outside free
	/// hands, then any single value equal to 100 (fold before see before raise), then all three
	/// non-zero, then whichever of fold, raise or see is zero. Every combination of values falls
	/// into one of these, so the final SEE is reached only when no settings entry matches.
	/// </summary>
	public NewBotsResponse getNewBotsResponse(BotGameHandType HandType, BotType _botType, HighCardGroupValue _resGroupType, CardsCheckingController.CardsResultType _resValue, BotCardsToCheckNumber cardsToCheck, BotTypeDifficulty difficulty)
	{
		NewBotsResponse newBotsResponse = new NewBotsResponse();
		// Find returns the first match in list order, so later duplicate entries are ignored. Null
		// means no match and leads to the default SEE.
		NewTopBotsSettings newTopBotsSettings = this.newTopBotsSettings.Find((NewTopBotsSettings item) => item.botType == _botType && item.groupValue == _resGroupType && item.cardsResultType == _resValue && item.newBotsTypesValuesCards.botCardsToCheckNumber == cardsToCheck && item.BotTypeDifficulty == difficulty);
		if (newTopBotsSettings != null)
		{
			int foldPercentage = newTopBotsSettings.newBotsTypesValuesCards.BotsSettingsBetDataDetail.FoldPercentage;
			int raisePercentage = newTopBotsSettings.newBotsTypesValuesCards.BotsSettingsBetDataDetail.RaisePercentage;
			int seePercentage = newTopBotsSettings.newBotsTypesValuesCards.BotsSettingsBetDataDetail.SeePercentage;
			// Stays _0 outside free hands; those paths set their own fixed raise size instead.
			LocalBotsAIHelper.BetResponseRaisePercentage betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
			// Range with int bounds excludes the maximum, so raiseSizeRoll is 0 to 3 and always hits
			// one of the four cases below.
			int raiseSizeRoll = UnityEngine.Random.Range(0, 4);
			// Only free hands get a random raise size: 20, 40, 80 or 100 with equal chance, then
			// reshaped by difficulty.
			if (HandType == BotGameHandType.FreeHand)
			{
				switch (raiseSizeRoll)
				{
				case 0:
					betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._20;
					break;
				case 1:
					betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._40;
					break;
				case 2:
					betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._80;
					break;
				case 3:
					betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._100;
					break;
				}
				// Difficulty narrows the possible sizes: Greenhorn ends at 20, 80 or 100, Outlaw
				// at 60, 80 or 100, and Legend at 80 (rolls 0-1) or 100 (rolls 2-3). Other
				// difficulties keep the rolled size.
				switch (difficulty)
				{
				case BotTypeDifficulty.Greenhorn:
					if (betResponseRaisePercentage == LocalBotsAIHelper.BetResponseRaisePercentage._0 || betResponseRaisePercentage == LocalBotsAIHelper.BetResponseRaisePercentage._40)
					{
						betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._20;
					}
					break;
				case BotTypeDifficulty.Outlaw:
					if (betResponseRaisePercentage == LocalBotsAIHelper.BetResponseRaisePercentage._20 || betResponseRaisePercentage == LocalBotsAIHelper.BetResponseRaisePercentage._40)
					{
						betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._60;
					}
					break;
				case BotTypeDifficulty.Legend:
					if (betResponseRaisePercentage == LocalBotsAIHelper.BetResponseRaisePercentage._20 || betResponseRaisePercentage == LocalBotsAIHelper.BetResponseRaisePercentage._40)
					{
						betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._80;
					}
					else
					{
						betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._100;
					}
					break;
				}
			}
			else if (newTopBotsSettings.cardsResultType == CardsCheckingController.CardsResultType.RoyalFlush || newTopBotsSettings.cardsResultType == CardsCheckingController.CardsResultType.StraightFlush || newTopBotsSettings.cardsResultType == CardsCheckingController.CardsResultType.FourOfKind || newTopBotsSettings.cardsResultType == CardsCheckingController.CardsResultType.FullHouse || newTopBotsSettings.cardsResultType == CardsCheckingController.CardsResultType.Flush || newTopBotsSettings.cardsResultType == CardsCheckingController.CardsResultType.Straight)
			{
				// Outside free hands, a straight or better always raises the full 100 before any
				// percentage is read. In free hands these hands go through the percentage checks
				// like any other.
				newBotsResponse.responseType = NewBotsResponse.ResponseType.RAISE;
				newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._100;
				return newBotsResponse;
			}
			// A value of exactly 100 forces that move. Fold is tested first, so a table with both
			// fold and see at 100 folds.
			if (foldPercentage == 100)
			{
				newBotsResponse.responseType = NewBotsResponse.ResponseType.FOLD;
				newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
				return newBotsResponse;
			}
			if (seePercentage == 100)
			{
				newBotsResponse.responseType = NewBotsResponse.ResponseType.SEE;
				newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
				return newBotsResponse;
			}
			if (raisePercentage == 100)
			{
				newBotsResponse.responseType = NewBotsResponse.ResponseType.RAISE;
				// A forced raise uses the rolled size in free hands and the full 100 otherwise.
				if (HandType == BotGameHandType.FreeHand)
				{
					newBotsResponse.betResponseRaisePercentage = betResponseRaisePercentage;
				}
				else
				{
					newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._100;
				}
				return newBotsResponse;
			}
			// Zero values are not used as weights here; any zero sends the call to one of the
			// branches below.
			if (foldPercentage != 0 && raisePercentage != 0 && seePercentage != 0)
			{
				if (HandType == BotGameHandType.FreeHand)
				{
					int roll = UnityEngine.Random.Range(0, 100);
					// The roll is tested against running totals of the fold and raise values.
					// With fold 30, raise 50 and see 20, rolls 0-29 fold, 30-79 raise and 80-99
					// see.
					if (roll < foldPercentage)
					{
						newBotsResponse.responseType = NewBotsResponse.ResponseType.FOLD;
						newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
					}
					else if (roll < foldPercentage + raisePercentage)
					{
						newBotsResponse.responseType = NewBotsResponse.ResponseType.RAISE;
						newBotsResponse.betResponseRaisePercentage = betResponseRaisePercentage;
					}
					else
					{
						// Rolls from fold plus raise up to 99 end here, so if the three values sum
						// to less than 100, the shortfall also goes to see.
						newBotsResponse.responseType = NewBotsResponse.ResponseType.SEE;
						newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
					}
				}
				else
				{
					// Outside free hands the move is not random: the largest value wins, and ties
					// favour fold, then raise. With fold 40, raise 40 and see 20, the bot folds.
					int largestShare = Mathf.Max(foldPercentage, raisePercentage, seePercentage);
					if (largestShare == foldPercentage)
					{
						newBotsResponse.responseType = NewBotsResponse.ResponseType.FOLD;
						newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
					}
					else if (largestShare == raisePercentage)
					{
						newBotsResponse.responseType = NewBotsResponse.ResponseType.RAISE;
						// A raise chosen by largest share uses a fixed 60 size.
						newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._60;
					}
					else
					{
						newBotsResponse.responseType = NewBotsResponse.ResponseType.SEE;
						newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
					}
				}
				return newBotsResponse;
			}
			// With fold at 0, raise is taken only when the roll is below the raise value. With
			// raise 30, rolls 0-29 lead to the raise path (30%) and rolls 30-99 see.
			if (foldPercentage == 0)
			{
				int roll = UnityEngine.Random.Range(0, 100);
				if (roll < raisePercentage)
				{
					newBotsResponse.responseType = NewBotsResponse.ResponseType.RAISE;
					if (HandType == BotGameHandType.FreeHand)
					{
						newBotsResponse.responseType = NewBotsResponse.ResponseType.RAISE;
						newBotsResponse.betResponseRaisePercentage = betResponseRaisePercentage;
						return newBotsResponse;
					}
					// Outside free hands the raise path still sees when see exceeds raise, so with
					// raise 30 and see 70 the bot always sees. When raise is at least see, the
					// raise is the full 100.
					if (Mathf.Max(raisePercentage, seePercentage) == raisePercentage)
					{
						newBotsResponse.responseType = NewBotsResponse.ResponseType.RAISE;
						newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._100;
						return newBotsResponse;
					}
					newBotsResponse.responseType = NewBotsResponse.ResponseType.SEE;
					newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
					return newBotsResponse;
				}
				newBotsResponse.responseType = NewBotsResponse.ResponseType.SEE;
				newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
				return newBotsResponse;
			}
			if (raisePercentage == 0)
			{
				// Free and other hands behave the same here, and no raise is possible.
				int roll = UnityEngine.Random.Range(0, 100);
				// A fold needs a roll below the fold value. With fold 70, rolls 0-69 fold (70%)
				// and the rest see.
				if (roll < foldPercentage)
				{
					newBotsResponse.responseType = NewBotsResponse.ResponseType.FOLD;
					newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
					return newBotsResponse;
				}
				newBotsResponse.responseType = NewBotsResponse.ResponseType.SEE;
				newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
				return newBotsResponse;
			}
			if (seePercentage == 0)
			{
				int roll = UnityEngine.Random.Range(0, 100);
				// As above, the bot folds only when the roll is below the fold value.
				if (roll < foldPercentage)
				{
					newBotsResponse.responseType = NewBotsResponse.ResponseType.FOLD;
					newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
					return newBotsResponse;
				}
				// A roll past the fold value raises with the rolled size in free hands.
				if (HandType == BotGameHandType.FreeHand)
				{
					newBotsResponse.responseType = NewBotsResponse.ResponseType.RAISE;
					newBotsResponse.betResponseRaisePercentage = betResponseRaisePercentage;
					return newBotsResponse;
				}
				// Outside free hands the surviving roll goes to whichever of fold and raise is
				// larger, with ties going to raise at size 60. With fold 70 and raise 30, the bot
				// folds on every roll. With fold 30 and raise 70, rolls 30-99 raise.
				if (Mathf.Max(foldPercentage, raisePercentage) == raisePercentage)
				{
					newBotsResponse.responseType = NewBotsResponse.ResponseType.RAISE;
					newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._60;
					return newBotsResponse;
				}
				newBotsResponse.responseType = NewBotsResponse.ResponseType.FOLD;
				newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
				return newBotsResponse;
			}
		}
		// Reached only when no settings entry matched; the bot then sees without raising.
		newBotsResponse.responseType = NewBotsResponse.ResponseType.SEE;
		newBotsResponse.betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
		return newBotsResponse;
	}

	/// <summary>
	/// Builds three search keys of the form BOTTYPE_hand_GROUP_MOVE= from the enums and returns the
	/// text after the '=' on matching lines. Results are indexed fold 0, raise 1, see 2, which
	/// differs from the order the keys are built. An index stays null when no line holds its key.
	/// </summary>
	private string[] getLinesValue(string allDataList, BotType _botType, HighCardGroupValue _resGroupType, CardsCheckingController.CardsResultType _resValue)
	{
		string[] values = new string[3];
		string botTypeKey = "";
		string groupKey = "";
		string handKey = "";
		// These labels must match the text in allDataList exactly, since lookup is plain substring
		// matching. Enum values without a case leave that part of the key empty.
		switch (_botType)
		{
		case BotType.BLUFFER:
			botTypeKey = "BLUFFER";
			break;
		case BotType.TIGHT:
			botTypeKey = "TIGHT";
			break;
		case BotType.AGRESSIVE:
			botTypeKey = "AGGRESSIVE";
			break;
		}
		switch (_resGroupType)
		{
		case HighCardGroupValue.Low:
			groupKey = "LOW";
			break;
		case HighCardGroupValue.Medium:
			groupKey = "MEDIUM";
			break;
		case HighCardGroupValue.High:
			groupKey = "HIGH";
			break;
		}
		switch (_resValue)
		{
		case CardsCheckingController.CardsResultType.HighCard:
			handKey = "High Cards";
			break;
		case CardsCheckingController.CardsResultType.Pair:
			handKey = "Pair";
			break;
		case CardsCheckingController.CardsResultType.TwoPair:
			handKey = "TwoPair";
			break;
		case CardsCheckingController.CardsResultType.ThreeOfAKind:
			handKey = "Tris";
			break;
		case CardsCheckingController.CardsResultType.Straight:
			handKey = "Straight";
			break;
		case CardsCheckingController.CardsResultType.Flush:
			handKey = "Flush";
			break;
		case CardsCheckingController.CardsResultType.FullHouse:
			handKey = "FullHouse";
			break;
		case CardsCheckingController.CardsResultType.FourOfKind:
			handKey = "Poker";
			break;
		case CardsCheckingController.CardsResultType.StraightFlush:
			handKey = "StraigtFlush";
			break;
		case CardsCheckingController.CardsResultType.RoyalFlush:
			handKey = "RoyalFlush";
			break;
		}
		string foldLine = "";
		string seeLine = "";
		string raiseLine = "";
		string foldKey = botTypeKey + "_" + handKey + "_" + groupKey + "_FOLD=";
		string seeKey = botTypeKey + "_" + handKey + "_" + groupKey + "_SEE=";
		string raiseKey = botTypeKey + "_" + handKey + "_" + groupKey + "_RAISE=";
		// Every line is checked against all three keys, and a later match overwrites an earlier
		// one, so the last matching line in the text wins. Contains finds the key anywhere in the
		// line, not only at its start.
		foreach (string line in allDataList.Split('\n'))
		{
			if (!string.IsNullOrEmpty(line))
			{
				if (line.Contains(foldKey))
				{
					foldLine = line;
				}
				if (line.Contains(seeKey))
				{
					seeLine = line;
				}
				if (line.Contains(raiseKey))
				{
					raiseLine = line;
				}
			}
		}
		if (!string.IsNullOrEmpty(foldLine))
		{
			// Trim strips surrounding whitespace, including a trailing carriage return from CRLF
			// text, before splitting. Index 1 is the text between the first and second '=', so a
			// line ending FOLD=30 gives 30.
			values[0] = foldLine.Trim().Split('=')[1];
		}
		if (!string.IsNullOrEmpty(raiseLine))
		{
			values[1] = raiseLine.Trim().Split('=')[1];
		}
		if (!string.IsNullOrEmpty(seeLine))
		{
			values[2] = seeLine.Trim().Split('=')[1];
		}
		return values;
	}
}
