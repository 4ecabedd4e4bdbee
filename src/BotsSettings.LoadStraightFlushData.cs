/*
 * Reads the straight-flush betting rules for local bots from a text asset and writes them into the
 * per-card-count entries of straightFlushCheckTypeHighCardBasedOncards on this BotsSettings
 * component. The text comes from straightFlushAsset in normal play. When isDailyChallenge is set,
 * it comes instead from a Resources path built from dailyChallengeFilesCode, so those fields must
 * be set before the call. The text is split on '/' into records, and each accepted record is read
 * key by key through getBotAIValue. Its strings are turned into enum, int and bool values and
 * written into one of nine slots, chosen by BOT_TYPE and BLOCK_VALUE, of the entry picked by
 * CARDS_TO_CHECK. Records are applied in text order, so a later record for the same entry and slot
 * replaces the values of an earlier one.
 */
using UnityEngine;

public partial class BotsSettings : MonoBehaviour
{
    /// <summary>
    /// Fills the table in place and returns nothing. It clears nothing first, so any slot that no
    /// record names keeps whatever values it held before the call. A record that fails to parse
    /// throws out of the method. The records before it stay written, and the records after it are
    /// never read.
    /// </summary>
    private void loadStraightFlusData()
    {
        // The nine strings are declared once outside the loop and then reassigned from the current
        // record on every pass. Each record's values therefore come from its own getBotAIValue
        // calls, not from a record read earlier.
        string CARDS_TO_CHECK = "";
        string BOT_TYPE = "";
        string BLOCK_VALUE = "";
        string PREDEFINED_CHOICE = "";
        string FIXED_RAISE_PERCENTAGE = "";
        string RAISE_FACTOR = "";
        string FOLD_PERCENTAGE = "";
        string BET_RESPONSE = "";
        string RAISE_SEE_FACTOR = "";

        string botsAIData = straightFlushAsset.text;
        // The branch picks which text is parsed. For example, if the code prints as 7, the asset
        // loaded is DailyChallenge/BotsBetting/7_straightFlush from a Resources folder. Otherwise
        // the asset assigned to straightFlushAsset is used.
        if (isDailyChallenge)
        {
            // Resources.Load returns null when no asset exists at the path. The cast then yields
            // null and reading .text throws, so every daily-challenge code in use needs a matching
            // straightFlush text asset.
            botsAIData = ((TextAsset)Resources.Load("DailyChallenge/BotsBetting/" + dailyChallengeFilesCode.ToString() + "_straightFlush", typeof(TextAsset))).text;

        }
        else
        {
            botsAIData = straightFlushAsset.text;
        }

        // Records are separated only by '/', so no value inside a record can contain a slash; a
        // slash would cut the record in two. Empty pieces from a leading, trailing or doubled
        // slash are removed by the length check below.
        string[] dataFromTxt = botsAIData.Split('/');
        // Counts only the pieces that pass the filter. It is read only by the debug message, so it
        // numbers accepted records rather than raw pieces.
        int counterValue = 0;

        foreach (string dataFromD in dataFromTxt)
        {
            // Pieces shorter than ten characters, or containing ">>>>", are skipped without error.
            // For example, the empty piece after a final slash never reaches the parsing below. A
            // real record must be at least ten characters long and must not contain that marker,
            // or it is silently ignored.
            if (dataFromD.Length >= 10 && !dataFromD.Contains(">>>>"))
            {
                counterValue++;
                // The per-record log is written only when debugData is on, so normal runs do not
                // print every record.
                if (debugData)
                {
                    Debug.Log(counterValue + ")**** loadPairData **** > : " + dataFromD);
                }
                // All nine values are pulled from the same record string by key name. What
                // getBotAIValue returns for a key the record lacks decides whether the int.Parse
                // calls further down succeed or throw.
                CARDS_TO_CHECK = getBotAIValue(dataFromD, "CARDS_TO_CHECK");
                BOT_TYPE = getBotAIValue(dataFromD, "BOT_TYPE");
                BLOCK_VALUE = getBotAIValue(dataFromD, "BLOCK_VALUE");
                PREDEFINED_CHOICE = getBotAIValue(dataFromD, "PREDEFINED_CHOICE");
                FIXED_RAISE_PERCENTAGE = getBotAIValue(dataFromD, "FIXED_RAISE_PERCENTAGE");
                RAISE_FACTOR = getBotAIValue(dataFromD, "RAISE_FACTOR");
                FOLD_PERCENTAGE = getBotAIValue(dataFromD, "FOLD_PERCENTAGE");
                BET_RESPONSE = getBotAIValue(dataFromD, "BET_RESPONSE");
                RAISE_SEE_FACTOR = getBotAIValue(dataFromD, "RAISE_SEE_FACTOR");
                // Bet is the fallback. A BET_RESPONSE other than exactly SEE, RAISE or FOLD leaves
                // the response as Bet, the same as SEE; this includes a missing value or one in
                // another letter case, such as "raise".
                LocalBotsAIHelper.BetResponseValues betResponse = LocalBotsAIHelper.BetResponseValues.Bet;
                // The text uses SEE where the enum uses Bet. The other two names match the enum
                // directly.
                switch (BET_RESPONSE)
                {
                    case "SEE":
                        betResponse = LocalBotsAIHelper.BetResponseValues.Bet;
                        break;
                    case "RAISE":
                        betResponse = LocalBotsAIHelper.BetResponseValues.Raise;
                        break;
                    case "FOLD":
                        betResponse = LocalBotsAIHelper.BetResponseValues.Fold;
                        break;
                }

                // _0 is kept for any RAISE_FACTOR text not listed below, such as "0", "75" or an
                // empty value.
                LocalBotsAIHelper.BetResponseRaisePercentage betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
                // The text factor maps to a different enum step, not to the same number. "10"
                // becomes _20, "25" becomes _40, "50" becomes _60 and "100" becomes _100. A record
                // with RAISE_FACTOR 25 therefore stores _40 in its slot.
                switch (RAISE_FACTOR)
                {
                    case "10":
                        betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._20;
                        break;
                    case "25":
                        betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._40;
                        break;
                    case "50":
                        betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._60;
                        break;
                    case "100":
                        betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._100;
                        break;
                }
                // High is the default. A BLOCK_VALUE other than Low, Medium or High never reaches
                // a slot, because the slot switches below match the same three strings. The stored
                // highCardGroupValue therefore always agrees with the block level of the slot it
                // lands in.
                HighCardGroupValue highCardGroupValue = HighCardGroupValue.High;
                // The string match is case-sensitive, so "low" keeps the default here and also
                // matches no slot below.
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

                // Every slot filled here is tagged StraightFlush. No record key changes it, so
                // this loader only ever writes straight-flush rules.
                CardsCheckingController.CardsResultType _ccr = CardsCheckingController.CardsResultType.StraightFlush;



                // CARDS_TO_CHECK must be plain integer text. int.Parse throws a FormatException on
                // empty or non-numeric text, which stops the whole load at this record.
                int cardsNumberValue = int.Parse(CARDS_TO_CHECK);
                // Keeps the 1-based count as it appears in the text. The slots store that count,
                // while cardsNumberValue becomes the 0-based index.
                int tempCardd = cardsNumberValue;
                // Turns the count into a table index, so CARDS_TO_CHECK 3 writes entry index 2 and
                // 1 writes index 0. A count of 0 or less, or one larger than the number of
                // entries, gives an index outside the table and throws.
                cardsNumberValue--;
                // Written before the bot type and block level are checked. A record whose BOT_TYPE
                // or BLOCK_VALUE matches nothing still sets this count on its entry. The value is
                // the same as tempCardd.
                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].cardsToCheckNumber = int.Parse(CARDS_TO_CHECK);
                if (debugData)
                {
                    // Logs the parsed count, the raw type and level strings, the 0-based index,
                    // and the raw response and raise-factor text, before any slot is chosen.
                    Debug.Log(int.Parse(CARDS_TO_CHECK) + ")(" + BOT_TYPE + ")(" + BLOCK_VALUE + ")########################## loadPairData cardsToSet : " + cardsNumberValue + " BET_RESPONSE : " + BET_RESPONSE + " RAISE_FACTOR : " + RAISE_FACTOR);
                }

                // Each entry has nine slots, one for each pairing of the three styles with the
                // three block levels. Only BLUFFER, TIGHT and AGGRESSIVE match here. Any other
                // BOT_TYPE writes nothing beyond the entry count set above.
                switch (BOT_TYPE)
                {
                    case "BLUFFER":
                        // Within a style, the block level picks the slot. An unknown level matches
                        // no case, and the record is dropped without error.
                        switch (BLOCK_VALUE)
                        {
                            case "Low":
                                // Each of the nine cases writes the same ten fields and differs
                                // only in the slot and the style. A change to what a record sets
                                // must be repeated in all nine cases to keep them alike. botStyle
                                // comes from this branch, not from the text, so it always matches
                                // the slot it is written to.
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsResultType = _ccr;
                                // Stores the 1-based count from the text. For CARDS_TO_CHECK 3,
                                // this puts 3 into a slot of entry index 2.
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsToCheckNumber = tempCardd;
                                // FOLD_PERCENTAGE is parsed only inside a matched slot case. A bad
                                // value in a record whose type or level matches nothing goes
                                // unnoticed. In a matched record it throws with botStyle,
                                // cardsResultType and cardsToCheckNumber of the slot already
                                // changed.
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                // The two flags are read from the FIXED_RAISE_PERCENTAGE and
                                // PREDEFINED_CHOICE text through BoolParser.GetValue.
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                // raiseFactor and response take the values mapped before the
                                // switch. Unrecognized text has already become _0 or Bet by this
                                // point.
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor = betResponseRaisePercentage;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response = betResponse;
                                // Always equals the slot's own level, since the same BLOCK_VALUE
                                // chose both.
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.highCardGroupValue = highCardGroupValue;
                                // RAISE_SEE_FACTOR is stored as a plain int with no mapping,
                                // unlike RAISE_FACTOR, so "30" is stored as 30. It is parsed last,
                                // so a bad value throws after the other nine fields of this slot
                                // are already set.
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);
                                break;
                            // The bluffer Medium slot receives exactly the same ten values as the
                            // Low case, only in a different field.
                            case "Medium":
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsResultType = _ccr;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsToCheckNumber = tempCardd;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor = betResponseRaisePercentage;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response = betResponse;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.highCardGroupValue = highCardGroupValue;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                            // The bluffer High slot, filled the same way. A record reaching it
                            // stores High as its highCardGroupValue.
                            case "High":
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsResultType = _ccr;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsToCheckNumber = tempCardd;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor = betResponseRaisePercentage;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response = betResponse;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.highCardGroupValue = highCardGroupValue;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                        }
                        // Ends the BLUFFER case once its inner switch has written one slot or
                        // none.
                        break;
                    // TIGHT records fill the three TIGHT slots with the same ten fields and
                    // PLAYINGSTYLE.TIGHT as the style.
                    case "TIGHT":
                        switch (BLOCK_VALUE)
                        {
                            // Tight Low slot. Duplicate records for the same count, type and level
                            // overwrite this slot in text order, so the last one wins.
                            case "Low":
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsResultType = _ccr;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsToCheckNumber = tempCardd;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor = betResponseRaisePercentage;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response = betResponse;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.highCardGroupValue = highCardGroupValue;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                            // Tight Medium slot, with the same values and parse order as the Low
                            // case above.
                            case "Medium":
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsResultType = _ccr;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsToCheckNumber = tempCardd;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor = betResponseRaisePercentage;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response = betResponse;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.highCardGroupValue = highCardGroupValue;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                            // Tight High slot, with the same values and parse order as the other
                            // tight cases.
                            case "High":
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsResultType = _ccr;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsToCheckNumber = tempCardd;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor = betResponseRaisePercentage;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response = betResponse;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.highCardGroupValue = highCardGroupValue;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                        }
                        // Ends the TIGHT case.
                        break;
                    // The text must spell AGGRESSIVE with two Gs, while the slot fields and
                    // PLAYINGSTYLE use AGRESSIVE. A record that copies the field spelling matches
                    // no case and only updates the entry count.
                    case "AGGRESSIVE":
                        switch (BLOCK_VALUE)
                        {
                            // Aggressive Low slot. Its style is PLAYINGSTYLE.AGRESSIVE, set here
                            // rather than read from the text.
                            case "Low":
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsResultType = _ccr;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsToCheckNumber = tempCardd;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor = betResponseRaisePercentage;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response = betResponse;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.highCardGroupValue = highCardGroupValue;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);
                                break;
                            // Aggressive Medium slot, filled with the same ten values as the other
                            // cases.
                            case "Medium":
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsResultType = _ccr;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsToCheckNumber = tempCardd;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor = betResponseRaisePercentage;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response = betResponse;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.highCardGroupValue = highCardGroupValue;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);
                                break;
                            // Aggressive High slot, the last of the nine. Its parse order matches
                            // the rest, so a bad RAISE_SEE_FACTOR leaves it mostly written before
                            // the throw.
                            case "High":
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsResultType = _ccr;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsToCheckNumber = tempCardd;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(PREDEFINED_CHOICE);
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor = betResponseRaisePercentage;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response = betResponse;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.highCardGroupValue = highCardGroupValue;
                                straightFlushCheckTypeHighCardBasedOncards[cardsNumberValue].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;

                        }
                        // Nothing else runs for the record after the style switch. The loop moves
                        // on to the next piece of text.
                        break;
                }


            }
        }
    }
}
