/*
 * Fills the pair-hand betting settings of the bots from text. The text is a slash-separated asset:
 * either the inspector-assigned pairAsset or, in daily challenge mode, a per-challenge file loaded
 * from Resources. loadPairData splits the text into records, skips short or marker pieces, and
 * reads nine named values from each record through getBotAIValue. Those text values are mapped
 * onto LocalBotsAIHelper and HighCardGroupValue enums. CARDS_TO_CHECK then picks an element of
 * pairCheckTypeHighCardBasedOncards, while BOT_TYPE and BLOCK_VALUE pick one of nine slots inside
 * it. The method indexes that array without creating entries, so the array must already hold an
 * element for every card count the data uses.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using static GallaDex.CardsUtility.BBCommonStaticFunctions;

public partial class BotsSettings : MonoBehaviour
{
    #region Pair Data
    /// <summary>
    /// Takes no arguments and returns nothing; all output is written into
    /// pairCheckTypeHighCardBasedOncards. Records are applied in file order, so when two records
    /// name the same card count, bot type and block value, the later one overwrites every field the
    /// earlier one set.
    /// </summary>
    void loadPairData()
    {

        // The nine holders are declared once, outside the loop, but each is reassigned from
        // getBotAIValue at the start of every accepted record, so no value carries over from one
        // record to the next.
        string CARDS_TO_CHECK = "";
        string BOT_TYPE = "";
        string BLOCK_VALUE = "";
        string PREDEFINED_CHOICE = "";
        string FIXED_RAISE_PERCENTAGE = "";
        string RAISE_FACTOR = "";
        string FOLD_PERCENTAGE = "";
        string BET_RESPONSE = "";
        string RAISE_SEE_FACTOR = "";

        string[] reg = null;

        // The text of pairAsset is the starting value; the branch below either replaces it with
        // the daily challenge file or reads pairAsset again, so the final source depends only on
        // isDailyChallenge.
        string _DATA = pairAsset.text;

		if (isDailyChallenge) {
			// The resource name is the shared dailyChallengeFilesCode with "_pair" appended, so a
			// code of "dc3" loads DailyChallenge/BotsBetting/dc3_pair.
			string thisTextID = BotsSettings.dailyChallengeFilesCode + "_pair";
			// Resources.Load returns null when no TextAsset exists at that path, and reading text
			// from it on the next line then throws, so each daily challenge code needs a matching
			// pair file.
			TextAsset textAsset = (TextAsset)Resources.Load ("DailyChallenge/BotsBetting/" + thisTextID, typeof(TextAsset));
			_DATA = textAsset.text;
		} else {
			_DATA = pairAsset.text;
		}
					
        // Records are separated by '/', so no value inside a record may contain that character, or
        // the record would be cut in two.
        reg = _DATA.Split('/');

        // count numbers only the accepted records and is used only in the debug log, so it drifts
        // from i whenever pieces are skipped.
        int count = 0;

        // Every piece is visited in order, and the loop keeps no state between records other than
        // count.
        for (int i = 0; i < reg.Length; i++)
        {
            // Pieces shorter than ten characters are skipped, for example the empty piece that
            // Split yields after a trailing slash. Any piece containing ">>>>" is skipped as well,
            // so text carrying that marker is never parsed as settings.
            if (reg[i].Length >= 10 && !reg[i].Contains(">>>>"))
            {
                count++;

                // With debugData on, each accepted record is logged in full with its running
                // number, which ties a later parse or index exception to the record that caused
                // it.
                if (debugData)
                    Debug.Log(count + ")**** loadPairData **** > : " + reg[i]);

                // The nine values come from the current record only. CARDS_TO_CHECK,
                // FOLD_PERCENTAGE and RAISE_SEE_FACTOR later go through int.Parse, so they must
                // hold plain integers; FIXED_RAISE_PERCENTAGE and PREDEFINED_CHOICE go through
                // BoolParser.GetValue.
                CARDS_TO_CHECK = getBotAIValue(reg[i], "CARDS_TO_CHECK");
                BOT_TYPE = getBotAIValue(reg[i], "BOT_TYPE");
                BLOCK_VALUE = getBotAIValue(reg[i], "BLOCK_VALUE");
                PREDEFINED_CHOICE = getBotAIValue(reg[i], "PREDEFINED_CHOICE");
                FIXED_RAISE_PERCENTAGE = getBotAIValue(reg[i], "FIXED_RAISE_PERCENTAGE");
                RAISE_FACTOR = getBotAIValue(reg[i], "RAISE_FACTOR");
                FOLD_PERCENTAGE = getBotAIValue(reg[i], "FOLD_PERCENTAGE");
                BET_RESPONSE = getBotAIValue(reg[i], "BET_RESPONSE");
                RAISE_SEE_FACTOR = getBotAIValue(reg[i], "RAISE_SEE_FACTOR");

                // Any BET_RESPONSE other than SEE, RAISE or FOLD, including an empty one, keeps
                // the default Bet, which is also what SEE maps to. The comparison is
                // case-sensitive, so "see" falls back to Bet too.
                LocalBotsAIHelper.BetResponseValues response = LocalBotsAIHelper.BetResponseValues.Bet;
                switch (BET_RESPONSE)
                {
                    case "SEE":
                        response = LocalBotsAIHelper.BetResponseValues.Bet;
                        break;

                    case "RAISE":
                        response = LocalBotsAIHelper.BetResponseValues.Raise;
                        break;

                    case "FOLD":
                        response = LocalBotsAIHelper.BetResponseValues.Fold;
                        break;
                }

                // RAISE_FACTOR is not stored as a number but translated to an enum member: "10"
                // gives _20, "25" gives _40, "50" gives _60 and "100" gives _100. Any other text,
                // such as "20" or an empty value, leaves _0.
                LocalBotsAIHelper.BetResponseRaisePercentage raiseFactor = LocalBotsAIHelper.BetResponseRaisePercentage._0;
                switch (RAISE_FACTOR)
                {
                    case "10":
                        raiseFactor = LocalBotsAIHelper.BetResponseRaisePercentage._20;
                        break;
                    case "25":
                        raiseFactor = LocalBotsAIHelper.BetResponseRaisePercentage._40;
                        break;
                    case "50":
                        raiseFactor = LocalBotsAIHelper.BetResponseRaisePercentage._60;
                        break;
                    case "100":
                        raiseFactor = LocalBotsAIHelper.BetResponseRaisePercentage._100;
                        break;

                    default:
                        break;
                }
                // High is the starting value, so a BLOCK_VALUE outside Low, Medium and High would
                // leave highCardGroupValue at High. Such a record is still never stored in a slot,
                // because the slot switches below have no matching case for it either.
                HighCardGroupValue highCardGroupValue = HighCardGroupValue.High;

                switch (BLOCK_VALUE)
                {
                    case "Low":
                        highCardGroupValue = HighCardGroupValue.Low;
                        break;

                    case "Medium":
                        highCardGroupValue = HighCardGroupValue.Medium;
                        break;

                    case "High":
                        highCardGroupValue = HighCardGroupValue.High;
                        break;
                }

                #region  Card Type

                // Every record read by this method is tagged as Pair whatever its other values,
                // and that tag is copied into whichever slot the record selects.
                CardsCheckingController.CardsResultType cardsResultType = CardsCheckingController.CardsResultType.Pair;

                // defining Cards to be checked
                int cardsToCheck = int.Parse(CARDS_TO_CHECK);
                // cardsCheckNUmber keeps the 1-based card count from the file, while cardsToCheck
                // becomes the 0-based array index. For CARDS_TO_CHECK "3", the count stored is 3
                // and the element written is index 2.
                int cardsCheckNUmber = cardsToCheck;
                // A CARDS_TO_CHECK of 0 or less gives a negative index, and a value above the
                // array length gives an index past its end; both throw IndexOutOfRangeException on
                // the next line. A non-integer value has already thrown FormatException at the
                // parse above. The data must therefore keep this value between 1 and the array
                // length.
                cardsToCheck = cardsToCheck - 1;

                // The element's own card count is set before BOT_TYPE is examined, so even a
                // record whose bot type or block value matches no case still writes this one
                // field. Parsing CARDS_TO_CHECK again here yields the same number as
                // cardsCheckNUmber.
                pairCheckTypeHighCardBasedOncards[cardsToCheck].cardsToCheckNumber = int.Parse(CARDS_TO_CHECK);

                // The value logged after "cardsToSet" is the 0-based index, one less than the card
                // count printed at the start of the message.
                if (debugData)
                    Debug.Log(int.Parse(CARDS_TO_CHECK) + ")(" + BOT_TYPE + ")(" + BLOCK_VALUE + ")########################## loadPairData cardsToSet : " + cardsToCheck + " BET_RESPONSE : " + BET_RESPONSE + " RAISE_FACTOR : " + RAISE_FACTOR);

                #endregion  Card Type

                // BOT_TYPE and BLOCK_VALUE together pick one of nine slots in
                // highCardCheckTypeHighCard. Both comparisons are exact and case-sensitive, and an
                // unmatched value in either switch writes nothing more for the record and raises
                // no error.
                switch (BOT_TYPE)
                {
                    // Every case below writes the same ten fields in the same order and differs
                    // only in the slot it targets and the playing style it stores. A field added
                    // to one slot has to be added to all nine cases for the slots to stay alike.
                    case "BLUFFER":
                        // This switches on the same text already mapped to highCardGroupValue, so
                        // the chosen slot and the highCardGroupValue stored in it agree;
                        // BLOCK_VALUE "Medium" goes into the _Medium slot with highCardGroupValue
                        // Medium.
                        switch (BLOCK_VALUE)
                        {
                            case "Low":
                                // botStyle comes from the outer case, not from the record text, so
                                // the stored style always matches the slot name.
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsResultType = cardsResultType;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsToCheckNumber = cardsCheckNUmber;
                                // FOLD_PERCENTAGE and RAISE_SEE_FACTOR are parsed inside each
                                // slot. If either is not an integer, the parse throws after the
                                // fields above it in this slot are written, leaving the slot
                                // partly updated and the remaining records unread.
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                // This stores the enum translated by the RAISE_FACTOR switch, not
                                // the file number, so a record with RAISE_FACTOR "25" stores _40
                                // here.
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor = raiseFactor;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response = response;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.highCardGroupValue = highCardGroupValue;
                                // raiseSeePercentageFactor is stored exactly as parsed; this
                                // method applies no range check to it or to foldPercentage.
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;

                            // The Medium case repeats the Low assignments against the _Medium
                            // slot, with highCardGroupValue Medium taken from the earlier mapping.
                            case "Medium":
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsResultType = cardsResultType;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsToCheckNumber = cardsCheckNUmber;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor = raiseFactor;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response = response;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.highCardGroupValue = highCardGroupValue;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;

                            case "High":
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsResultType = cardsResultType;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsToCheckNumber = cardsCheckNUmber;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor = raiseFactor;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response = response;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.highCardGroupValue = highCardGroupValue;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                        }

                        break;

                    // TIGHT mirrors the BLUFFER branch field for field, writing the
                    // CheckType_HighCard_TIGHT slots and storing PLAYINGSTYLE.TIGHT as botStyle.
                    case "TIGHT":
                        switch (BLOCK_VALUE)
                        {
                            case "Low":
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsResultType = cardsResultType;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsToCheckNumber = cardsCheckNUmber;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor = raiseFactor;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response = response;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.highCardGroupValue = highCardGroupValue;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;

                            case "Medium":
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsResultType = cardsResultType;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsToCheckNumber = cardsCheckNUmber;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor = raiseFactor;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response = response;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.highCardGroupValue = highCardGroupValue;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;

                            case "High":
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsResultType = cardsResultType;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsToCheckNumber = cardsCheckNUmber;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor = raiseFactor;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response = response;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.highCardGroupValue = highCardGroupValue;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                        }
                        break;

                    // The record text is matched as AGGRESSIVE, while the slots and the
                    // PLAYINGSTYLE member it stores are spelled AGRESSIVE. The data must use the
                    // double-G form, since "AGRESSIVE" in a record matches no case and is skipped
                    // without error.
                    case "AGGRESSIVE":
                        switch (BLOCK_VALUE)
                        {
                            case "Low":
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsResultType = cardsResultType;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsToCheckNumber = cardsCheckNUmber;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor = raiseFactor;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response = response;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.highCardGroupValue = highCardGroupValue;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;

                            case "Medium":
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsResultType = cardsResultType;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsToCheckNumber = cardsCheckNUmber;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor = raiseFactor;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response = response;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.highCardGroupValue = highCardGroupValue;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;

                            // This is the last of the nine slots. After it the loop moves to the
                            // next record, and the method returns once all pieces are read, with
                            // the debug logs as the only trace of how many records were applied.
                            case "High":
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsResultType = cardsResultType;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsToCheckNumber = cardsCheckNUmber;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor = raiseFactor;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response = response;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.highCardGroupValue = highCardGroupValue;
                                pairCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                        }
                        break;
                }
            }
        }
    }
    #endregion Pair Data
}
