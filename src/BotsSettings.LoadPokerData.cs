/*
 * Loads poker bot betting settings from a slash-separated text and writes them into the entries of
 * pokerCheckTypeHighCardBasedOncards. loadPokerData picks the source text, either a daily
 * challenge resource or pokerAsset, and splits it into rows. It skips short rows and marker rows,
 * then reads named fields from each remaining row through getBotAIValue and turns the string codes
 * into enum values. Each row's values land in one of nine slots, chosen by bot type and block
 * value, inside the entry indexed by the row's card count. The method relies on isDailyChallenge,
 * dailyChallengeFilesCode, debugData and an array already sized for every card count the text
 * names.
 */
using UnityEngine;
using UnityEngine.UI;
using static GallaDex.CardsUtility.BBCommonStaticFunctions;

public partial class BotsSettings : MonoBehaviour
{
	/// <summary>
	/// Returns nothing; its only effect is to change array entries in place, so the array must
	/// exist and hold its entries before this runs. Rows are applied in text order, so when two
	/// rows target the same entry, bot type and block, the later row's values win.
	/// </summary>
	void loadPokerData()
	{
		// These locals are overwritten for every accepted row, since each field is read again per
		// row, so no value carries over from one row to the next.
		string cardsToCheckNumbers = "";
		string botTypeValues = "";
		string blockValues = "";

		string predefinedChoiceValues = "";
		string fixedRaisePercentageValues = "";
		string raiseFactorValues = "";
		string foldPercentageValues = "";
		string betResponseValues = "";
		string raiseSeeFactorValues = "";

		string currentInfoString = pokerAsset.text;

		if (isDailyChallenge)
		{
			// The resource path is "DailyChallenge/BotsBetting/" plus the code plus "_poker", so
			// code "7" loads "DailyChallenge/BotsBetting/7_poker". Resources.Load returns null
			// when no such asset exists, and reading .text on that null throws, so nothing is
			// loaded in that case.
			currentInfoString = ((TextAsset)Resources.Load("DailyChallenge/BotsBetting/" + dailyChallengeFilesCode + "_poker", typeof(TextAsset))).text;
		}
		else
		{
			currentInfoString = pokerAsset.text;
		}

		// '/' separates rows, so "A/B/" gives "A", "B" and an empty string, and the length check
		// below drops the trailing empty piece.
		string[] rowInfo = currentInfoString.Split('/');

		// Counts only the rows that pass the filter and is used only in the debug log, so it
		// numbers rows from 1 in the order they were accepted.
		int count = 0;
		foreach (string rowPair in rowInfo)
		{
			// A row must have at least 10 characters and no ">>>>" to be used, which drops empty
			// pieces, short gaps between slashes and any row carrying that marker. A skipped row
			// changes nothing in the array.
			if (rowPair.Length >= 10 && !rowPair.Contains(">>>>"))
			{
				count++;

				if (debugData)
					Debug.Log(count + ")**** loadPairData **** > : " + rowPair);

				// Kept as a string here and parsed twice below, once to pick the array index and
				// once for the value stored in each slot.
				cardsToCheckNumbers = getBotAIValue(rowPair, "CARDS_TO_CHECK");

				botTypeValues = getBotAIValue(rowPair, "BOT_TYPE");
				blockValues = getBotAIValue(rowPair, "BLOCK_VALUE");

				predefinedChoiceValues = getBotAIValue(rowPair, "PREDEFINED_CHOICE");
				fixedRaisePercentageValues = getBotAIValue(rowPair, "FIXED_RAISE_PERCENTAGE");
				raiseFactorValues = getBotAIValue(rowPair, "RAISE_FACTOR");
				foldPercentageValues = getBotAIValue(rowPair, "FOLD_PERCENTAGE");
				betResponseValues = getBotAIValue(rowPair, "BET_RESPONSE");
				raiseSeeFactorValues = getBotAIValue(rowPair, "RAISE_SEE_FACTOR");

				// Bet is the default, so "SEE" and any value not listed here both give Bet.
				// Matching is case-sensitive, so "see" also falls back to Bet.
				LocalBotsAIHelper.BetResponseValues localBetResponse = LocalBotsAIHelper.BetResponseValues.Bet;

				switch (betResponseValues)
				{
					case "SEE":
						localBetResponse = LocalBotsAIHelper.BetResponseValues.Bet;
						break;
					case "RAISE":
						localBetResponse = LocalBotsAIHelper.BetResponseValues.Raise;
						break;
					case "FOLD":
						localBetResponse = LocalBotsAIHelper.BetResponseValues.Fold;
						break;
				}

				// The text values do not equal the enum names: "10" maps to _20, "25" to _40, "50"
				// to _60 and "100" to _100. Any other value, including "20", stays _0.
				LocalBotsAIHelper.BetResponseRaisePercentage localRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;

				switch (raiseFactorValues)
				{
					case "10":
						localRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._20;
						break;
					case "25":
						localRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._40;
						break;
					case "50":
						localRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._60;
						break;
					case "100":
						localRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._100;
						break;
				}

				// High is the default here, but the slot switch below uses the raw blockValues
				// string, so a value such as "low" keeps cardGroup at High and then matches no
				// slot, which leaves the row without any slot written.
				HighCardGroupValue cardGroup = HighCardGroupValue.High;

				switch (blockValues)
				{
					case "Low":
						cardGroup = HighCardGroupValue.Low;
						break;
					case "Medium":
						cardGroup = HighCardGroupValue.Medium;
						break;
					case "High":
						cardGroup = HighCardGroupValue.High;
						break;
				}

				// Every row stores FourOfKind as its result type; nothing in the text changes it.
				CardsCheckingController.CardsResultType cardsResultType = CardsCheckingController.CardsResultType.FourOfKind;

				// int.Parse throws on an empty or non-numeric value, which stops the whole load,
				// while rows handled earlier keep their values.
				int cardsToSet = int.Parse(cardsToCheckNumbers);

				int cardsToCheck = cardsToSet;

				// The card count in the text starts at 1 and the array index at 0, so
				// CARDS_TO_CHECK "3" writes to index 2. A value of 0, or one larger than the array
				// length, gives an index outside the array, and that throws.
				cardsToCheck--;

				// This write happens before the bot type is checked, so a row with an unknown
				// BOT_TYPE still sets the entry's cardsToCheckNumber even though no slot is
				// filled.
				pokerCheckTypeHighCardBasedOncards[cardsToCheck].cardsToCheckNumber = int.Parse(cardsToCheckNumbers);

				if (debugData)
					Debug.Log(int.Parse(cardsToCheckNumbers) + ")(" + botTypeValues + ")(" + blockValues + ")########################## loadPairData cardsToSet : " + cardsToCheck + " BET_RESPONSE : " + betResponseValues + " RAISE_FACTOR : " + raiseFactorValues);

				// BOT_TYPE and BLOCK_VALUE together pick one of nine slots, three blocks for each
				// of three styles. A BOT_TYPE outside these three strings writes no slot.
				switch (botTypeValues)
				{
					case "BLUFFER":
						switch (blockValues)
						{
							case "Low":
								// Each slot gets the same ten fields. foldPercentage is parsed
								// after the first three fields are written, so a bad
								// FOLD_PERCENTAGE throws with the slot only partly updated. A bad
								// RAISE_SEE_FACTOR does the same after nine fields are written.
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsResultType = cardsResultType;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsToCheckNumber = cardsToSet;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage = int.Parse(foldPercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor = localRaisePercentage;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response = localBetResponse;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.highCardGroupValue = cardGroup;
								// Parsed as a whole number with int.Parse, so a value such as
								// "1.5" or an empty field throws here.
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor = int.Parse(raiseSeeFactorValues);
								break;

							case "Medium":
								// Same field set as the Low slot, written to the Medium slot of
								// the bluffer style.
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsResultType = cardsResultType;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsToCheckNumber = cardsToSet;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage = int.Parse(foldPercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor = localRaisePercentage;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response = localBetResponse;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.highCardGroupValue = cardGroup;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor = int.Parse(raiseSeeFactorValues);
								break;

							case "High":
								// Same field set, written to the High slot of the bluffer style.
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsResultType = cardsResultType;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsToCheckNumber = cardsToSet;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage = int.Parse(foldPercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor = localRaisePercentage;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response = localBetResponse;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.highCardGroupValue = cardGroup;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor = int.Parse(raiseSeeFactorValues);
								break;
						}
						break;
					// Same nine-slot pattern as the bluffer branch, this time with the TIGHT
					// playing style stored in botStyle.
					case "TIGHT":
						switch (blockValues)
						{
							case "Low":
								// The Low slot of the tight style, filled with the same ten fields
								// and the same parse order as the other slots.
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsResultType = cardsResultType;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsToCheckNumber = cardsToSet;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage = int.Parse(foldPercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor = localRaisePercentage;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response = localBetResponse;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.highCardGroupValue = cardGroup;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor = int.Parse(raiseSeeFactorValues);
								break;

							case "Medium":
								// The Medium slot of the tight style, with the same fields and
								// parse order.
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsResultType = cardsResultType;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsToCheckNumber = cardsToSet;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage = int.Parse(foldPercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor = localRaisePercentage;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response = localBetResponse;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.highCardGroupValue = cardGroup;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor = int.Parse(raiseSeeFactorValues);
								break;

							case "High":
								// The High slot of the tight style, with the same fields and parse
								// order.
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsResultType = cardsResultType;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsToCheckNumber = cardsToSet;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage = int.Parse(foldPercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor = localRaisePercentage;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response = localBetResponse;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.highCardGroupValue = cardGroup;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor = int.Parse(raiseSeeFactorValues);
								break;
						}
						break;
					// The text value "AGGRESSIVE" selects the fields spelled AGRESSIVE, and those
					// fields store PLAYINGSTYLE.AGRESSIVE. A row spelled "AGRESSIVE" in the text
					// matches no case and writes no slot.
					case "AGGRESSIVE":
						switch (blockValues)
						{
							case "Low":
								// The Low slot of the aggressive style, with the same ten fields
								// and the same partial-update behaviour when a parse fails.
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsResultType = cardsResultType;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsToCheckNumber = cardsToSet;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage = int.Parse(foldPercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor = localRaisePercentage;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response = localBetResponse;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.highCardGroupValue = cardGroup;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor = int.Parse(raiseSeeFactorValues);
								break;

							case "Medium":
								// The Medium slot of the aggressive style, with the same fields
								// and parse order.
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsResultType = cardsResultType;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsToCheckNumber = cardsToSet;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage = int.Parse(foldPercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor = localRaisePercentage;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response = localBetResponse;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.highCardGroupValue = cardGroup;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor = int.Parse(raiseSeeFactorValues);
								break;

							case "High":
								// The High slot of the aggressive style, with the same fields and
								// parse order.
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsResultType = cardsResultType;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsToCheckNumber = cardsToSet;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage = int.Parse(foldPercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValues);
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor = localRaisePercentage;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response = localBetResponse;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.highCardGroupValue = cardGroup;
								pokerCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor = int.Parse(raiseSeeFactorValues);
								break;
						}
						// After the switch, the loop moves to the next row. A row that matched no
						// slot has changed only the entry's cardsToCheckNumber.
						break;
				}

			}
		}
	}
}
