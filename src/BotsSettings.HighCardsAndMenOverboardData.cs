/*
 * Parses text assets into bot AI settings: high-card betting rules, and Men Overboard discard
 * tables for the four-hole and five-hole variants. loadHighCardsData reads either the
 * daily-challenge asset or highCardsAsset and splits it into records. It pulls each key through
 * getBotAIValue, turns the strings into enums, and stores the result in a slot of
 * highCardCheckTypeHighCardBasedOncards chosen by card count, bot type and block value. The two
 * Men Overboard loaders rebuild their lists from '@'-separated records and map hand names through
 * getResultTypeFromString. getCardsToDiscard gives fixed discard counts without reading any loaded
 * table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static GallaDex.CardsUtility.BBCommonStaticFunctions;

public partial class BotsSettings : MonoBehaviour
{
    /// <summary>
    /// Pairs a fold, raise or see decision with the raise percentage that goes with it.
    /// </summary>
    public class NewBotsResponse
    {
        public ResponseType responseType;
        public LocalBotsAIHelper.BetResponseRaisePercentage betResponseRaisePercentage;

        public enum ResponseType
        {
            FOLD,
            RAISE,
            SEE
        }
    }

    /// <summary>
    /// Resource paths grouped by four bot tiers, each with five entries: card counts 1 to 4 and a
    /// "more" file.
    /// </summary>
    [System.Serializable]
    public class BotsFileData
    {
        /// <summary>
        /// These are Resources-relative paths without a file extension, the form Resources.Load
        /// expects; changing a folder name here must match the project's Resources layout.
        /// </summary>
        public string fileForCards_1_CowBoy = "NewBotsData/FreePlay/Cowboy/CowBotsAISettingsCards_1";
        public string fileForCards_2_CowBoy = "NewBotsData/FreePlay/Cowboy/CowBotsAISettingsCards_2";
        public string fileForCards_3_CowBoy = "NewBotsData/FreePlay/Cowboy/CowBotsAISettingsCards_3";
        public string fileForCards_4_CowBoy = "NewBotsData/FreePlay/Cowboy/CowBotsAISettingsCards_4";
        public string fileForCards_More_CowBoy = "NewBotsData/FreePlay/Cowboy/CowBotsAISettingsCards_more";

        public string fileForCards_1_GreenHorn = "NewBotsData/FreePlay/GreenHorn/CowBotsAISettingsCards_1";
        public string fileForCards_2_GreenHorn = "NewBotsData/FreePlay/GreenHorn/CowBotsAISettingsCards_2";
        public string fileForCards_3_GreenHorn = "NewBotsData/FreePlay/GreenHorn/CowBotsAISettingsCards_3";
        public string fileForCards_4_GreenHorn = "NewBotsData/FreePlay/GreenHorn/CowBotsAISettingsCards_4";
        public string fileForCards_More_GreenHorn = "NewBotsData/FreePlay/GreenHorn/CowBotsAISettingsCards_more";

        public string fileForCards_1_OutLaw = "NewBotsData/FreePlay/OutLaw/CowBotsAISettingsCards_1";
        public string fileForCards_2_OutLaw = "NewBotsData/FreePlay/OutLaw/CowBotsAISettingsCards_2";
        public string fileForCards_3_OutLaw = "NewBotsData/FreePlay/OutLaw/CowBotsAISettingsCards_3";
        public string fileForCards_4_OutLaw = "NewBotsData/FreePlay/OutLaw/CowBotsAISettingsCards_4";
        public string fileForCards_More_OutLaw = "NewBotsData/FreePlay/OutLaw/CowBotsAISettingsCards_more";

        public string fileForCards_1_Legend = "NewBotsData/FreePlay/Legend/CowBotsAISettingsCards_1";
        public string fileForCards_2_Legend = "NewBotsData/FreePlay/Legend/CowBotsAISettingsCards_2";
        public string fileForCards_3_Legend = "NewBotsData/FreePlay/Legend/CowBotsAISettingsCards_3";
        public string fileForCards_4_Legend = "NewBotsData/FreePlay/Legend/CowBotsAISettingsCards_4";
        public string fileForCards_More_Legend = "NewBotsData/FreePlay/Legend/CowBotsAISettingsCards_more";
        
    }

    /// <summary>
    /// A new instance starts with fold at 0 and see and raise at 100 until serialized data or code
    /// overwrites them.
    /// </summary>
    [System.Serializable]
    public class NewBotsSettingsBetDataDetail
    {
        public int FoldPercentage = 0;
        public int SeePercentage = 100;
        public int RaisePercentage = 100;

    }
    /// <summary>
    /// Links a card-count setting to its bet-percentage detail.
    /// </summary>
    [System.Serializable]
    public class NewBotsTypesValues
    {
        public BotCardsToCheckNumber botCardsToCheckNumber;
        /// <summary>
        /// Created inline, so a freshly constructed instance never holds a null detail.
        /// </summary>
        public NewBotsSettingsBetDataDetail BotsSettingsBetDataDetail = new NewBotsSettingsBetDataDetail();
    }

    /// <summary>
    /// Fills the high-card rule table from a text asset whose records are '/'-separated lists of
    /// KEY=value pairs joined by ';'. Each accepted record writes one of nine rule slots (three bot
    /// types times three block values) for the card count it names. Records are applied in file
    /// order, so a later record for the same slot overwrites an earlier one. Every value comes from
    /// getBotAIValue, which returns "" for a missing key.
    /// </summary>
    private void loadHighCardsData()
    {
        // Each of these is reassigned from the current record before use, so a key missing from
        // one record becomes "" and does not keep the previous record's value.
        string CARDS_TO_CHECK = "", BOT_TYPE = "", BLOCK_VALUE = "", PREDEFINED_CHOICE = "", FIXED_RAISE_PERCENTAGE = "", RAISE_FACTOR = "", FOLD_PERCENTAGE = "", BET_RESPONSE = "", RAISE_SEE_FACTOR = "";
        string _tempText = highCardsAsset.text;
        // A daily challenge replaces the default asset with a resource named from
        // dailyChallengeFilesCode; for a code "X" the path is
        // "DailyChallenge/BotsBetting/X_highCard". Resources.Load returns null when no such asset
        // exists, and reading .text on the cast result then throws.
        if (isDailyChallenge)
        {
            _tempText = ((TextAsset)Resources.Load("DailyChallenge/BotsBetting/" + dailyChallengeFilesCode + "_highCard", typeof(TextAsset))).text;
        }
        else
        {
            _tempText = highCardsAsset.text;
        }
        // '/' is the record separator, so no value inside a record may contain a '/' or the record
        // is cut in two.
        string[] lines = _tempText.Split('/');
        int count = 0;
        foreach (string line in lines)
        {
            // Fragments shorter than 10 characters, such as blank gaps between separators, are
            // skipped, as is any fragment containing ">>>>", which lets such lines act as headers
            // or notes in the data file.
            if (line.Length >= 10 && !line.Contains(">>>>"))
            {
                count++;
                if (debugData)
                Debug.Log(count + ")**** # loadHighCardsData # **** > : " + line);
                // Each lookup rescans the whole record, so the keys may appear in any order within
                // it.
                CARDS_TO_CHECK = getBotAIValue(line, "CARDS_TO_CHECK");
                BOT_TYPE = getBotAIValue(line, "BOT_TYPE");
                BLOCK_VALUE = getBotAIValue(line, "BLOCK_VALUE");
                PREDEFINED_CHOICE = getBotAIValue(line, "PREDEFINED_CHOICE");
                FIXED_RAISE_PERCENTAGE = getBotAIValue(line, "FIXED_RAISE_PERCENTAGE");
                RAISE_FACTOR = getBotAIValue(line, "RAISE_FACTOR");
                FOLD_PERCENTAGE = getBotAIValue(line, "FOLD_PERCENTAGE");
                BET_RESPONSE = getBotAIValue(line, "BET_RESPONSE");
                RAISE_SEE_FACTOR = getBotAIValue(line, "RAISE_SEE_FACTOR");

                // "SEE" maps to Bet; any unrecognised or missing BET_RESPONSE also falls back to
                // Bet.
                LocalBotsAIHelper.BetResponseValues betResponseValue = LocalBotsAIHelper.BetResponseValues.Bet;
                switch (BET_RESPONSE)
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
                // The file's RAISE_FACTOR value is translated, not copied: "10" gives _20, "25"
                // gives _40, "50" gives _60, "100" gives _100, and anything else, including "",
                // gives _0.
                LocalBotsAIHelper.BetResponseRaisePercentage raiseFactorType = LocalBotsAIHelper.BetResponseRaisePercentage._0;

                switch (RAISE_FACTOR)
                {
                    case "10":
                        raiseFactorType = LocalBotsAIHelper.BetResponseRaisePercentage._20;
                        break;
                    case "25":
                        raiseFactorType = LocalBotsAIHelper.BetResponseRaisePercentage._40;
                        break;
                    case "50":
                        raiseFactorType = LocalBotsAIHelper.BetResponseRaisePercentage._60;
                        break;
                    case "100":
                        raiseFactorType = LocalBotsAIHelper.BetResponseRaisePercentage._100;
                        break;
                }

                // An unrecognised BLOCK_VALUE would yield High here, but the slot switch below
                // matches BLOCK_VALUE as a raw string, so such a record writes no slot at all.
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
                // Every slot filled by this loader is tagged HighCard, whatever else the record
                // says.
                CardsCheckingController.CardsResultType highCardCardsType = CardsCheckingController.CardsResultType.HighCard;
                // CARDS_TO_CHECK must be a plain integer; an empty or non-numeric value makes
                // int.Parse throw, and loading stops at that record.
                int cardsToCheck = int.Parse(CARDS_TO_CHECK);

                // Converts the 1-based card count in the file to a 0-based array index:
                // CARDS_TO_CHECK=3 writes element 2. A value of 0 gives -1, and a value above the
                // array length also falls outside it; either one throws.
                int cardsToSet = cardsToCheck;
                --cardsToSet;

                // This is written before the bot-type switch, so even a record with an unknown
                // BOT_TYPE still updates the card count of its element.
                highCardCheckTypeHighCardBasedOncards[cardsToSet].cardsToCheckNumber = int.Parse(CARDS_TO_CHECK);

                if (debugData)
                    Debug.Log(int.Parse(CARDS_TO_CHECK) + ")(" + BOT_TYPE + ")(" + BLOCK_VALUE + ")########################## loadHighCardsData cardsToSet : " + cardsToSet + "" +
                    " BET_RESPONSE : " + BET_RESPONSE + " RAISE_FACTOR : " + RAISE_FACTOR);

                // BOT_TYPE and BLOCK_VALUE are matched as exact, case-sensitive strings. The file
                // must spell "AGGRESSIVE" even though the target fields and enum member use
                // AGRESSIVE. An unmatched pair leaves all nine slots untouched.
                switch (BOT_TYPE)
                {
                    case "BLUFFER":

                        switch (BLOCK_VALUE)
                        {
                            // All nine branches assign the same ten fields and differ only in the
                            // target slot and the style written, so a field added to the record
                            // format must be added to every branch.
                            case "Low":
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsResultType = highCardCardsType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsToCheckNumber = cardsToCheck;
                                // FOLD_PERCENTAGE and RAISE_SEE_FACTOR are parsed only inside a
                                // matched branch, so a record lacking them throws only if its type
                                // and block matched a slot.
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor = raiseFactorType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response = betResponseValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.highCardGroupValue = highCardGroupValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                            case "Medium":
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsResultType = highCardCardsType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsToCheckNumber = cardsToCheck;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor = raiseFactorType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response = betResponseValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.highCardGroupValue = highCardGroupValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                            case "High":
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsResultType = highCardCardsType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsToCheckNumber = cardsToCheck;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor = raiseFactorType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response = betResponseValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.highCardGroupValue = highCardGroupValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                        }
                        break;
                    case "TIGHT":
                        // Same field set as the BLUFFER branch, written to the TIGHT slots with
                        // the TIGHT style.
                        switch (BLOCK_VALUE)
                        {
                            case "Low":
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsResultType = highCardCardsType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsToCheckNumber = cardsToCheck;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor = raiseFactorType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response = betResponseValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.highCardGroupValue = highCardGroupValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                            case "Medium":
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsResultType = highCardCardsType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsToCheckNumber = cardsToCheck;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor = raiseFactorType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response = betResponseValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.highCardGroupValue = highCardGroupValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                            case "High":
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsResultType = highCardCardsType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsToCheckNumber = cardsToCheck;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor = raiseFactorType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response = betResponseValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.highCardGroupValue = highCardGroupValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                        }
                        break;
                    case "AGGRESSIVE":
                        // Same field set again, for the aggressive slots.
                        switch (BLOCK_VALUE)
                        {
                            case "Low":
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsResultType = highCardCardsType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsToCheckNumber = cardsToCheck;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor = raiseFactorType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response = betResponseValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.highCardGroupValue = highCardGroupValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                            case "Medium":
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsResultType = highCardCardsType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsToCheckNumber = cardsToCheck;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor = raiseFactorType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response = betResponseValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.highCardGroupValue = highCardGroupValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                            case "High":
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsResultType = highCardCardsType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsToCheckNumber = cardsToCheck;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage = int.Parse(FOLD_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage = BoolParser.GetValue(FIXED_RAISE_PERCENTAGE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice = BoolParser.GetValue(PREDEFINED_CHOICE);
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor = raiseFactorType;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response = betResponseValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.highCardGroupValue = highCardGroupValue;
                                highCardCheckTypeHighCardBasedOncards[cardsToSet].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor = int.Parse(RAISE_SEE_FACTOR);

                                break;
                        }
                        break;
                }


            }
        }

    }

    /// <summary>
    /// Returns the text after '=' in the first ';'-separated segment that contains the key
    /// anywhere, or "" when no segment does. Because the match is by substring, the first segment
    /// containing the key text wins, so key names must not occur inside earlier segments.
    /// </summary>
    private string getBotAIValue(string dataLine, string valueToGet)
    {
        string value_ = "";
        string[] data = dataLine.Split(';');
        foreach (string datum in data)
        {
            if (datum.Contains(valueToGet))
            {
                // Only the part between the first and second '=' is kept. A matching segment with
                // no '=' makes index 1 throw.
                value_ = datum.Split('=')[1];
                break;
            }
        }
        return value_;
    }

    /// <summary>
    /// Gives a fixed discard count from the hand's own result and the bot type, separately for the
    /// five-hole and other variants. Results not listed return 0.
    /// </summary>
    public int getCardsToDiscard(CardsCheckingController.CardsResultType resultOnHand,
        CardsCheckingController.CardsResultType resultTotal, BotType botType, bool isFiveHole)
    {
        int cardsToDiscard = 0;
        if (isFiveHole)
        {
            switch (resultOnHand)
            {
                case CardsCheckingController.CardsResultType.ThreeOfAKind:
                case CardsCheckingController.CardsResultType.Pair:
                case CardsCheckingController.CardsResultType.HighCard:
                    // Five-hole example: a Pair gives 1 for a BLUFFER and 2 for any other bot
                    // type.
                    cardsToDiscard = botType == BotType.BLUFFER ? 1 : 2;
                    break;
                case CardsCheckingController.CardsResultType.TwoPair:
                case CardsCheckingController.CardsResultType.FourOfKind:
                    // With TwoPair or FourOfKind a BLUFFER discards nothing and other types
                    // discard one card.
                    cardsToDiscard = botType == BotType.BLUFFER ? 0 : 1;
                    break;
            }
        }
        else
        {
            // Outside five-hole, ThreeOfAKind, Pair, HighCard and FourOfKind all give 1, because
            // both branches assign the same value. TwoPair and stronger hands fall through to 0.
            switch (resultOnHand)
            {
               
                case CardsCheckingController.CardsResultType.ThreeOfAKind:
                case CardsCheckingController.CardsResultType.Pair:
                case CardsCheckingController.CardsResultType.HighCard:
                case CardsCheckingController.CardsResultType.FourOfKind:
                if (botType == BotType.BLUFFER)
                {
                        cardsToDiscard = 1;
                }
                else
                {
                        cardsToDiscard = 1;
                }
                    break;
               
            }
        }

        // Any result not matched above, such as Straight or Flush, leaves the initial 0.
        return cardsToDiscard;
    }
    /// <summary>
    /// Builds the four-hole discard table from records separated by '@'. Each record holds four
    /// '&gt;'-separated fields in a fixed order: points on hand, points on hand and table, cards to
    /// discard, and bot type. Only the text after each field's '=' is used, so field order matters
    /// and the key names beyond POINTS_ON_HAND do not.
    /// </summary>
    private void loadMenOverboardDataFourHole()
    {
        // The list is replaced, not appended to, so calling this again does not duplicate entries.
        menOverboardDataFourHole = new List<MenOverboardData>();
        string[] lines = menOverboardDataFourHoleAsset.text.Split('@');
        foreach (string line in lines)
        {
            // A record must contain POINTS_ON_HAND. Since '>' is the field separator, fragments
            // containing ">>>" are treated as notes and skipped; otherwise they would yield empty
            // fields.
            if (line.Length >= 5 && !line.Contains(">>>") && line.Contains("POINTS_ON_HAND"))
            {
                // Trimming removes line breaks around the '@' separator, so the last field's value
                // does not end in a newline, which would break the exact string matches below.
                string l_Text = line.Trim();

                if (debugData)
                    Debug.Log("==========>>>>> : "+l_Text);
                // Example: "POINTS_ON_HAND=Pair>A=Tris>B=1>C=TIGHT" gives Pair, ThreeOfAKind, a
                // discard of 1, and TIGHT. A record with fewer than four fields, or a field
                // without '=', throws here.
                string[] data = l_Text.Split('>');
                string valueOnHand = data[0].Split('=')[1];
                string valueOnTable = data[1].Split('=')[1];
                string toDiscard = data[2].Split('=')[1];
                string botType = data[3].Split('=')[1];
                
                if (debugData)
                    Debug.Log(valueOnHand + ")(" + valueOnTable + ")(" + toDiscard + ")(" + botType + ") >>>> : "+l_Text+" : "+data[0]+" : "+data[1]+" : "+data[2]);

                MenOverboardData menOverboardData = new MenOverboardData();
                // An unrecognised bot-type string is stored as AGRESSIVE, not rejected.
                BotType bottypeActual = BotType.AGRESSIVE;
                switch (botType)
                {
                    case "BLUFFER":
                        bottypeActual = BotType.BLUFFER;
                        break;
                    case "TIGHT":
                        bottypeActual = BotType.TIGHT;
                        break;
                    case "AGGRESSIVE":
                        bottypeActual = BotType.AGRESSIVE;
                        break;
                }
                menOverboardData.botType = bottypeActual;
                // Hand names that getResultTypeFromString does not know are stored as Null rather
                // than causing an error.
                menOverboardData.PointsOnHand = getResultTypeFromString(valueOnHand);
                menOverboardData.PointsOnHandAndTable = getResultTypeFromString(valueOnTable);
                // The discard count must be numeric; anything else makes int.Parse throw and stops
                // the load.
                menOverboardData.toDiscard = int.Parse(toDiscard);
                menOverboardDataFourHole.Add(menOverboardData);

            }

        }
    }
    /// <summary>
    /// Same record format and rules as the four-hole loader, but it reads
    /// menOverboardDataFiveHoleAsset and replaces menOverboardDataFiveHole.
    /// </summary>
    private void loadMenOverboardDataFiveHole()
    {
        menOverboardDataFiveHole = new List<MenOverboardData>();
        string[] lines = menOverboardDataFiveHoleAsset.text.Split('@');
        foreach (string line in lines)
        {
            if (line.Length >= 5 && !line.Contains(">>>") && line.Contains("POINTS_ON_HAND"))
            {
                string l_Text = line.Trim();

                if (debugData)
                    Debug.Log("==========>>>>> : " + l_Text);
                string[] data = l_Text.Split('>');
                string valueOnHand = data[0].Split('=')[1];
                string valueOnTable = data[1].Split('=')[1];
                string toDiscard = data[2].Split('=')[1];
                string botType = data[3].Split('=')[1];

                if (debugData)
                    Debug.Log(valueOnHand + ")(" + valueOnTable + ")(" + toDiscard + ")(" + botType + ") >>>> : " + l_Text + " : " + data[0] + " : " + data[1] + " : " + data[2]);

                MenOverboardData menOverboardData = new MenOverboardData();
                BotType bottypeActual = BotType.AGRESSIVE;

                switch (botType)
                {
                    case "BLUFFER":
                        bottypeActual = BotType.BLUFFER;
                        break;
                    case "TIGHT":
                        bottypeActual = BotType.TIGHT;
                        break;
                    case "AGGRESSIVE":
                        bottypeActual = BotType.AGRESSIVE;
                        break;
                }
                menOverboardData.botType = bottypeActual;
                menOverboardData.PointsOnHand = getResultTypeFromString(valueOnHand);
                menOverboardData.PointsOnHandAndTable = getResultTypeFromString(valueOnTable);
                menOverboardData.toDiscard = int.Parse(toDiscard);
                menOverboardDataFiveHole.Add(menOverboardData);
            }
        }
    }

    /// <summary>
    /// Maps a hand name from the data files to a result type by exact, case-sensitive match. Any
    /// other text, including "", returns Null.
    /// </summary>
    private CardsCheckingController.CardsResultType getResultTypeFromString(string val)
    {
        // Null is the fallback for unknown names, so callers comparing against real results never
        // match a mistyped entry.
        CardsCheckingController.CardsResultType l_result_ = CardsCheckingController.CardsResultType.Null;
        switch (val)
        {
            case "HighCard":
                l_result_ = CardsCheckingController.CardsResultType.HighCard;
                break;
            case "Pair":
                l_result_ = CardsCheckingController.CardsResultType.Pair;
                break;
            case "TwoPair":
                l_result_ = CardsCheckingController.CardsResultType.TwoPair;
                break;
            // The files spell three of a kind as "Tris".
            case "Tris":
                l_result_ = CardsCheckingController.CardsResultType.ThreeOfAKind;
                break;
            case "Straight":
                l_result_ = CardsCheckingController.CardsResultType.Straight;
                break;
            case "Flush":
                l_result_ = CardsCheckingController.CardsResultType.Flush;
                break;
            // "Full" is the file spelling for FullHouse.
            case "Full":
                l_result_ = CardsCheckingController.CardsResultType.FullHouse;
                break;
            // The file spelling for FourOfKind is lowercase "poker", unlike the other names, so
            // "Poker" would return Null.
            case "poker":
                l_result_ = CardsCheckingController.CardsResultType.FourOfKind;
                break;
            case "StraightFlush":
                l_result_ = CardsCheckingController.CardsResultType.StraightFlush;
                break;
            case "RoyalFlush":
                l_result_ = CardsCheckingController.CardsResultType.RoyalFlush;
                break;

            // These four names map to the four_fifths_ result types, which the data files use as
            // separate entries alongside completed hands.
            case "four_fifths_straight":
                l_result_ = CardsCheckingController.CardsResultType.four_fifths_straight;
                break;
            case "four_fifths_flush":
                l_result_ = CardsCheckingController.CardsResultType.four_fifths_flush;
                break;
            case "four_fifths_StraightFlush":
                l_result_ = CardsCheckingController.CardsResultType.four_fifths_StraightFlush;
                break;
            case "four_fifths_RoyalFlush":
                l_result_ = CardsCheckingController.CardsResultType.four_fifths_RoyalFlush;
                break;
        }
        return l_result_;
    }
}
