/*
 * Builds the bots' full-house betting settings from a text asset of keyed records. The text comes
 * from fullHouseAsset or, in daily challenge mode, from a resource named after
 * dailyChallengeFilesCode. It is split on '/' into records, and getBotAIValue pulls named fields
 * out of each record. The bet response, raise factor and block values are mapped onto enums, with
 * a fallback when no case matches. The card count picks an entry in
 * fullHouseCheckTypeHighCardBasedOncards, and the bot type and block pick one of nine settings
 * slots in it, which then gets ten fields. Nothing is allocated here, so the array and its nested
 * objects must already be set up.
 */
using System.Collections.Generic;
using UnityEngine;
using GallaDex.CardsUtility;

public partial class BotsSettings : MonoBehaviour
{
    /// <summary>
    /// Fills fullHouseCheckTypeHighCardBasedOncards one record at a time, with no return value.
    /// Records are applied in file order, so a later record with the same card count, bot type and
    /// block overwrites the fields an earlier one wrote. An exception from a bad number stops the
    /// loop, and records before it stay applied.
    /// </summary>
    private void loadFullHouseData()
    {
        // These locals are reassigned from getBotAIValue for every accepted record. The empty
        // starting values are only seen if no record passes the filter, and then nothing reads
        // them.
        string caseOneCardtoCheck = "";
        string botType = "";

        string blockValue = "";

        // Holds the FIXED_RAISE_PERCENTAGE field despite its name. It is later turned into
        // isFixedRaisePercentage through BoolParser.
        string inOrderProbablityPlay = "";
        string predefinedChoice = "";
        string raiseFactor = "";
        string foldPercentage = "";
        string betResponse = "";
        string raiseSeePercentageFactor = "";
        // fullHouseAsset.text is the default source, and the branch below sets it again when not
        // in daily challenge mode.
        string allCasesDataString = fullHouseAsset.text;

        // In daily challenge mode the asset path is built from dailyChallengeFilesCode, so a code
        // of X reads "DailyChallenge/BotsBetting/X_fullHouse". The resource must exist at that
        // path, because the cast result is dereferenced straight away for .text.
        if (isDailyChallenge)
        {
            allCasesDataString = ((TextAsset)Resources.Load("DailyChallenge/BotsBetting/" + dailyChallengeFilesCode + "_fullHouse", typeof(TextAsset))).text;
        }
        else
        {
            allCasesDataString = fullHouseAsset.text;
        }

        // '/' separates records, so no field value in the asset can contain a slash without
        // splitting its record in two.
        var lineData = allCasesDataString.Split('/');
        // Counts only the accepted records and is used only in the debug log, so it never affects
        // which slot is written.
        int count = 0;
        foreach(var tempData in lineData)
        {
            // Skips fragments shorter than ten characters, such as whitespace or line breaks
            // between slashes, and any chunk containing ">>>>". Only what remains is parsed as a
            // record.
            if (tempData.Length >= 10 && !(tempData.Contains(">>>>")))
            {
                count++;
                if (debugData)
                    Debug.Log(count + ")**** loadPairData **** > : " + tempData);

                // Each field is looked up by key in the same record string. The key spelling here
                // must match the asset exactly, and CARDS_TO_CHECK decides which array entry
                // receives the record.
                caseOneCardtoCheck = getBotAIValue(tempData, "CARDS_TO_CHECK");
                botType = getBotAIValue(tempData, "BOT_TYPE");

                blockValue = getBotAIValue(tempData, "BLOCK_VALUE");
                predefinedChoice = getBotAIValue(tempData, "PREDEFINED_CHOICE");

                // FIXED_RAISE_PERCENTAGE and PREDEFINED_CHOICE stay strings until a slot is
                // chosen. They are converted by BoolParser only inside the slot cases below.
                inOrderProbablityPlay = getBotAIValue(tempData, "FIXED_RAISE_PERCENTAGE");
                raiseFactor = getBotAIValue(tempData, "RAISE_FACTOR");
                foldPercentage = getBotAIValue(tempData, "FOLD_PERCENTAGE");
                betResponse = getBotAIValue(tempData, "BET_RESPONSE");
                raiseSeePercentageFactor = getBotAIValue(tempData, "RAISE_SEE_FACTOR");

                // Bet is both the starting value and the result for "SEE". Any other text,
                // including lower case or an empty string, therefore also ends up as Bet.
                LocalBotsAIHelper.BetResponseValues betResponseValue = LocalBotsAIHelper.BetResponseValues.Bet;
                // The string switch is exact and case-sensitive: only "SEE", "RAISE" and "FOLD"
                // are recognised.
                switch (betResponse)
                {
                    case "SEE":
                        betResponseValue = LocalBotsAIHelper.BetResponseValues.Bet;
                        break;
                    case "RAISE":
                        betResponseValue = LocalBotsAIHelper.BetResponseValues.Raise;
                        break;
                    case "FOLD":
                        betResponseValue = LocalBotsAIHelper.BetResponseValues.Fold;
                        break;
                }

                // _0 is kept whenever RAISE_FACTOR is not one of the four listed strings.
                LocalBotsAIHelper.BetResponseRaisePercentage betResponseRaisePercentage = LocalBotsAIHelper.BetResponseRaisePercentage._0;
                // The text in the file and the chosen enum member differ: "10" gives _20, "25"
                // gives _40, "50" gives _60 and only "100" keeps the same number. For example, a
                // record with RAISE_FACTOR 25 stores _40 in raiseFactor.
                switch (raiseFactor)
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

                // High is the fallback. An unrecognised BLOCK_VALUE also matches no case in the
                // slot switches below, so in that case the fallback is never stored.
                BotsSettings.HighCardGroupValue highCardGroup = BotsSettings.HighCardGroupValue.High;
                switch (blockValue)
                {
                    case "Low":
                        highCardGroup = BotsSettings.HighCardGroupValue.Low;
                        break;
                    case "Medium":
                        highCardGroup = BotsSettings.HighCardGroupValue.Medium;
                        break;
                    case "High":
                        highCardGroup = BotsSettings.HighCardGroupValue.High;
                        break;
                }

                // Every slot written by this loader is tagged FullHouse, whatever the record says.
                CardsCheckingController.CardsResultType resultType = CardsCheckingController.CardsResultType.FullHouse;
                // CARDS_TO_CHECK must be a plain integer, since int.Parse throws on anything else.
                // The value is 1-based in the file.
                var an = int.Parse(caseOneCardtoCheck);
                var cardsToSet = an;
                // Converts to a zero-based index, so CARDS_TO_CHECK 1 writes entry 0 and 3 writes
                // entry 2. A value of 0 or one larger than the array length falls outside the
                // array.
                an = an - 1;

                // The entry's own card count is set before the bot type is checked, so it is
                // written even for a record whose BOT_TYPE matches no case.
                fullHouseCheckTypeHighCardBasedOncards[an].cardsToCheckNumber = int.Parse(caseOneCardtoCheck);
                if(debugData)
                    Debug.Log(int.Parse(caseOneCardtoCheck) + ")(" + botType + ")(" + blockValue + ")########################## loadPairData cardsToSet : " + an + " BET_RESPONSE : " + betResponse + " RAISE_FACTOR : " + raiseFactor);

                // BOT_TYPE picks the style group. The outer and inner switches have no default, so
                // a record with an unknown bot type or block changes only the cardsToCheckNumber
                // set above.
                switch (botType)
                {
                    // Within each style, the block value picks one of the _Low, _Medium and _High
                    // slots, and every branch writes the same ten fields.
                    case "BLUFFER":
                        // Switching on blockValue directly means the mapping into highCardGroup
                        // and the slot choice always agree for the three names that are accepted.
                        switch (blockValue)
                        {
                            case "Low":
                                // botStyle is set from the case branch, not read from the record,
                                // so a slot's style always matches the name of the field it is
                                // stored in.
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsResultType = resultType;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsToCheckNumber = cardsToSet;
                                // FOLD_PERCENTAGE and RAISE_SEE_FACTOR are parsed only here,
                                // inside a chosen slot. A non-numeric value throws only for
                                // records that reach a slot, after the earlier fields of that slot
                                // were already assigned.
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage = int.Parse(foldPercentage);
                                // BoolParser.GetValue turns the text flags into booleans for
                                // isFixedRaisePercentage and isPredefinedChoice.
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(inOrderProbablityPlay);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor = betResponseRaisePercentage;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response = betResponseValue;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.highCardGroupValue = highCardGroup;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactor);
                                break;
                            // Same ten assignments as the Low block, aimed at the BLUFFER Medium
                            // slot of the same entry.
                            case "Medium":
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsResultType = resultType;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsToCheckNumber = cardsToSet;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage = int.Parse(foldPercentage);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(inOrderProbablityPlay);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor = betResponseRaisePercentage;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response = betResponseValue;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.highCardGroupValue = highCardGroup;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactor);
                                break;
                            // BLUFFER High slot. Keep its field list in step with the other eight
                            // slots when a new record field is added.
                            case "High":
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsResultType = resultType;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsToCheckNumber = cardsToSet;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage = int.Parse(foldPercentage);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(inOrderProbablityPlay);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor = betResponseRaisePercentage;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response = betResponseValue;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.highCardGroupValue = highCardGroup;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactor);
                                break;
                        }

                        // Leaves the bot type switch after the BLUFFER block has been handled.
                        break;

                    // TIGHT records use the same field set as BLUFFER and differ only in the slot
                    // they write and the style value they set.
                    case "TIGHT":

                        switch (blockValue)
                        {

                            case "Low":
                                // TIGHT Low slot. It is filled from the same parsed locals as
                                // every other slot, so the values come only from the current
                                // record.
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsResultType = resultType;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsToCheckNumber = cardsToSet;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage = int.Parse(foldPercentage);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(inOrderProbablityPlay);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor = betResponseRaisePercentage;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response = betResponseValue;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.highCardGroupValue = highCardGroup;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactor);
                                break;
                            case "Medium":
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsResultType = resultType;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsToCheckNumber = cardsToSet;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage = int.Parse(foldPercentage);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(inOrderProbablityPlay);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor = betResponseRaisePercentage;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response = betResponseValue;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.highCardGroupValue = highCardGroup;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactor);
                                break;
                            case "High":
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsResultType = resultType;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsToCheckNumber = cardsToSet;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage = int.Parse(foldPercentage);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(inOrderProbablityPlay);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor = betResponseRaisePercentage;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response = betResponseValue;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.highCardGroupValue = highCardGroup;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactor);
                                break;
                        }

                        break;

                    // The record key is spelled "AGGRESSIVE", while the enum member and slot names
                    // use AGRESSIVE. Both spellings must be kept as written for records to land in
                    // these slots.
                    case "AGGRESSIVE":

                        switch (blockValue)
                        {

                            case "Low":
                                // AGRESSIVE Low slot. The Medium and High branches below repeat
                                // the same assignments for their own slots.
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsResultType = resultType;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsToCheckNumber = cardsToSet;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage = int.Parse(foldPercentage);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(inOrderProbablityPlay);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor = betResponseRaisePercentage;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response = betResponseValue;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.highCardGroupValue = highCardGroup;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactor);
                                break;
                            case "Medium":
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsResultType = resultType;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsToCheckNumber = cardsToSet;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage = int.Parse(foldPercentage);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(inOrderProbablityPlay);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor = betResponseRaisePercentage;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response = betResponseValue;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.highCardGroupValue = highCardGroup;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactor);
                                break;
                            case "High":
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsResultType = resultType;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsToCheckNumber = cardsToSet;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage = int.Parse(foldPercentage);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage = BBCommonStaticFunctions.BoolParser.GetValue(inOrderProbablityPlay);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice = BBCommonStaticFunctions.BoolParser.GetValue(predefinedChoice);
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor = betResponseRaisePercentage;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response = betResponseValue;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.highCardGroupValue = highCardGroup;
                                fullHouseCheckTypeHighCardBasedOncards[an].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor = int.Parse(raiseSeePercentageFactor);
                                break;
                        }

                        // After this break the loop moves on to the next record, with no running
                        // state carried over apart from count.
                        break;
                }
            }
        }
    }
}
