/*
 * Reads the bots' betting settings for the royal flush hand from a slash-separated text asset and
 * copies them into the royalFlushCheckTypeHighCardBasedOncards table. The text comes from one of
 * two places, depending on isDailyChallenge: a daily-challenge resource chosen by
 * dailyChallengeFilesCode, or the royalFlushAsset field. Each usable row is read key by key
 * through getBotAIValue, and its text values are turned into enum, int and bool settings. The row
 * is then written into one of nine entries of the table slot chosen by its card count, picked by
 * bot type and block value. Rows fill the table in place, so a later row with the same card count,
 * bot type and block value overwrites an earlier one.
 */
using static GallaDex.CardsUtility.BBCommonStaticFunctions;
using UnityEngine;
using System.Linq;

public partial class BotsSettings : MonoBehaviour
{
    #region 
    /// <summary>
    /// Takes no arguments and returns nothing; its whole effect is writing into
    /// royalFlushCheckTypeHighCardBasedOncards, which must already hold an element at every index a
    /// row names, since the code only assigns members of existing elements. An int.Parse failure,
    /// an out-of-range card count or a missing daily-challenge asset throws out of the method. Rows
    /// already processed stay written and later rows are never read.
    /// </summary>
    private void loadRoyalFlusData()
    {
        // These per-row values are declared once outside the loop, but each accepted row reassigns
        // all nine before using them, so no value carries over from a previous row.
        string cardsToCheck = "";
        string botType = "";
        string blockProbabilityValue = "";
        string predefinedChoice = "";
        string raiseFixed = "";
        string raiseFactor = "";
        string foldPercentage = "";
        string betResponse = "";
        string raiseSeeFactor = "";
        string text = "";

        // Daily challenges load their own file at runtime: the path joins the
        // DailyChallenge/BotsBetting folder, dailyChallengeFilesCode and the suffix _royalFlush,
        // so a code of X reads DailyChallenge/BotsBetting/X_royalFlush.
        if (isDailyChallenge)
        {
            // Resources.Load returns null when no TextAsset exists at that path, and reading .text
            // on null then throws, so each challenge code in use needs a matching royalFlush file.
            text = ((TextAsset)Resources.Load("DailyChallenge/BotsBetting/" + dailyChallengeFilesCode + "_" + "royalFlush", typeof(TextAsset))).text;
        }
        else
        {
            // Outside daily challenges the asset assigned to the royalFlushAsset field is used; it
            // must be set before this method runs.
            text = royalFlushAsset.text;
        }

        // Records are separated only by '/', so a '/' inside a value would split that record in
        // two, while line breaks are not separators and stay inside the pieces.
        string[] _row = text.Split('/');
        // _c counts only the pieces that pass the filter below and is used only in the debug log,
        // so its numbering skips ignored pieces.
        int _c = 0;
        foreach (string _text in _row)
        {
            // Pieces shorter than 10 characters, such as the empty text between two adjacent
            // slashes or a lone trailing newline, are skipped without error, as is any piece
            // containing >>>>; every other piece is treated as a record.
            if (_text.Length >= 10 && _text.Contains(">>>>") == false)
            {
                _c++;
                // debugData gates both log calls in this loop; neither affects the values stored.
                if (debugData)
                {
                    Debug.Log(_c + ")" + "**** loadPairData **** > : " + _text);
                }
                // Every setting is looked up by its key name in this one piece of text; the
                // numeric ones are converted further down with int.Parse and the two flags with
                // BoolParser.GetValue.
                cardsToCheck = getBotAIValue(_text, "CARDS_TO_CHECK");
                botType = getBotAIValue(_text, "BOT_TYPE");
                blockProbabilityValue = getBotAIValue(_text, "BLOCK_VALUE");

                predefinedChoice = getBotAIValue(_text, "PREDEFINED_CHOICE");
                raiseFixed = getBotAIValue(_text, "FIXED_RAISE_PERCENTAGE");

                raiseFactor = getBotAIValue(_text, "RAISE_FACTOR");
                foldPercentage = getBotAIValue(_text, "FOLD_PERCENTAGE");
                betResponse = getBotAIValue(_text, "BET_RESPONSE");
                raiseSeeFactor = getBotAIValue(_text, "RAISE_SEE_FACTOR");

                // BET_RESPONSE text becomes the response enum: RAISE gives Raise, FOLD gives Fold,
                // and both SEE and any unrecognized text leave Bet. String switches compare
                // exactly and case-sensitively, so see or Raise also stay Bet.
                LocalBotsAIHelper.BetResponseValues responseValue = LocalBotsAIHelper.BetResponseValues.Bet;
                switch (betResponse)
                {
                    case "SEE":
                        responseValue = LocalBotsAIHelper.BetResponseValues.Bet;
                        break;
                    case "RAISE":
                        responseValue = LocalBotsAIHelper.BetResponseValues.Raise;
                        break;
                    case "FOLD":
                        responseValue = LocalBotsAIHelper.BetResponseValues.Fold;
                        break;
                }

                // RAISE_FACTOR is matched as exact text against 10, 25, 50 and 100, each selecting
                // its own BetResponseRaisePercentage member. Any other text, including 0, 75, 050
                // or a value with a trailing space, keeps _0.
                LocalBotsAIHelper.BetResponseRaisePercentage raiseFactorValue = LocalBotsAIHelper.BetResponseRaisePercentage._0;
                switch (raiseFactor)
                {
                    case "10":
                        raiseFactorValue = LocalBotsAIHelper.BetResponseRaisePercentage._20;
                        break;
                    case "25":
                        raiseFactorValue = LocalBotsAIHelper.BetResponseRaisePercentage._40;
                        break;
                    case "50":
                        raiseFactorValue = LocalBotsAIHelper.BetResponseRaisePercentage._60;
                        break;
                    case "100":
                        raiseFactorValue = LocalBotsAIHelper.BetResponseRaisePercentage._100;
                        break;
                }

                // _groupValue is used only inside the block switch below, where the case taken is
                // always the one matching it. Each written entry's highCardGroupValue therefore
                // equals its own Low, Medium or High block. The High default is never stored,
                // because a row with an unrecognized block writes no entry.
                HighCardGroupValue _groupValue = HighCardGroupValue.High;
                switch (blockProbabilityValue)
                {
                    case "Low":
                        _groupValue = HighCardGroupValue.Low;
                        break;
                    case "Medium":
                        _groupValue = HighCardGroupValue.Medium;
                        break;
                    case "High":
                        _groupValue = HighCardGroupValue.High;
                        break;
                }

                // Every entry this method writes is tagged RoyalFlush as its cardsResultType.
                CardsCheckingController.CardsResultType remainingCardsToCheck = CardsCheckingController.CardsResultType.RoyalFlush;

                // CARDS_TO_CHECK is a 1-based count: _cTcText keeps it for storing and _cTc
                // becomes the 0-based slot index, so 3 gives slot index 2 and stores 3. A value of
                // 0, or one larger than the table size, indexes outside the table and throws;
                // non-numeric text throws FormatException.
                int _cTc = int.Parse(cardsToCheck);
                int _cTcText = _cTc;
                _cTc--;
                // The slot's own cardsToCheckNumber is set before the bot type and block value are
                // checked. Even a row with an unrecognized BOT_TYPE or BLOCK_VALUE updates this
                // field, although it writes no entry.
                royalFlushCheckTypeHighCardBasedOncards[_cTc].cardsToCheckNumber = int.Parse(cardsToCheck);

                if (debugData)
                {
                    Debug.Log(int.Parse(cardsToCheck) + ")(" + botType + ")(" + blockProbabilityValue + ")########################## loadPairData cardsToSet : " + _cTc + " BET_RESPONSE : " + betResponse + " RAISE_FACTOR : " + raiseFactor);
                }

                // BOT_TYPE picks a group of three entries and BLOCK_VALUE picks one of them, nine
                // entries per slot in all. Both matches are exact and case-sensitive, and a row
                // that matches neither list changes nothing beyond the slot number above.
                switch (botType)
                {
                    // Example: a row with CARDS_TO_CHECK 3, BOT_TYPE BLUFFER, BLOCK_VALUE Low,
                    // BET_RESPONSE FOLD and RAISE_FACTOR 50 writes CheckType_HighCard_BLUFFER_Low
                    // of slot index 2. That entry gets cardsToCheckNumber 3, response Fold,
                    // raiseFactor _60 and highCardGroupValue Low.
                    case "BLUFFER":
                        // The block switch repeats the value already tested for _groupValue, so
                        // the entry chosen here and the group value stored in it always agree.
                        switch (blockProbabilityValue)
                        {
                            case "Low":
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsResultType = remainingCardsToCheck;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.cardsToCheckNumber = _cTcText;
                                // foldPercentage is parsed only after botStyle, cardsResultType
                                // and cardsToCheckNumber have been assigned, so a non-numeric
                                // value throws with this entry half updated; all nine cases use
                                // the same order.
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage = int.Parse(foldPercentage);

                                // Both flags are converted by BoolParser.GetValue and stored as
                                // they are; this method does not check them against each other or
                                // against the raise factor.
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage = BoolParser.GetValue(raiseFixed);
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice = BoolParser.GetValue(predefinedChoice);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor = raiseFactorValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response = responseValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.highCardGroupValue = _groupValue;

                                // raiseSeeFactor is parsed last, so a failure here leaves every
                                // other field of the entry already overwritten with this row's
                                // values.
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor = int.Parse(raiseSeeFactor);
                                break;
                            // The Medium and High cases repeat the Low assignments field for field
                            // and differ only in the entry they write, so any change to one of the
                            // nine cases needs the same change in the other eight.
                            case "Medium":
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsResultType = remainingCardsToCheck;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.cardsToCheckNumber = _cTcText;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage = int.Parse(foldPercentage);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage = BoolParser.GetValue(raiseFixed);
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice = BoolParser.GetValue(predefinedChoice);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor = raiseFactorValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response = responseValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.highCardGroupValue = _groupValue;

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor = int.Parse(raiseSeeFactor);
                                break;
                            case "High":
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsResultType = remainingCardsToCheck;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.cardsToCheckNumber = _cTcText;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage = int.Parse(foldPercentage);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage = BoolParser.GetValue(raiseFixed);
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice = BoolParser.GetValue(predefinedChoice);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor = raiseFactorValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response = responseValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.highCardGroupValue = _groupValue;

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor = int.Parse(raiseSeeFactor);
                                break;
                        }
                        break;

                    // TIGHT rows fill the three TIGHT entries with the same field order and
                    // parsing as the BLUFFER cases, setting botStyle to TIGHT.
                    case "TIGHT":
                        switch (blockProbabilityValue)
                        {
                            case "Low":
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsResultType = remainingCardsToCheck;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.cardsToCheckNumber = _cTcText;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage = int.Parse(foldPercentage);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage = BoolParser.GetValue(raiseFixed);
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice = BoolParser.GetValue(predefinedChoice);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor = raiseFactorValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response = responseValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.highCardGroupValue = _groupValue;

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor = int.Parse(raiseSeeFactor);
                                break;
                            case "Medium":
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsResultType = remainingCardsToCheck;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.cardsToCheckNumber = _cTcText;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage = int.Parse(foldPercentage);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage = BoolParser.GetValue(raiseFixed);
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice = BoolParser.GetValue(predefinedChoice);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor = raiseFactorValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response = responseValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.highCardGroupValue = _groupValue;

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor = int.Parse(raiseSeeFactor);
                                break;
                            // As in every case, the value stored in highCardGroupValue is High
                            // here because the block text was High.
                            case "High":
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsResultType = remainingCardsToCheck;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.cardsToCheckNumber = _cTcText;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage = int.Parse(foldPercentage);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage = BoolParser.GetValue(raiseFixed);
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice = BoolParser.GetValue(predefinedChoice);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor = raiseFactorValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response = responseValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.highCardGroupValue = _groupValue;

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor = int.Parse(raiseSeeFactor);
                                break;
                        }
                        break;

                    // The text AGGRESSIVE selects the entries and playing-style member spelled
                    // AGRESSIVE. A row that spells it AGRESSIVE in the file matches no case and
                    // writes no entry.
                    case "AGGRESSIVE":
                        switch (blockProbabilityValue)
                        {
                            case "Low":
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsResultType = remainingCardsToCheck;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.cardsToCheckNumber = _cTcText;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage = int.Parse(foldPercentage);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage = BoolParser.GetValue(raiseFixed);
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice = BoolParser.GetValue(predefinedChoice);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor = raiseFactorValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response = responseValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.highCardGroupValue = _groupValue;

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor = int.Parse(raiseSeeFactor);
                                break;
                            // Medium and High follow the Low case exactly, each writing only its
                            // own AGRESSIVE entry of the slot.
                            case "Medium":
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsResultType = remainingCardsToCheck;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.cardsToCheckNumber = _cTcText;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage = int.Parse(foldPercentage);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage = BoolParser.GetValue(raiseFixed);
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice = BoolParser.GetValue(predefinedChoice);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor = raiseFactorValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response = responseValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.highCardGroupValue = _groupValue;

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor = int.Parse(raiseSeeFactor);
                                break;
                            case "High":
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.botStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsResultType = remainingCardsToCheck;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.cardsToCheckNumber = _cTcText;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage = int.Parse(foldPercentage);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage = BoolParser.GetValue(raiseFixed);
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice = BoolParser.GetValue(predefinedChoice);

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor = raiseFactorValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response = responseValue;
                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.highCardGroupValue = _groupValue;

                                royalFlushCheckTypeHighCardBasedOncards[_cTc].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor = int.Parse(raiseSeeFactor);
                                break;
                        }
                        // An unrecognized BOT_TYPE falls through this switch with no entry
                        // written, and the loop continues with the next piece.
                        break;
                }
            }
        }
    }
    #endregion
}
