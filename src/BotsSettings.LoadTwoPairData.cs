/*
 * Loads the betting settings for two-pair hands from a text asset and writes each record into the
 * nested bot-behaviour slots of twoPairCheckTypeHighCardBasedOncards. The text is cut into records
 * on '/', and getBotAIValue reads each record's named fields. String codes become enum values,
 * CARDS_TO_CHECK picks the array element, and BOT_TYPE with BLOCK_VALUE picks one of nine slots
 * inside it. The method relies on state the rest of the partial class holds: twoPairAsset,
 * isDailyChallenge, dailyChallengeFilesCode, debugData and the array itself, which must already
 * have its elements before this runs. Records are applied in text order, so a later record aimed
 * at the same slot overwrites an earlier one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GallaDex.CardsUtility;

public partial class BotsSettings : MonoBehaviour
{	
    /// <summary>
    /// Parses every accepted record and copies its values into one slot. The method returns
    /// nothing: its whole result is the changed contents of twoPairCheckTypeHighCardBasedOncards.
    /// An exception from int.Parse or from an array index stops the loop, so records after the
    /// failing one are not applied, while slots filled before it keep their new values.
    /// </summary>
    private void loadTwoPairData()
    {
        // These hold the raw field text of the record being processed. Each accepted record
        // reassigns all nine, so no value is carried from one record to the next.
        string CARDS_TO_CHECK = "";
        string BOT_TYPE = "";
        string BLOCK_VALUE = "";
        string PREDEFINED_CHOICE = "";
        string FIXED_RAISE_PERCENTAGE = "";
        string RAISE_FACTOR = "";
        string FOLD_PERCENTAGE = "";
        string BET_RESPONSE = "";
        string RAISE_SEE_FACTOR = "";

        // The asset text set here is the default. The daily-challenge branch below replaces it,
        // and the else branch sets the same value again.
        string textValue = twoPairAsset.text;
        if (isDailyChallenge){
            // The resource path joins the folder, the challenge code and the "_twoPair" suffix,
            // for example code 7 gives "DailyChallenge/BotsBetting/7_twoPair". Resources.Load
            // returns null when nothing is found at that path, and reading .text on null throws a
            // NullReferenceException before any record is parsed.
            textValue = Resources.Load<TextAsset>("DailyChallenge/BotsBetting/"+dailyChallengeFilesCode+"_twoPair").text;
        }
        else{
            textValue = twoPairAsset.text;
        }

        // '/' separates records, so a field value cannot contain '/' without cutting its record in
        // two. Text before the first '/' and after the last one becomes a record as well, and it
        // is kept or dropped by the filter below.
        string[] textLines = textValue.Split('/');
        int lineIndex = 0;
        foreach (string textLine in textLines)
        {
            // Pieces shorter than 10 characters, such as blanks or line breaks left between
            // separators, are skipped. So is any piece that contains ">>>>", which lets the asset
            // hold header or divider text between records.
            if (textLine.Length >= 10 && !textLine.Contains(">>>>"))
            {
                // lineIndex counts only records that pass the filter, so the number in the debug
                // log is the position among accepted records, not among all pieces of the split.
                lineIndex++;
                if (debugData)
                {
                    Debug.Log(lineIndex + ")**** loadPairData **** > : " + textLine);
                }
                // All nine fields are read by key from the same record text. What getBotAIValue
                // returns for a missing key decides how the parses and switches below behave.
                CARDS_TO_CHECK = getBotAIValue(textLine, "CARDS_TO_CHECK");
                BOT_TYPE = getBotAIValue(textLine, "BOT_TYPE");
                BLOCK_VALUE = getBotAIValue(textLine, "BLOCK_VALUE");
                PREDEFINED_CHOICE = getBotAIValue(textLine, "PREDEFINED_CHOICE");
                FIXED_RAISE_PERCENTAGE = getBotAIValue(textLine, "FIXED_RAISE_PERCENTAGE");
                RAISE_FACTOR = getBotAIValue(textLine, "RAISE_FACTOR");
                FOLD_PERCENTAGE = getBotAIValue(textLine, "FOLD_PERCENTAGE");
                BET_RESPONSE = getBotAIValue(textLine, "BET_RESPONSE");
                RAISE_SEE_FACTOR = getBotAIValue(textLine, "RAISE_SEE_FACTOR");

                // Maps the response code to the enum: "SEE" gives Bet, "RAISE" gives Raise and
                // "FOLD" gives Fold. Matching is exact and case-sensitive, and any other text,
                // including an empty value, leaves the default Bet.
                LocalBotsAIHelper.BetResponseValues response = LocalBotsAIHelper.BetResponseValues.Bet;
                switch (BET_RESPONSE){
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

                // Maps the raise code to an enum member as the switch lists it: "10" gives _20,
                // "25" gives _40, "50" gives _60 and "100" gives _100. Any other text, for example
                // "75", leaves _0.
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
                }
                
                // Converts the block text to the group value stored in the slot. The inner
                // switches below write a slot only for "Low", "Medium" or "High", so the stored
                // value always matches the block that chose the slot. With any other block text
                // nothing is stored.
                HighCardGroupValue curHighCardGroupValue = HighCardGroupValue.High;
                switch (BLOCK_VALUE)
                {
                    case "Low":
                        curHighCardGroupValue = HighCardGroupValue.Low;
                        break;
                    case "Medium":
                        curHighCardGroupValue = HighCardGroupValue.Medium;
                        break;
                    case "High":
                        curHighCardGroupValue = HighCardGroupValue.High;
                        break;
                }

                // Every slot this method writes is tagged as a two-pair result, whichever bot type
                // or block the record names.
                CardsCheckingController.CardsResultType cardsResultType = CardsCheckingController.CardsResultType.TwoPair;

                // CARDS_TO_CHECK is parsed here for every accepted record, whatever its bot type.
                // A non-numeric or empty value throws a FormatException and ends the load.
                int cardsToSet = int.Parse(CARDS_TO_CHECK);
                // Keeps the one-based count from the file for the slot fields, while cardsToSet
                // becomes the zero-based array index. For example, CARDS_TO_CHECK "3" stores 3 in
                // the slots and writes to element 2. A value of 0 or one larger than the array
                // length throws an IndexOutOfRangeException on the next line.
                int cardsToSetNum = cardsToSet;
                cardsToSet = cardsToSet - 1;
                // The element-level count is written before the bot type is checked. A record with
                // an unknown BOT_TYPE or BLOCK_VALUE therefore still updates this number, though
                // it fills no slot.
                twoPairCheckTypeHighCardBasedOncards[cardsToSet].cardsToCheckNumber = int.Parse(CARDS_TO_CHECK);
                if (debugData)
                {
                    Debug.Log(int.Parse(CARDS_TO_CHECK) + ")(" + BOT_TYPE + ")(" + BLOCK_VALUE + ")########################## loadPairData cardsToSet : " + cardsToSet + " BET_RESPONSE : " + BET_RESPONSE + " RAISE_FACTOR : " + RAISE_FACTOR);
                }


                // Chooses the slot family. Only "BLUFFER", "TIGHT" and "AGGRESSIVE" are handled,
                // matched exactly and case-sensitively. Any other type skips the slot writes, and
                // FOLD_PERCENTAGE and RAISE_SEE_FACTOR are then never parsed, so a bad value in
                // them raises no error for that record.
                switch (BOT_TYPE)
                {
                    case "BLUFFER":
                        // Inside a family, the block text picks the Low, Medium or High slot.
                        // Across the three families this gives nine slots per element, and each
                        // record fills exactly one of them.
                        switch (BLOCK_VALUE)
                        {
                            case "Low":
                                // Each case writes the same ten fields into its slot: the bot
                                // style, the two-pair result type, the one-based card count, the
                                // fold percentage, the two flags, the raise factor, the response,
                                // the group value and the raise-see factor. Fields of the slot are
                                // overwritten, not merged with earlier values.
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsResultType = cardsResultType;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsToCheckNumber = cardsToSetNum;
                                // FOLD_PERCENTAGE is parsed only once a slot has been chosen. Text
                                // that is not an integer throws here, after the fields above it in
                                // this slot have already been written.
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                // Both flags pass through BoolParser.GetValue, so the accepted
                                // spellings of true and false are whatever that helper accepts,
                                // not those of bool.Parse.
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor = raiseFactor;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response = response;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.highCardGroupValue = curHighCardGroupValue;
                                // RAISE_SEE_FACTOR is the last field written. If its parse throws,
                                // this slot is left with the nine fields above already updated
                                // from this record.
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);
                                break;
                            case "Medium":
                                // Same ten fields as the Low case, written to the BLUFFER Medium
                                // slot. The group value stored is Medium, because BLOCK_VALUE was
                                // "Medium" to reach this case.
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsResultType = cardsResultType;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsToCheckNumber = cardsToSetNum;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor = raiseFactor;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response = response;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.highCardGroupValue = curHighCardGroupValue;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);
                                break;
                            case "High":
                                // Same ten fields written to the BLUFFER High slot. The group
                                // value stored is High here, taken from the BLOCK_VALUE match and
                                // not from the default set above.
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsResultType = cardsResultType;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsToCheckNumber = cardsToSetNum;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor = raiseFactor;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response = response;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.highCardGroupValue = curHighCardGroupValue;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);
                                break;
                        }
                        break;
                    // TIGHT records fill the three TIGHT slots in the same pattern, with
                    // PLAYINGSTYLE.TIGHT as the bot style.
                    case "TIGHT":
                        switch (BLOCK_VALUE)
                        {
                            case "Low":
                                // For example, a record with CARDS_TO_CHECK "3", BOT_TYPE "TIGHT"
                                // and BLOCK_VALUE "Low" ends up here and writes element 2's
                                // TIGHT_Low slot.
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsResultType = cardsResultType;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsToCheckNumber = cardsToSetNum;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor = raiseFactor;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response = response;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.highCardGroupValue = curHighCardGroupValue;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);
                                break;
                            case "Medium":
                                // Same ten fields written to the TIGHT Medium slot.
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsResultType = cardsResultType;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsToCheckNumber = cardsToSetNum;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor = raiseFactor;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response = response;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.highCardGroupValue = curHighCardGroupValue;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);
                                break;
                            case "High":
                                // Same ten fields written to the TIGHT High slot.
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsResultType = cardsResultType;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsToCheckNumber = cardsToSetNum;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor = raiseFactor;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response = response;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.highCardGroupValue = curHighCardGroupValue;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);
                                break;
                        }
                        break;
                    // The file spells the type "AGGRESSIVE", while the slot fields and the
                    // PLAYINGSTYLE member it maps to are spelled AGRESSIVE. A record that uses the
                    // AGRESSIVE spelling matches no case and fills no slot.
                    case "AGGRESSIVE":
                        switch (BLOCK_VALUE)
                        {
                            case "Low":
                                // Same ten fields written to the AGRESSIVE Low slot, with
                                // PLAYINGSTYLE.AGRESSIVE as the bot style.
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsResultType = cardsResultType;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsToCheckNumber = cardsToSetNum;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor = raiseFactor;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response = response;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.highCardGroupValue = curHighCardGroupValue;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);
                                break;
                            case "Medium":
                                // Same ten fields written to the AGRESSIVE Medium slot.
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsResultType = cardsResultType;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsToCheckNumber = cardsToSetNum;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor = raiseFactor;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response = response;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.highCardGroupValue = curHighCardGroupValue;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);
                                break;
                            case "High":
                                // Same ten fields written to the AGRESSIVE High slot. This is the
                                // last slot a record can reach. After it the loop moves on to the
                                // next piece of the split text.
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsResultType = cardsResultType;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsToCheckNumber = cardsToSetNum;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor = raiseFactor;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response = response;                            
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.highCardGroupValue = curHighCardGroupValue;
                                twoPairCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);
                                break;
                        }
                        break;
                }
            }
        }
    }
}
