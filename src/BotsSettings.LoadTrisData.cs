/*
 * Loads the betting rules bots use when holding three of a kind, taking them from a text asset
 * into the trisCheckTypeHighCardBasedOncards table. The text comes either from trisAsset or, in
 * daily challenge mode, from a resource named after dailyChallengeFilesCode. It is split into
 * '/'-separated records, and each record's fields are read by key through getBotAIValue. The
 * string fields become enum values, the card count picks an array index, and the bot style
 * together with the block value picks which of nine entries at that index gets the record. No
 * table entries are allocated here, so the table must already be long enough for every card count
 * in the data, and a later record for the same index, style and block overwrites an earlier one.
 */
using UnityEngine;
using static CardsCheckingController;

public partial class BotsSettings : MonoBehaviour
{
    #region Tris

    /// <summary>
    /// Parses every record in one pass and writes straight into trisCheckTypeHighCardBasedOncards,
    /// returning nothing. The first record that fails to parse throws out of the method. Records
    /// before it stay applied, and the failing record's entry may be left partly written.
    /// </summary>
    void loadTrisData()
    {
        // Each record overwrites these working strings in full before they are read, so nothing
        // carries over from one record to the next.
        string cardsToCheck = "";
        string botStyle = "";
        string blockValue = "";
        string predefinedChoice = "";
        string isFixedRaisePercentage = "";
        string raiseFactor = "";
        string foldPercentage = "";
        string response = "";
        string seeRaiseFactor = "";

        string[] pairDataString;
        string pairDataAll;
        // Counts only the records that pass both filters in the loop, and is read only by the
        // debug log.
        int id = 0;

        // Either branch below replaces this value, so the final source depends only on
        // isDailyChallenge.
        pairDataAll = trisAsset.text;

        // Daily challenge mode swaps in a per-challenge rule set, so the same parsing can load
        // different bot behaviour for each challenge code.
        if (isDailyChallenge)
        {
            // The resource path is built by joining the folder, the code's ToString() and the
            // "_tris" suffix. For example, code 7 gives "DailyChallenge/BotsBetting/7_tris". If no
            // TextAsset exists at that path, Resources.Load returns null, tx is null, and the next
            // line throws.
            var tx = (TextAsset)Resources.Load("DailyChallenge/BotsBetting/" + dailyChallengeFilesCode.ToString() + "_tris", typeof(TextAsset));

            pairDataAll = tx.text;

        }
        else
        {
            // Normal play uses the inspector-assigned trisAsset.
            pairDataAll = trisAsset.text;

        }
       
        // '/' is the only record separator, so a '/' inside a field value would split one record
        // into two.
        pairDataString = pairDataAll.Split('/');

        foreach (string pairData in pairDataString)
        {
            // Pieces shorter than ten characters are skipped. This drops the empty string after a
            // trailing '/' and leftover whitespace or line breaks between records.
            if (pairData.Length >= 10)
            {
                // Any record containing ">>>>" is skipped whole and never counted in id. This lets
                // such blocks sit in the data file without being loaded.
                if (!pairData.Contains(">>>>"))
                {
                    id++;
                    if (debugData)
                        Debug.Log(id + ")**** loadPairData **** > : " + pairData);

                    // Each key is looked up separately in the same record text, so the order of
                    // fields inside a record does not matter here. CARDS_TO_CHECK must be an
                    // integer, because it is parsed below and used as an index.
                    cardsToCheck = getBotAIValue(pairData, "CARDS_TO_CHECK");

                    // BOT_TYPE must be exactly "BLUFFER", "TIGHT" or "AGGRESSIVE" for the record
                    // to fill a style entry. Any other text leaves all nine entries untouched.
                    botStyle = getBotAIValue(pairData, "BOT_TYPE");

                    // BLOCK_VALUE is used twice: it sets highCardGroupValue and it also selects
                    // the Low, Medium or High entry that is written.
                    blockValue = getBotAIValue(pairData, "BLOCK_VALUE");

                    predefinedChoice = getBotAIValue(pairData, "PREDEFINED_CHOICE");

                    // FIXED_RAISE_PERCENTAGE and PREDEFINED_CHOICE stay as strings here and are
                    // converted by BoolParser.GetValue only when a style entry is written.
                    isFixedRaisePercentage = getBotAIValue(pairData, "FIXED_RAISE_PERCENTAGE");

                    raiseFactor = getBotAIValue(pairData, "RAISE_FACTOR");

                    // FOLD_PERCENTAGE and RAISE_SEE_FACTOR are parsed with int.Parse only inside
                    // the style cases. Non-numeric text throws only for records that reach one of
                    // those cases.
                    foldPercentage = getBotAIValue(pairData, "FOLD_PERCENTAGE");

                    response = getBotAIValue(pairData, "BET_RESPONSE");

                    seeRaiseFactor = getBotAIValue(pairData, "RAISE_SEE_FACTOR");


                    // Starts from Bet so that any BET_RESPONSE other than the three listed values
                    // still produces Bet.
                    LocalBotsAIHelper.BetResponseValues tBetResponseValues = LocalBotsAIHelper.BetResponseValues.Bet;
                    switch (response)
                    {
                        // The data word "SEE" is stored as Bet, so both SEE and unrecognised text
                        // end up as the same response.
                        case "SEE":
                            tBetResponseValues = LocalBotsAIHelper.BetResponseValues.Bet;
                            break;
                        case "RAISE":
                            tBetResponseValues = LocalBotsAIHelper.BetResponseValues.Raise;
                            break;
                        case "FOLD":
                            tBetResponseValues = LocalBotsAIHelper.BetResponseValues.Fold;
                            break;
                    }


                    // Defaults to _0, so any RAISE_FACTOR outside the four listed strings means no
                    // raise. This includes surrounding whitespace and values like "20".
                    LocalBotsAIHelper.BetResponseRaisePercentage tBetResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
                    switch (raiseFactor)
                    {
                        // The data value and the enum name differ: the text "10" is stored as _20.
                        // The other pairs are likewise "25" to _40, "50" to _60 and "100" to _100.
                        case "10":
                            tBetResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._20;

                            break;
                        case "25":
                            tBetResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._40;

                            break;
                        case "50":
                            tBetResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._60;

                            break;
                        case "100":
                            tBetResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._100;

                            break;
                    }


                    // Defaults to High. For records that reach a style case the default never
                    // applies, because only "Low", "Medium" and "High" select an entry, and each
                    // of those sets this value explicitly.
                    HighCardGroupValue tHighCardGroupValue = HighCardGroupValue.High;
                    switch (blockValue)
                    {
                        case "Low":
                            tHighCardGroupValue = HighCardGroupValue.Low;
                            break;
                        case "Medium":
                            tHighCardGroupValue = HighCardGroupValue.Medium;

                            break;
                        case "High":
                            tHighCardGroupValue = HighCardGroupValue.High;

                            break;
                    }


                    // Every record from this file is tagged ThreeOfAKind. The value assigned at
                    // construction is replaced on the next line.
                    CardsResultType tCardsResultType = new CardsResultType();

                    tCardsResultType = CardsResultType.ThreeOfAKind;

                    // Text such as "3" gives 3, and taginStorage keeps that one-based count for
                    // the entries' cardsToCheckNumber. Text that is not an integer throws
                    // FormatException.
                    int cardsToCheckInt = int.Parse(cardsToCheck);
                    int taginStorage = cardsToCheckInt;

                    // Converts the one-based count to a zero-based array index, so "3" writes to
                    // index 2. A count of 0, or one larger than the array length, throws
                    // IndexOutOfRangeException on the next line.
                    cardsToCheckInt -= 1;
                    // The top-level card count is written for every accepted record, before the
                    // style is checked. An index is therefore marked even when the record's
                    // BOT_TYPE or BLOCK_VALUE matches no case.
                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].cardsToCheckNumber = int.Parse(cardsToCheck);
                    if (debugData)
                    {
                        Debug.Log(int.Parse(cardsToCheck) + ")(" + botStyle + ")(" + blockValue + ")"+ "########################## loadPairData cardsToSet : " + cardsToCheckInt + " BET_RESPONSE : "+ response + " RAISE_FACTOR : "+ raiseFactor);
                    }

                    // Each of the nine style and block combinations owns its own entry inside
                    // highCardCheckTypeHighCard. The three style cases write the same ten fields
                    // and differ only in the target entry and the PLAYINGSTYLE value.
                    switch (botStyle)
                    {
                        case "BLUFFER":

                            // The inner switch uses the same blockValue string that set
                            // tHighCardGroupValue, so the Low entry always gets Low, Medium gets
                            // Medium, and High gets High.
                            switch (blockValue)
                            {
                                case "Low":

                                    // botStyle, cardsResultType and cardsToCheckNumber are set
                                    // before the first int.Parse. If the fold percentage fails to
                                    // parse, the entry keeps these three new values alongside its
                                    // older ones.
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsResultType = tCardsResultType;

                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsToCheckNumber = taginStorage;
                                    // The fold percentage is stored as parsed, with no range
                                    // check, so values below 0 or above 100 pass through
                                    // unchanged.
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage = int.Parse(foldPercentage);
                                    // Both flags go through the same BoolParser, so their accepted
                                    // spellings are whatever GallaDex's parser recognises.
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(isFixedRaisePercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor = tBetResponseRaisePercentage;
                                    // Only the enum values resolved above are stored here, never
                                    // the raw text. A typo in the data silently becomes the
                                    // default Bet response or the _0 raise.
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response = tBetResponseValues;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.highCardGroupValue = tHighCardGroupValue;
                                    // Parsed last, so a bad RAISE_SEE_FACTOR throws after every
                                    // other field of this entry has already been overwritten.
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor = int.Parse(seeRaiseFactor);

                                    break;
                                case "Medium":
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsResultType = tCardsResultType;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsToCheckNumber = taginStorage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage = int.Parse(foldPercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(isFixedRaisePercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor = tBetResponseRaisePercentage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response = tBetResponseValues;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.highCardGroupValue = tHighCardGroupValue;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor = int.Parse(seeRaiseFactor);

                                    break;
                                case "High":
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsResultType = tCardsResultType;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsToCheckNumber = taginStorage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage = int.Parse(foldPercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(isFixedRaisePercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor = tBetResponseRaisePercentage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response = tBetResponseValues;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.highCardGroupValue = tHighCardGroupValue;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor = int.Parse(seeRaiseFactor);

                                    break;
                            }

                            // An unmatched blockValue falls out of the inner switch to this break,
                            // and no entry is written for that record.
                            break;

                        // The data word "TIGHT" selects the TIGHT entries and stores
                        // PLAYINGSTYLE.TIGHT.
                        case "TIGHT":

                            switch (blockValue)
                            {
                                case "Low":

                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsResultType = tCardsResultType;

                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsToCheckNumber = taginStorage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage = int.Parse(foldPercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(isFixedRaisePercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor = tBetResponseRaisePercentage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response = tBetResponseValues;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.highCardGroupValue = tHighCardGroupValue;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor = int.Parse(seeRaiseFactor);

                                    break;
                                case "Medium":
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                    // Writes the ThreeOfAKind constant directly. This is the same
                                    // value tCardsResultType always holds, so the Medium entry
                                    // ends up identical to the other eight.
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsResultType = CardsResultType.ThreeOfAKind;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsToCheckNumber = taginStorage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage = int.Parse(foldPercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(isFixedRaisePercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor = tBetResponseRaisePercentage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response = tBetResponseValues;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.highCardGroupValue = tHighCardGroupValue;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor = int.Parse(seeRaiseFactor);

                                    break;
                                case "High":
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsResultType = tCardsResultType;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsToCheckNumber = taginStorage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage = int.Parse(foldPercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(isFixedRaisePercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor = tBetResponseRaisePercentage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response = tBetResponseValues;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.highCardGroupValue = tHighCardGroupValue;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor = int.Parse(seeRaiseFactor);
                                    break;
                            }
                            break;

                        // The data spells the style "AGGRESSIVE", but the target entries and the
                        // PLAYINGSTYLE member are spelled AGRESSIVE. Renaming either side breaks
                        // the match.
                        case "AGGRESSIVE":

                            switch (blockValue)
                            {
                                case "Low":
                                    // Same field order and parsing as the other two styles, so the
                                    // same rule holds: a parse failure leaves this entry partly
                                    // updated.
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsResultType = tCardsResultType;

                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsToCheckNumber = taginStorage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage = int.Parse(foldPercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(isFixedRaisePercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor = tBetResponseRaisePercentage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response = tBetResponseValues;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.highCardGroupValue = tHighCardGroupValue;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor = int.Parse(seeRaiseFactor);

                                    break;
                                case "Medium":
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsResultType = tCardsResultType;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsToCheckNumber = taginStorage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage = int.Parse(foldPercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(isFixedRaisePercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor = tBetResponseRaisePercentage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response = tBetResponseValues;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.highCardGroupValue = tHighCardGroupValue;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor = int.Parse(seeRaiseFactor);

                                    break;
                                case "High":
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsResultType = tCardsResultType;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsToCheckNumber = taginStorage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage = int.Parse(foldPercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(isFixedRaisePercentage);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice = GallaDex.CardsUtility.BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor = tBetResponseRaisePercentage;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response = tBetResponseValues;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.highCardGroupValue = tHighCardGroupValue;
                                    trisCheckTypeHighCardBasedOncards[cardsToCheckInt].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor = int.Parse(seeRaiseFactor);

                                    break;
                            }
                            // A BOT_TYPE matching none of the three cases ends the record here,
                            // after only the top-level cardsToCheckNumber has been set.
                            break;
                    }
                }

            }
        }

    }
    #endregion 

}
