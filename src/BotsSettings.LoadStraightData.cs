/*
 * Reads bot betting rules for straight hands from a text asset and writes them into a table with
 * one entry per card count, each holding nine behaviour slots. The text comes from the assigned
 * straight asset or, in daily-challenge mode, from a resource whose path is built from the shared
 * challenge code. The text is split on '/' into records, and each record that qualifies is queried
 * by key name through getBotAIValue. Its strings are mapped to enums and integers, then its bot
 * type and block pick the one slot to fill. The table must already hold an entry at each card
 * count the data names, because this code indexes it and never grows it.
 */
using BoolParser = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser;

using UnityEngine;

public partial class BotsSettings : MonoBehaviour
{
	/// <summary>
	/// Updates straightCheckTypeHighCardBasedOncards in place and returns nothing. Records are
	/// applied in file order, so when two records name the same card count, bot type and block, the
	/// later one overwrites the earlier one. A parse failure throws out of the method, and every
	/// record before it stays applied.
	/// </summary>
	private void loadStraightData()
	{
		// These hold the raw strings of the current record. All nine are read again at the start
		// of each record, so no value carries over from one record to the next.
		string cardsToCheckValue = "";
		string botTypeValue = "";
		string blockValue = "";
		string predefinedChoiceValue = "";
		string fixedRaisePercentageValue = "";
		string raiseFactorValue = "";
		string foldPercentageValue = "";
		string betResponseValue = "";
		string raiseSeePercentageFactorValue = "";
		string data = straightAsset.text;
		if (isDailyChallenge)
		{
			// The path is the fixed folder plus the challenge code's text plus "_straight"; a code
			// whose text is 7 loads "DailyChallenge/BotsBetting/7_straight". If no TextAsset
			// exists there, Resources.Load returns null and reading .text throws before any record
			// is parsed.
			data = ((TextAsset)Resources.Load("DailyChallenge/BotsBetting/" + BotsSettings.dailyChallengeFilesCode.ToString () + "_straight",
						typeof(TextAsset))).text;
		} else {
			data = straightAsset.text;
		}
		// Each '/'-separated segment is treated as one record; the key lookups below run on the
		// segment as a whole.
		string[] splitData = data.Split('/');
		// Counts only the accepted records and feeds only the debug log, so its numbers skip the
		// segments filtered out below.
		int debugCounter=0;
		foreach (string ss in splitData)
		{
			// Empty or short segments, such as the one after a trailing '/', are skipped by the
			// length test. Any segment containing ">>>>" is also skipped, whatever its length.
			if (ss.Length >= 10 && !ss.Contains(">>>>"))
			{
				debugCounter++;
				// When debugData is set, each accepted record is logged with its 1-based position
				// among accepted records.
				if (debugData)
					Debug.Log(debugCounter+")**** loadPairData **** > : " + ss);

				// Every key is looked up in each record whatever bot type it names. This means a
				// record must carry parseable CARDS_TO_CHECK, FOLD_PERCENTAGE and RAISE_SEE_FACTOR
				// values, or int.Parse will throw further down.
				cardsToCheckValue =getBotAIValue(ss, "CARDS_TO_CHECK");
				botTypeValue = getBotAIValue(ss, "BOT_TYPE");
				blockValue = getBotAIValue(ss, "BLOCK_VALUE");
				predefinedChoiceValue = getBotAIValue(ss, "PREDEFINED_CHOICE");
				fixedRaisePercentageValue = getBotAIValue(ss, "FIXED_RAISE_PERCENTAGE");
				raiseFactorValue = getBotAIValue(ss, "RAISE_FACTOR");
				foldPercentageValue = getBotAIValue(ss, "FOLD_PERCENTAGE");
				betResponseValue = getBotAIValue(ss, "BET_RESPONSE");
				raiseSeePercentageFactorValue = getBotAIValue(ss, "RAISE_SEE_FACTOR");


				// The match is an exact, case-sensitive string comparison. "SEE" maps to Bet,
				// "RAISE" to Raise and "FOLD" to Fold, and any other text keeps the Bet default.
				LocalBotsAIHelper.BetResponseValues betResponseValues = LocalBotsAIHelper.BetResponseValues.Bet;
				switch (betResponseValue)
				{
					case "SEE":
						betResponseValues = LocalBotsAIHelper.BetResponseValues.Bet;
						break;
					case "RAISE":
						betResponseValues = LocalBotsAIHelper.BetResponseValues.Raise;
						break;
					case "FOLD":
						betResponseValues = LocalBotsAIHelper.BetResponseValues.Fold;
						break;
				}

				// The file's raise factor text is mapped to a different enum step: "10" gives _20,
				// "25" gives _40, "50" gives _60 and "100" gives _100. Any other text, such as
				// "75" or "010", keeps _0, because the comparison is on the string and not on the
				// number.
				LocalBotsAIHelper.BetResponseRaisePercentage raisefactorValueResponse = LocalBotsAIHelper.BetResponseRaisePercentage._0;
				switch (raiseFactorValue)
				{
					case "10":
						raisefactorValueResponse = LocalBotsAIHelper.BetResponseRaisePercentage._20;
						break;
					case "25":
						raisefactorValueResponse = LocalBotsAIHelper.BetResponseRaisePercentage._40;
						break;
					case "50":
						raisefactorValueResponse = LocalBotsAIHelper.BetResponseRaisePercentage._60;
						break;
					case "100":
						raisefactorValueResponse = LocalBotsAIHelper.BetResponseRaisePercentage._100;
						break;
				}

				// The default of High applies only when blockValue is unrecognized. No slot is
				// written in that case, because the inner switches below have no default branch.
				HighCardGroupValue highCardGroupValueResponse = HighCardGroupValue.High;
				switch (blockValue)
				{
					case "Low":
						highCardGroupValueResponse = HighCardGroupValue.Low;
						break;
					case "Medium":
						highCardGroupValueResponse = HighCardGroupValue.Medium;
						break;
					case "High":
						highCardGroupValueResponse = HighCardGroupValue.High;
						break;
				}


				// This loader always tags slots as Straight, whatever the record says.
				CardsCheckingController.CardsResultType cardsResultType = CardsCheckingController.CardsResultType.Straight;
				// CARDS_TO_CHECK is 1-based in the data and 0-based in the table. For a value of
				// 3, cardsSetIndex becomes 2, and the slot's cardsToCheckNumber stays 3 through
				// cardsSetIndex2. A value of 0 gives index -1, and the indexing throws.
				int cardsSetIndex = int.Parse(cardsToCheckValue);
				int cardsSetIndex2 = cardsSetIndex;
				cardsSetIndex--;
				// This runs before the bot type is checked, so the entry's card count is set even
				// for a record whose type or block matches no case.
				straightCheckTypeHighCardBasedOncards[cardsSetIndex].cardsToCheckNumber = int.Parse(cardsToCheckValue);

				if (debugData)
					Debug.Log(int.Parse(cardsToCheckValue)+")("+botTypeValue+")(" + blockValue + ")########################## loadPairData cardsToSet : " + cardsSetIndex + " BET_RESPONSE : " + betResponseValue + " RAISE_FACTOR : " + raiseFactorValue);
				// Bot type picks the style, and block picks Low, Medium or High within it, for
				// nine slots per card count. A type other than "BLUFFER", "TIGHT" or "AGGRESSIVE"
				// writes nothing further for this record. "AGGRESSIVE" in the data fills the slots
				// and style spelled AGRESSIVE in code.
				switch (botTypeValue)
				{
					case "BLUFFER":
						switch (blockValue)
						{
							case "Low":
							
								// The ten fields are assigned in a fixed order, and the integer
								// parses come fourth and tenth. A bad FOLD_PERCENTAGE leaves only
								// botStyle, cardsResultType and cardsToCheckNumber updated. A bad
								// RAISE_SEE_FACTOR leaves every field but the last updated.
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsResultType = cardsResultType;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsToCheckNumber = cardsSetIndex2;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage = int.Parse(foldPercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage = BoolParser.GetValue( fixedRaisePercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor = raisefactorValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response = betResponseValues;
								// The labels here match the switch at 80, so highCardGroupValue in
								// each slot always equals the block that chose the slot.
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.highCardGroupValue = highCardGroupValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactorValue);
								break;

							// The Medium slot gets the same ten values as Low. Only the target
							// differs, so a change to one block's field list has to be repeated in
							// all nine cases to keep the slots alike.
							case "Medium":
								
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsResultType = cardsResultType;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsToCheckNumber = cardsSetIndex2;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage =int.Parse( foldPercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage = BoolParser.GetValue( fixedRaisePercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor = raisefactorValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response = betResponseValues;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.highCardGroupValue = highCardGroupValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactorValue);

								break;
							// The High block repeats the write. Its raiseFactor and response come
							// from the same shared locals, so all three blocks of a record's type
							// would get identical betting values if the data repeated the record
							// under each block.
							case "High":
								
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsResultType = cardsResultType;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsToCheckNumber = cardsSetIndex2;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage = int.Parse( foldPercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage = BoolParser.GetValue( fixedRaisePercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor = raisefactorValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response = betResponseValues;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.highCardGroupValue = highCardGroupValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactorValue);

								break;
						}
						break;
					// "TIGHT" fills the TIGHT slots and sets botStyle to TIGHT. The style comes
					// from the branch taken, not from any field read from the record.
					case "TIGHT":
						switch (blockValue)
						{
							// cardsToCheckNumber takes cardsSetIndex2, the 1-based count. It does
							// not take cardsSetIndex, which was already decremented for indexing.
							case "Low":
								
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsResultType = cardsResultType;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsToCheckNumber = cardsSetIndex2;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage = int.Parse(foldPercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor = raisefactorValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response = betResponseValues;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.highCardGroupValue = highCardGroupValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactorValue);

								break;
							// Same field set and parse order as the other blocks. A failing parse
							// here likewise leaves the Medium slot partly written.
							case "Medium":
								
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsResultType = cardsResultType;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsToCheckNumber = cardsSetIndex2;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage = int.Parse(foldPercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor = raisefactorValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response = betResponseValues;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.highCardGroupValue = highCardGroupValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactorValue);

								break;
							// A record naming TIGHT and High replaces every field of this slot. No
							// earlier value survives except through a parse failure partway
							// through.
							case "High":
								
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsResultType = cardsResultType;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsToCheckNumber = cardsSetIndex2;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage = int.Parse(foldPercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor = raisefactorValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response = betResponseValues;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.highCardGroupValue = highCardGroupValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactorValue);

								break;
						}
						break;
					// The data key is spelled "AGGRESSIVE", while the enum member and the slot
					// names use AGRESSIVE. A record spelled the code's way matches no case.
					case "AGGRESSIVE":
						switch (blockValue)
						{
							// Same ten-field write as the BLUFFER and TIGHT Low slots, with
							// botStyle fixed to AGRESSIVE.
							case "Low":
								
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsResultType = cardsResultType;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsToCheckNumber = cardsSetIndex2;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage = int.Parse(foldPercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor = raisefactorValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response = betResponseValues;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.highCardGroupValue = highCardGroupValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactorValue);
								break;
							// The Medium block for the aggressive style. isPredefinedChoice and
							// isFixedRaisePercentage come from BoolParser on the record's raw
							// text, as in every other slot.
							case "Medium":
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsResultType = cardsResultType;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsToCheckNumber = cardsSetIndex2;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage = int.Parse(foldPercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice =BoolParser.GetValue(predefinedChoiceValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor = raisefactorValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response = betResponseValues;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.highCardGroupValue = highCardGroupValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactorValue);
								break;
							// The last of the nine slots. After it, the loop moves to the next
							// segment, and this record's locals are replaced by that segment's
							// values.
							case "High":
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsResultType = cardsResultType;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsToCheckNumber = cardsSetIndex2;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage = int.Parse(foldPercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentageValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice = BoolParser.GetValue(predefinedChoiceValue);
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor = raisefactorValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response = betResponseValues;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.highCardGroupValue = highCardGroupValueResponse;
								straightCheckTypeHighCardBasedOncards[cardsSetIndex].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactorValue);

								break;
						}
						break;
				}
			}
		}
	}
}
