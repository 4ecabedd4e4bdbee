/*
 * Loads the betting rules bots use when holding a flush from a slash-separated text and writes
 * them into flushCheckTypeHighCardBasedOncards, one array element per card count. Each accepted
 * segment is read field by field through getBotAIValue. The text values are mapped onto
 * LocalBotsAIHelper and BotsSettings enums, and the results land in at most one slot, chosen by
 * the bot's playing style and its Low, Medium or High block. Only slots named in the text are
 * overwritten, so any slot the text never mentions keeps the values it already held. The array
 * must already be sized to cover every card count the text uses before this runs.
 */
using System;
using static GallaDex.CardsUtility.BBCommonStaticFunctions;
using UnityEngine;
using UnityEngine.UI;

public partial class BotsSettings : MonoBehaviour
{
    /// <summary>
    /// Takes no input and returns nothing; its whole effect is on the
    /// flushCheckTypeHighCardBasedOncards array, filled row by row from whichever text source is
    /// active.
    /// </summary>
    private void loadFlushData() //CardsResultType.Flush
    {
        // These locals start empty and are all reassigned at the top of the loop body for every
        // accepted row, so no value from an earlier row carries over into a later one.
        string cardsToCheck_str = "";
        string botType_str = "";
        string blockValue_str = "";
        string predefinedChoice_str = "";
        string fixedRaisePercentage_str = "";
        string raiseFactor_str = "";
        string foldPercentage_str = "";
        string betResponse_str = "";
        string raiseSeeFactor_str = "";
        // Outside daily-challenge mode the rule text comes from the flushAsset TextAsset.
        string data = this.flushAsset.text;
        // In daily-challenge mode the rules come instead from a Resources asset under
        // DailyChallenge/BotsBetting, named from the static dailyChallengeFilesCode plus the
        // suffix _flush; a code that prints as 4, for example, loads
        // DailyChallenge/BotsBetting/4_flush.
        if (this.isDailyChallenge)
        {
            // Resources.Load returns null when no asset exists at that path, and the cast followed
            // by .text then throws, so every daily-challenge code in use needs a matching _flush
            // asset.
            data = ((TextAsset)Resources.Load("DailyChallenge/BotsBetting/" + BotsSettings.dailyChallengeFilesCode.ToString() + "_flush", typeof(TextAsset))).text;
        }
        else
        {
            data = this.flushAsset.text;
        }
        // Rules are separated by '/', so the text inside one rule must not contain that character,
        // or the rule would be cut into separate segments that are each checked on their own.
        string[] rowInfo = data.Split(new char[]
        {
            '/'
        });
        // count tallies only the segments accepted as rules, so the index in a debug line refers to
        // the rule's position among valid entries, not to the raw split position.
        int count = 0;
        // Each segment is handled on its own. Two rules naming the same card count, style and
        // block write to the same slot, so the later one in the text wins.
        foreach (string rowPair in rowInfo)
        {
            // Segments shorter than ten characters are skipped, such as the empty string after a
            // trailing slash or bare line breaks between rules. Any segment containing >>>> is
            // skipped too, so it is never parsed as a rule.
            if (rowPair.Length >= 10 && !rowPair.Contains(">>>>"))
            {
                count++;
                // With debugData on, each accepted rule is logged with its running count and raw
                // text before any parsing, so a row that later throws can be located in the log.
                if (this.debugData)
                {
                    Debug.Log(string.Concat(new object[]
                    {
                        count,
                        ")**** loadPairData **** > : ",
                        rowPair
                    }));
                }
                // Every field is pulled from the same raw segment by key name, so the key strings
                // passed here must match the names written in the data exactly.
                cardsToCheck_str = this.getBotAIValue(rowPair, "CARDS_TO_CHECK");
                botType_str = this.getBotAIValue(rowPair, "BOT_TYPE");
                blockValue_str = this.getBotAIValue(rowPair, "BLOCK_VALUE");
                predefinedChoice_str = this.getBotAIValue(rowPair, "PREDEFINED_CHOICE");
                fixedRaisePercentage_str = this.getBotAIValue(rowPair, "FIXED_RAISE_PERCENTAGE");
                raiseFactor_str = this.getBotAIValue(rowPair, "RAISE_FACTOR");
                foldPercentage_str = this.getBotAIValue(rowPair, "FOLD_PERCENTAGE");
                betResponse_str = this.getBotAIValue(rowPair, "BET_RESPONSE");
                raiseSeeFactor_str = this.getBotAIValue(rowPair, "RAISE_SEE_FACTOR");
                // Bet is the fallback. SEE maps to Bet, and any BET_RESPONSE other than SEE, RAISE
                // or FOLD, including an empty one, also ends up as Bet rather than raising an
                // error.
                LocalBotsAIHelper.BetResponseValues betResponseValues = LocalBotsAIHelper.BetResponseValues.Bet;
                switch (betResponse_str)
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
                // RAISE_FACTOR is matched as exact text, not parsed as a number. 10 becomes _20,
                // 25 becomes _40, 50 becomes _60 and 100 becomes _100, while anything else, such
                // as 75 or 010, keeps _0. For the first three values the enum member names
                // therefore differ from the numbers written in the file.
                LocalBotsAIHelper.BetResponseRaisePercentage betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
                switch (raiseFactor_str)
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
                // High is the default, but the value reaches a slot only when blockValue_str is
                // Low, Medium or High. The slot switch below tests the same string, so the stored
                // highCardGroupValue always matches the slot it is written into.
                BotsSettings.HighCardGroupValue highCardGroupValue = BotsSettings.HighCardGroupValue.High;
                switch (blockValue_str)
                {
                    case "Low":
                        highCardGroupValue = BotsSettings.HighCardGroupValue.Low;
                        break;
                    case "Medium":
                        highCardGroupValue = BotsSettings.HighCardGroupValue.Medium;
                        break;
                    case "High":
                        highCardGroupValue = BotsSettings.HighCardGroupValue.High;
                        break;
                }
                // Every rule loaded here is tagged Flush whatever its contents; the category comes
                // from which method reads the text, not from the row.
                CardsCheckingController.CardsResultType cardsResultType = CardsCheckingController.CardsResultType.Flush;
                // int.Parse throws FormatException for non-numeric text, which stops processing of
                // all later rows. A value of 0, or one larger than the array length, makes the
                // index below fall out of range. For example, CARDS_TO_CHECK 3 gives cardsToSet 3
                // and index 2.
                int cardsToCheck = int.Parse(cardsToCheck_str);
                // The one-based count is kept in cardsToSet before cardsToCheck is decremented,
                // because each rule records the count as written in the file, while only the array
                // index is shifted down by one.
                int cardsToSet = cardsToCheck;
                cardsToCheck--;
                // The element's own cardsToCheckNumber is set before the style switch. It is
                // therefore stored even when BOT_TYPE or BLOCK_VALUE matches no case and no slot
                // is written. The value is parsed again from the string rather than taken from
                // cardsToSet, which gives the same one-based number.
                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].cardsToCheckNumber = int.Parse(cardsToCheck_str);
                // This log prints cardsToCheck after the decrement, so it shows the zero-based
                // array index next to the one-based count printed first; a row whose
                // CARDS_TO_CHECK is 3 logs 3 and 2.
                if (this.debugData)
                {
                    Debug.Log(string.Concat(new object[]
                    {
                        int.Parse(cardsToCheck_str),
                        ")(",
                        botType_str,
                        ")(",
                        blockValue_str,
                        ")########################## loadPairData cardsToSet : ",
                        cardsToCheck,
                        " BET_RESPONSE : ",
                        betResponse_str,
                        " RAISE_FACTOR : ",
                        raiseFactor_str
                    }));
                }
                // BOT_TYPE selects one of three style groups by exact, case-sensitive text. A
                // value outside BLUFFER, TIGHT and AGGRESSIVE falls through without writing any
                // slot, leaving only the element's cardsToCheckNumber set above.
                switch (botType_str)
                {
                    // Within a style, the block string picks the Low, Medium or High slot on
                    // highCardCheckTypeHighCard. The ten field writes are the same in every block
                    // apart from the target slot and the botStyle constant.
                    case "BLUFFER":
                        // Block names are matched case-sensitively. A lower-case low or any other
                        // text writes nothing for this row, while the per-element count set before
                        // the switch stays in place.
                        switch (blockValue_str)
                        {
                            // Worked example: a row with BOT_TYPE BLUFFER, BLOCK_VALUE Low,
                            // CARDS_TO_CHECK 2, RAISE_FACTOR 50 and BET_RESPONSE FOLD fills
                            // element 1's BLUFFER_Low slot. That slot gets cardsToCheckNumber 2,
                            // raiseFactor _60, response Fold and highCardGroupValue Low.
                            case "Low":
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsResultType = cardsResultType;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsToCheckNumber = cardsToSet;
                                // FOLD_PERCENTAGE and RAISE_SEE_FACTOR are parsed with int.Parse
                                // at the moment of writing. A non-numeric value throws partway
                                // through, after botStyle, cardsResultType and cardsToCheckNumber
                                // of this slot have already been replaced. The slot is then left
                                // with some fields from the new row and the rest from before.
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage = int.Parse(foldPercentage_str);
                                // Both flags arrive as strings and are converted through
                                // BoolParser.GetValue, so which spellings count as true depends on
                                // that helper, not on this method.
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice = BoolParser.GetValue(predefinedChoice_str);
                                // raiseFactor receives the enum chosen from RAISE_FACTOR above,
                                // not the raw number from the file.
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor = betResponseRaisePercentage;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response = betResponseValues;
                                // highCardGroupValue here always equals the block of this slot,
                                // because both come from the same blockValue_str.
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.highCardGroupValue = highCardGroupValue;
                                // RAISE_SEE_FACTOR, unlike RAISE_FACTOR, is stored as the plain
                                // integer read from the file with no mapping, so any whole number,
                                // including negatives, is kept as written.
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor = int.Parse(raiseSeeFactor_str);
                                break;
                            // Medium repeats the Low writes field for field, aimed at the
                            // BLUFFER_Medium slot.
                            case "Medium":
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsResultType = cardsResultType;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsToCheckNumber = cardsToSet;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage = int.Parse(foldPercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice = BoolParser.GetValue(predefinedChoice_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor = betResponseRaisePercentage;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response = betResponseValues;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.highCardGroupValue = highCardGroupValue;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor = int.Parse(raiseSeeFactor_str);
                                break;
                            // High completes the three BLUFFER slots. Each block owns separate
                            // storage, so rows for different blocks never overwrite one another.
                            case "High":
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsResultType = cardsResultType;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsToCheckNumber = cardsToSet;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage = int.Parse(foldPercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice = BoolParser.GetValue(predefinedChoice_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor = betResponseRaisePercentage;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response = betResponseValues;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.highCardGroupValue = highCardGroupValue;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor = int.Parse(raiseSeeFactor_str);
                                break;
                        }
                        break;
                    // TIGHT rows fill the TIGHT slots and set botStyle to PLAYINGSTYLE.TIGHT.
                    // Because the field mapping is copied into every branch, adding or renaming a
                    // rule field means editing all nine blocks the same way.
                    case "TIGHT":
                        switch (blockValue_str)
                        {
                            // As with BLUFFER, cardsToCheckNumber here is the one-based
                            // cardsToSet, while the array position is the zero-based cardsToCheck.
                            case "Low":
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsResultType = cardsResultType;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsToCheckNumber = cardsToSet;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage = int.Parse(foldPercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice = BoolParser.GetValue(predefinedChoice_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor = betResponseRaisePercentage;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response = betResponseValues;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.highCardGroupValue = highCardGroupValue;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor = int.Parse(raiseSeeFactor_str);
                                break;
                            case "Medium":
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsResultType = cardsResultType;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsToCheckNumber = cardsToSet;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage = int.Parse(foldPercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice = BoolParser.GetValue(predefinedChoice_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor = betResponseRaisePercentage;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response = betResponseValues;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.highCardGroupValue = highCardGroupValue;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor = int.Parse(raiseSeeFactor_str);
                                break;
                            case "High":
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsResultType = cardsResultType;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsToCheckNumber = cardsToSet;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage = int.Parse(foldPercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice = BoolParser.GetValue(predefinedChoice_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor = betResponseRaisePercentage;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response = betResponseValues;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.highCardGroupValue = highCardGroupValue;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor = int.Parse(raiseSeeFactor_str);
                                break;
                        }
                        break;
                    // The data must spell this style AGGRESSIVE, while the slot fields and the
                    // PLAYINGSTYLE member it leads to are spelled AGRESSIVE. A row written with
                    // the field spelling matches no case and writes no slot.
                    case "AGGRESSIVE":
                        switch (blockValue_str)
                        {
                            case "Low":
                                // botStyle is written as a constant fixed by the branch rather
                                // than taken from a parsed local, so the style stored always
                                // agrees with the slot chosen.
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsResultType = cardsResultType;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsToCheckNumber = cardsToSet;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage = int.Parse(foldPercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice = BoolParser.GetValue(predefinedChoice_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor = betResponseRaisePercentage;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response = betResponseValues;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.highCardGroupValue = highCardGroupValue;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor = int.Parse(raiseSeeFactor_str);
                                break;
                            case "Medium":
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsResultType = cardsResultType;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsToCheckNumber = cardsToSet;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage = int.Parse(foldPercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice = BoolParser.GetValue(predefinedChoice_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor = betResponseRaisePercentage;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response = betResponseValues;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.highCardGroupValue = highCardGroupValue;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor = int.Parse(raiseSeeFactor_str);
                                break;
                            // Card counts are independent: the same style and block at a different
                            // CARDS_TO_CHECK go to a different array element, each with its own
                            // set of nine slots.
                            case "High":
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsResultType = cardsResultType;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsToCheckNumber = cardsToSet;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage = int.Parse(foldPercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage = BoolParser.GetValue(fixedRaisePercentage_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice = BoolParser.GetValue(predefinedChoice_str);
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor = betResponseRaisePercentage;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response = betResponseValues;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.highCardGroupValue = highCardGroupValue;
                                this.flushCheckTypeHighCardBasedOncards[cardsToCheck].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor = int.Parse(raiseSeeFactor_str);
                                break;
                        }
                        // After the last segment the method returns without any summary or check
                        // that all slots were filled. Calling it again with the other source
                        // overwrites only the slots the new text lists and leaves the rest as they
                        // were.
                        break;
                }
            }
        }
    }
}
