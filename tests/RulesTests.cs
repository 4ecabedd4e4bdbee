/*
 * Checks the game rules the rest of the code depends on by calling them directly: hand ranking on
 * a CardsCheckingController wired by hand, blind levels, the bots' old and new response tables,
 * the BBCommonStaticFunctions helpers, EventManager delivery and the bots' fold rule. Cards turns
 * short codes into BBcard objects for the ranking tests. OldTables and NewTables build a
 * BotsSettings and run Host.Frame before any question is asked. Most tests construct a new Session
 * first. The blind test saves the TennesseHandHelper statics and restores them in a finally block,
 * so the value left by one case never reaches the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GallaDex.CardsUtility;
using UnityEngine;
using Xunit;
using static GallaDex.CardsUtility.BBCommonStaticFunctions;
using Rank = CardsCheckingController.HighCardInRank;
using Result = CardsCheckingController.CardsResultType;

/// <summary>
/// The rules the jobs rest on: hand ranking, blinds, the bots' tables and the game's own helpers.
/// </summary>
public class RulesTests
{
    // ---- hand ranking --------------------------------------------------------------------------

    /// <summary>
    /// The hand scene's main object as the ranking reaches it (GetComponent of the game controller,
    /// its seats and cards container), left inactive so the controller's Awake does not run.
    /// </summary>
    static CardsCheckingController Checker()
    {
        new Session();
        // The controllers are added to one object because the ranking finds its peers with
        // GetComponent on the game controller's object.
        GameObject main = new GameObject("_MainGameConroller");
        main.SetActive(false);
        GameControllerInHandsScene game = main.AddComponent<GameControllerInHandsScene>();
        CardsCheckingController checking = main.AddComponent<CardsCheckingController>();
        CardsPointsCalculationFinal points = main.AddComponent<CardsPointsCalculationFinal>();
        // The checking and points controllers point at each other, so both links are set before
        // the checker is returned.
        checking.cardsPointsCalculationFinal = points;
        points.cardsCheckingController = checking;
        game.playerDataController = main.AddComponent<LocalGamePlayerDataController>();
        // A single entry gives seat 0 data; 0 is the only owner index Cards assigns and the seat
        // every ranking test passes.
        game.playerDataController.allPlayersPlayerDataList = new List<LocalGamePlayerDataController.AllPlayersPlayerData> { new LocalGamePlayerDataController.AllPlayersPlayerData() };
        game.cardsContainer = main.AddComponent<BBCardsContainer>();
        return checking;
    }

    /// <summary>Cards like "Ah Td 2c": the first two are the player's, the rest the table's.</summary>
    static List<BBcard> Cards(string codes)
    {
        return codes.Split(' ').Select((code, i) =>
        {
            // Ranks count from ace, so A=1, T=10, K=13, and suits count h=1, s=2, c=3, d=4. For
            // example, "Td" gives rank 10, suit 4. A character outside either string gives IndexOf
            // -1, which becomes 0.
            int rank = "A23456789TJQK".IndexOf(code[0]) + 1, suit = "hscd".IndexOf(code[1]) + 1;
            BBcard card = new GameObject(code).AddComponent<BBcard>();
            // cardValue is (suit, rank) with the ace low. cardValueAce holds the same card with
            // the ace as 14, so "Ah" is (1,1) here and (1,14) on the next line.
            card.cardValue = new Vector2(suit, rank);
            card.cardValueAce = new Vector2(suit, rank == 1 ? 14 : rank);
            // The first two codes belong to seat 0 and the rest have owner -1, the table's cards.
            card.playerOwnerIdxOnTable = i < 2 ? 0 : -1;
            return card;
        }).ToList();
    }

    /// <summary>
    /// Each case gives more than five cards where needed to show that the stronger hand wins over a
    /// weaker one hidden in the same cards. The wheel case expects Five as its high card, so its
    /// ace counts low.
    /// </summary>
    [Theory]
    [InlineData("5h 6h 7h 8h 9h 9s 9c 9d", Result.StraightFlush, Rank.Nine)]   // beats the four 9s
    [InlineData("Ah Kh Qh Jh Th 2c", Result.RoyalFlush, Rank.Ace)]
    [InlineData("9h 9s 9c 9d Kh Ks Kc", Result.FourOfKind, Rank.Nine)]         // beats the full house
    [InlineData("Kh Ks Kc 2h 2s 4h 7h 9h", Result.FullHouse, Rank.King)]       // beats the heart flush
    [InlineData("Ah 3h 6h 9h Jh Ts Qc Kd", Result.Flush, Rank.Ace)]            // beats the broadway straight
    [InlineData("As Kd Qc Jd Th 2s", Result.Straight, Rank.Ace)]
    [InlineData("Ah 2s 3c 4d 5h 9s", Result.Straight, Rank.Five)]              // the wheel
    [InlineData("7s 7c 7d Kh 2c", Result.ThreeOfAKind, Rank.Seven)]
    [InlineData("4s 4c Kh Kd As Ac 9h", Result.TwoPair, Rank.Ace)]             // the two best of three pairs
    [InlineData("Qs Qh 2c 5d 9h", Result.Pair, Rank.Queen)]
    [InlineData("9c As 5h Kd 3s", Result.HighCard, Rank.Ace)]
    public void HandRankingFindsTheBestHandAndItsHighCard(string cards, Result type, Rank high)
    {
        CardsCheckingController.CardsCheckResult result = Checker().getCardsResult(Cards(cards), 0);
        Assert.Equal(type, result.CardsResultType);
        Assert.Equal(high, result.highCardInRank);
    }

    [Fact]
    public void TwoPairKeepsTheSecondBestPairAsItsLowPair()
    {
        // The pairs are 4s, kings and aces. The best two are aces and kings, so the king is the
        // low pair and no four may be in the winning cards. Here cardValue.y is the ace-low rank,
        // and a four is 4 in either form.
        CardsCheckingController.CardsCheckResult result = Checker().getCardsResult(Cards("4s 4c Kh Kd As Ac 9h"), 0);
        Assert.Equal(Rank.King, result.lowerInTwoPairCardValue);
        Assert.DoesNotContain(result.winningCardsList, c => c.cardValue.y == 4);
    }

    [Theory]
    [InlineData("Ah As Ac Kh Ks Kc 2d", Rank.Ace)]
    [InlineData("Kh Ks Kc 9h 9s 9c 2d", Rank.King)]
    public void AFullHouseFromTwoTripsTakesTwoCardsOfTheLowerTrips(string cards, Rank high)
    {
        // Both cases hold two trips. The higher trips give the high card, and the full house still
        // has exactly five cards, so only two of the lower trips are kept.
        CardsCheckingController.CardsCheckResult result = Checker().getCardsResult(Cards(cards), 0);
        Assert.Equal(Result.FullHouse, result.CardsResultType);
        Assert.Equal(high, result.highCardInRank);
        Assert.Equal(5, result.winningCardsList.Count);
    }

    [Fact]
    public void ARankSequenceStartsAgainAfterAGapAndEndsWhenTheCardsRunOut()
    {
        // In "3h 5s 6c", the 3 stands alone, the missing 4 breaks the run, and 5 and 6 form the
        // sequence returned.
        Assert.Equal(new List<int> { 5, 6 }, Checker().getListOfRankSequence(Cards("3h 5s 6c"), 2, 13));
        // With "3h 7s", the run after the gap is only the 7, and it is still returned once the
        // cards run out.
        Assert.Equal(new List<int> { 7 }, Checker().getListOfRankSequence(Cards("3h 7s"), 2, 13));
    }

    // ---- blinds --------------------------------------------------------------------------------

    [Theory]
    [InlineData(TennesseHandHelper.BlindLevelByBuyInValue._10k, true, 0, false, 12f, 25f, 50f, false)]    // the hand's starting values
    [InlineData(TennesseHandHelper.BlindLevelByBuyInValue._10k, false, 12, false, 50f, 100f, 200f, true)]  // x4, and a new level sounds
    [InlineData(TennesseHandHelper.BlindLevelByBuyInValue._100k, false, 13, false, 500f, 1000f, 2000f, false)]
    [InlineData(TennesseHandHelper.BlindLevelByBuyInValue._1000k, false, 5, false, 1250f, 2500f, 5000f, false)]
    [InlineData(TennesseHandHelper.BlindLevelByBuyInValue._10000k, false, 60, false, 400000f, 800000f, 1600000f, false)] // capped at x32
    [InlineData(TennesseHandHelper.BlindLevelByBuyInValue._10000k, false, 30, true, 25f, 50f, 100f, false)]   // skillz: fixed blinds
    public void BlindsFollowTheBuyInAndDoubleEverySixHands(TennesseHandHelper.BlindLevelByBuyInValue buyIn, bool starting, int hand, bool skillz,
        float opening, float small, float big, bool sound)
    {
        // The four statics are shared by every test in the process, so they are captured as one
        // tuple and written back in the finally block even when an assertion fails.
        var saved = (TennesseHandHelper.blindLevelByBuyInValue, TennesseHandHelper.OpeningBet, TennesseHandHelper.SmallBlindBet, TennesseHandHelper.BigBlindBet);
        try
        {
            TennesseHandHelper.blindLevelByBuyInValue = buyIn;
            // The cases tie the level to the hand number. Hand 12 on 10k is 12/6 = 2 doublings,
            // x4, which takes the big blind from 50 to 200 and sounds a new level. Hand 13 on 100k
            // is also x4 but sounds nothing. Hand 60 would be 10 doublings but stops at x32
            // without a sound. With skillz on, hand 30 keeps the starting 25/50/100.
            TennesseHandHelper.UpdateBlinds(starting, hand, out bool playSound, skillz);
            Assert.Equal((opening, small, big, sound), (TennesseHandHelper.OpeningBet, TennesseHandHelper.SmallBlindBet, TennesseHandHelper.BigBlindBet, playSound));
        }
        finally
        {
            (TennesseHandHelper.blindLevelByBuyInValue, TennesseHandHelper.OpeningBet, TennesseHandHelper.SmallBlindBet, TennesseHandHelper.BigBlindBet) = saved;
        }
    }

    // ---- the bots' tables ----------------------------------------------------------------------

    /// <summary>
    /// A BotsSettings with the old per-hand tables: the high-card table holds the record (CRLF
    /// between records), the other tables are blank. Start loads them.
    /// </summary>
    static BotsSettings OldTables(string record)
    {
        new Session();
        BotsSettings settings = new GameObject("BotsSettings").AddComponent<BotsSettings>();
        settings.useNewBotsSettings = false;
        // The record goes between a header line and a "/" terminator, each ending in CRLF, in the
        // layout the loader reads.
        settings.highCardsAsset = new TextAsset(">>>> highCard: test table/\r\n" + record + "/\r\n");
        // Nine slots are made, one per index 0 to 8, so card counts from 1 to 9 in the cases have
        // a slot to read.
        settings.highCardCheckTypeHighCardBasedOncards = Enumerable.Range(0, 9).Select(_ => new BotsSettings.HighCardCheckTypeHighCardBasedOncards
        {
            highCardCheckTypeHighCard = new BotsSettings.HighCardCheckTypeHighCard()
        }).ToList();
        // Slots the table does not fill answer Raise _20, which no case expects.
        foreach (var slot in settings.highCardCheckTypeHighCardBasedOncards)
            foreach (System.Reflection.FieldInfo f in typeof(BotsSettings.HighCardCheckTypeHighCard).GetFields())
                f.SetValue(slot.highCardCheckTypeHighCard, new BotsSettings.SettingsDetail { response = LocalBotsAIHelper.BetResponseValues.Raise, raiseFactor = LocalBotsAIHelper.BetResponseRaisePercentage._20 });
        Host.LeaveEmpty(settings, nameof(BotsSettings.gameController));
        Host.Fill(settings);
        // The settings are handed back only after a frame has run, so every question comes after
        // Start has loaded the tables.
        Host.Frame();
        return settings;
    }

    /// <summary>
    /// The cases pin the record's spelling rules. "AGGRESSIVE" matches BotType.AGRESSIVE, "True" is
    /// read like "true", and BET_RESPONSE=SEE comes back as Bet. RAISE_FACTOR 50 expects _60 and
    /// 100 expects _100. The last case, with PREDEFINED_CHOICE=false, expects Raise rather than the
    /// record's FOLD.
    /// </summary>
    [Theory]
    [InlineData("BOT_TYPE=TIGHT;BLOCK_VALUE=Low;PREDEFINED_CHOICE=true;FIXED_RAISE_PERCENTAGE=true;RAISE_FACTOR=10;BET_RESPONSE=FOLD;FOLD_PERCENTAGE=0;RAISE_SEE_FACTOR=100;CARDS_TO_CHECK=3",
        BotsSettings.BotType.TIGHT, BotsSettings.HighCardGroupValue.Low, 3, LocalBotsAIHelper.BetResponseValues.Fold, LocalBotsAIHelper.BetResponseRaisePercentage._0)]
    [InlineData("BOT_TYPE=AGGRESSIVE;BLOCK_VALUE=High;PREDEFINED_CHOICE=True;FIXED_RAISE_PERCENTAGE=true;RAISE_FACTOR=50;BET_RESPONSE=RAISE;FOLD_PERCENTAGE=0;RAISE_SEE_FACTOR=0;CARDS_TO_CHECK=9",
        BotsSettings.BotType.AGRESSIVE, BotsSettings.HighCardGroupValue.High, 9, LocalBotsAIHelper.BetResponseValues.Raise, LocalBotsAIHelper.BetResponseRaisePercentage._60)]
    [InlineData("BOT_TYPE=BLUFFER;BLOCK_VALUE=Medium;PREDEFINED_CHOICE=true;FIXED_RAISE_PERCENTAGE=false;RAISE_FACTOR=25;BET_RESPONSE=SEE;FOLD_PERCENTAGE=99;RAISE_SEE_FACTOR=100;CARDS_TO_CHECK=1",
        BotsSettings.BotType.BLUFFER, BotsSettings.HighCardGroupValue.Medium, 1, LocalBotsAIHelper.BetResponseValues.Bet, LocalBotsAIHelper.BetResponseRaisePercentage._0)]
    [InlineData("BOT_TYPE=TIGHT;BLOCK_VALUE=High;PREDEFINED_CHOICE=false;FIXED_RAISE_PERCENTAGE=true;RAISE_FACTOR=100;BET_RESPONSE=FOLD;FOLD_PERCENTAGE=0;RAISE_SEE_FACTOR=100;CARDS_TO_CHECK=2",
        BotsSettings.BotType.TIGHT, BotsSettings.HighCardGroupValue.High, 2, LocalBotsAIHelper.BetResponseValues.Raise, LocalBotsAIHelper.BetResponseRaisePercentage._100)]
    public void ABotRecordDecidesTheResponseOfItsSlot(string record, BotsSettings.BotType bot, BotsSettings.HighCardGroupValue group, int cards,
        LocalBotsAIHelper.BetResponseValues response, LocalBotsAIHelper.BetResponseRaisePercentage raise)
    {
        BotsSettings settings = OldTables(record);
        for (int i = 0; i < 20; i++) // the choice must not depend on the draw
        {
            // The request carries only the bot type, group and card count from the case, the keys
            // that pick a slot.
            BotsSettings.BetResponseHighCard answer = settings.getHighCardResponse(new BotsSettings.BetRequest { botType = bot, groupType = group, cardsNumber = cards });
            Assert.Equal(response, answer.response);
            // The raise factor is compared only for Raise answers, because other responses carry
            // no factor the cases specify.
            if (response == LocalBotsAIHelper.BetResponseValues.Raise) Assert.Equal(raise, answer.raiseFactor);
        }
    }

    /// <summary>A BotsSettings on the new-bots tables; Start loads them from Resources.</summary>
    static BotsSettings NewTables()
    {
        new Session();
        BotsSettings settings = new GameObject("BotsSettings").AddComponent<BotsSettings>();
        settings.useNewBotsSettings = true;
        // Empty file data and an empty list are set before the frame, so whatever the queries find
        // comes from the loading Start performs.
        settings.botsFileData = new BotsSettings.BotsFileData();
        settings.newTopBotsSettings = new List<BotsSettings.NewTopBotsSettings>();
        Host.Frame();
        return settings;
    }

    /// <summary>
    /// The trailing notes give each row's fold, see and raise shares. Where two shares tie, the
    /// cases expect RAISE over SEE (50/50) and FOLD over RAISE (60/60).
    /// </summary>
    [Theory]
    [InlineData(BotsSettings.BotGameHandType.DailyChallenge, BotsSettings.BotTypeDifficulty.Cowboy, BotsSettings.BotCardsToCheckNumber._1, Result.HighCard, BotsSettings.NewBotsResponse.ResponseType.SEE)]   // fold 40, see 55, raise 45
    [InlineData(BotsSettings.BotGameHandType.DailyChallenge, BotsSettings.BotTypeDifficulty.Greenhorn, BotsSettings.BotCardsToCheckNumber._1, Result.HighCard, BotsSettings.NewBotsResponse.ResponseType.RAISE)] // fold 45, see 50, raise 50
    [InlineData(BotsSettings.BotGameHandType.DailyChallenge, BotsSettings.BotTypeDifficulty.Cowboy, BotsSettings.BotCardsToCheckNumber._2, Result.HighCard, BotsSettings.NewBotsResponse.ResponseType.FOLD)]  // fold 60, see 40, raise 60
    [InlineData(BotsSettings.BotGameHandType.DailyChallenge, BotsSettings.BotTypeDifficulty.Cowboy, BotsSettings.BotCardsToCheckNumber._2, Result.Straight, BotsSettings.NewBotsResponse.ResponseType.RAISE)] // a strong hand always raises
    public void NewBotsTablesLoadPerDifficultyAndCardCountAndPickTheLargestShare(BotsSettings.BotGameHandType hand, BotsSettings.BotTypeDifficulty difficulty,
        BotsSettings.BotCardsToCheckNumber cards, Result result, BotsSettings.NewBotsResponse.ResponseType expected)
    {
        BotsSettings settings = NewTables();
        // Only the hand type, card count, result and difficulty vary. The bot type and group are
        // fixed at TIGHT and Low for every case.
        Assert.Equal(expected, settings.getNewBotsResponse(hand, BotsSettings.BotType.TIGHT, BotsSettings.HighCardGroupValue.Low, result, cards, difficulty).responseType);
    }

    [Fact]
    public void NewBotsFreeHandWithAFullRaiseShareAlwaysRaises()
    {
        BotsSettings settings = NewTables();
        for (int i = 0; i < 20; i++) // Legend, 5+ cards, aggressive flush: fold 0, see 0, raise 100
        {
            BotsSettings.NewBotsResponse answer = settings.getNewBotsResponse(BotsSettings.BotGameHandType.FreeHand, BotsSettings.BotType.AGRESSIVE,
                BotsSettings.HighCardGroupValue.Low, Result.Flush, BotsSettings.BotCardsToCheckNumber._more, BotsSettings.BotTypeDifficulty.Legend);
            Assert.Equal(BotsSettings.NewBotsResponse.ResponseType.RAISE, answer.responseType);
            // Over twenty draws, the answer must always be RAISE, with a raise size of either _80
            // or _100.
            Assert.Contains(answer.betResponseRaisePercentage, new[] { LocalBotsAIHelper.BetResponseRaisePercentage._80, LocalBotsAIHelper.BetResponseRaisePercentage._100 });
        }
    }

    [Theory]
    [InlineData(30, 50, 20)]
    [InlineData(0, 30, 70)]
    [InlineData(70, 0, 30)]
    [InlineData(30, 70, 0)]
    public void NewBotsFreeHandFoldsRaisesAndSeesInTheTablesShares(int fold, int raise, int see)
    {
        new Session();
        BotsSettings settings = new GameObject("BotsSettings").AddComponent<BotsSettings>();
        // The entry is built in memory and set straight into newTopBotsSettings. No Host.Frame
        // runs here, unlike in NewTables.
        BotsSettings.NewTopBotsSettings entry = new BotsSettings.NewTopBotsSettings { BotTypeDifficulty = BotsSettings.BotTypeDifficulty.Cowboy, cardsResultType = Result.Pair };
        entry.newBotsTypesValuesCards.botCardsToCheckNumber = BotsSettings.BotCardsToCheckNumber._2;
        entry.newBotsTypesValuesCards.BotsSettingsBetDataDetail.FoldPercentage = fold;
        entry.newBotsTypesValuesCards.BotsSettingsBetDataDetail.RaisePercentage = raise;
        entry.newBotsTypesValuesCards.BotsSettingsBetDataDetail.SeePercentage = see;
        settings.newTopBotsSettings = new List<BotsSettings.NewTopBotsSettings> { entry };
        // The bot type and group passed are the entry's own values, whatever their defaults are,
        // so only difficulty, result and card count have to match.
        var answers = Enumerable.Range(0, 2000).Select(_ => settings.getNewBotsResponse(BotsSettings.BotGameHandType.FreeHand, entry.botType, entry.groupValue,
            Result.Pair, BotsSettings.BotCardsToCheckNumber._2, BotsSettings.BotTypeDifficulty.Cowboy).responseType).ToList();
        // The count divided by 20 turns 2000 draws into a whole percent. For example, 612 folds
        // gives 30, inside 26..34 for a 30 share. SEE is not counted and takes what is left.
        Assert.InRange(answers.Count(a => a == BotsSettings.NewBotsResponse.ResponseType.FOLD) / 20, fold - 4, fold + 4);
        Assert.InRange(answers.Count(a => a == BotsSettings.NewBotsResponse.ResponseType.RAISE) / 20, raise - 4, raise + 4);
    }

    // ---- BBCommonStaticFunctions ---------------------------------------------------------------

    [Theory]
    [InlineData("true", true)]
    [InlineData("False", false)]
    [InlineData(" TRUE\r\n", true)]
    public void BoolParserReadsTheTablesFlags(string text, bool expected)
    {
        // Letter case does not matter, and spaces and CRLF around the word are ignored, as table
        // lines end in CRLF.
        Assert.Equal(expected, BoolParser.GetValue(text));
    }

    [Fact]
    public void BoolParserRefusesAnythingElse()
    {
        Assert.Throws<FormatException>(() => BoolParser.GetValue("maybe"));
    }

    [Theory]
    [InlineData("playerIdx=2#buttonPressed=ButtonSitOut", "buttonPressed", "ButtonSitOut")]
    [InlineData("playerIdxOnTable=4#playerIdx=2", "playerIdx", "2")]      // exact key, not a prefix
    [InlineData("playerIdx=2#playerTotalChipsValue=1500", "playerWantCard", "")]
    public void EventPayloadLookupFindsTheValueOfTheExactKey(string payload, string key, string expected)
    {
        // Pairs are "key=value" joined by '#'. The key must match whole, so playerIdx does not hit
        // playerIdxOnTable, and a missing key gives an empty string.
        Assert.Equal(expected, getEventDetailValueById(payload, key));
    }

    [Fact]
    public void SavedListsReadBackAsSavedReplacingOrAppendingInThePersistentFolder()
    {
        new Session();
        // A plain save replaces the stored list, so "124_gold" alone remains. Passing true appends
        // to it.
        saveStringList(new List<string> { "123_gold", "123_silver" }, "ckjp");
        saveStringList(new List<string> { "124_gold" }, "ckjp");
        Assert.Equal(new[] { "124_gold" }, getStringList("ckjp", true));
        saveStringList(new List<string> { "124_silver" }, "ckjp", true);
        Assert.Equal(new[] { "124_gold", "124_silver" }, getStringList("ckjp", true));
        // The list is stored as a file named by its key, inside Application.persistentDataPath.
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "ckjp")));
    }

    [Fact]
    public void SavedFilesExistUntilDeleted()
    {
        new Session();
        Assert.False(fileExists("unlock_321"));
        saveFile("unlock_321", "1");
        Assert.True(fileExists("unlock_321"));
        fileDelete("unlock_321");
        Assert.False(fileExists("unlock_321"));
    }

    [Fact]
    public void DailyChallengeCanBePlayedOnceADayEvenAfterARestart()
    {
        Session s = new Session();
        Assert.True(canPlayDailyChallenge());
        setStartedDailyChallenge();
        Assert.False(canPlayDailyChallenge());
        // The data folder is reused from the same Session, so the started mark survives.
        Host.Configure(s.DataFolder, "", 7); // the game restarts on the same data
        Assert.False(canPlayDailyChallenge());
        // Started yesterday (the date the start stores): today it can be played again.
        PlayerPrefs.SetString("DAILY_CHALLENGE_STARTED", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
        Assert.True(canPlayDailyChallenge());
    }

    [Theory]
    [InlineData("Monday", true, 1)]
    [InlineData("Sunday", true, 7)]
    [InlineData("Sunday", false, 1)]
    public void WeekdayValuesCountFromTheFirstDayOfTheWeek(string day, bool fromMonday, int value)
    {
        // Sunday is day 7 when the week starts on Monday, and day 1 when it starts on Sunday.
        Assert.Equal(value, getCurrentDayWeekValue(day, fromMonday));
    }

    [Fact]
    public void EachWeekdayPlaysItsOwnHandType()
    {
        // Enum.GetNames gives the seven DayOfWeek names. Each is turned into a Monday-based value
        // and then into a hand type, and seven distinct types means no two days share one.
        var types = Enum.GetNames(typeof(DayOfWeek)).Select(day => getDailyHandType(getCurrentDayWeekValue(day, true)));
        Assert.Equal(7, types.Distinct().Count());
    }

    [Theory]
    [InlineData(20000f, "$20,000")]
    [InlineData(0f, "$0")]
    [InlineData(1600000f, "$1,600,000")]
    [InlineData(12.5f, "$12.5")] // the 10k opening bet
    public void CashLabelsShowDollarsWithThousandsSeparators(float value, string label)
    {
        // Whole values show no decimals. 12.5 keeps its one decimal place, and groups of three
        // digits are split by commas.
        Assert.Equal(label, BBChipController.getCashValueFromFloatStatic(value));
    }

    [Theory]
    [InlineData("0,1,2,3", "_0_1_2_3")]
    [InlineData("0,2,3,4", "_0_2_3_4")]
    [InlineData("1,2,3,4", "_1_2_3_4")]
    [InlineData("0,1,4", "_0_1_4")]
    [InlineData("1,3,4", "_1_3_4")]
    public void SeatsStillAtTheTableMapToThePossibilityNamingThem(string seats, string expected)
    {
        List<int> idx = seats.Split(',').Select(int.Parse).ToList();
        // Four seats go to the four-seat lookup and three seats to the three-seat one. The
        // expected name is each seat index prefixed by "_", so "0,2,3,4" gives "_0_2_3_4".
        string got = idx.Count == 4 ? getTablePossibilityForFour(idx).ToString() : getTablePossibilityForThree(idx).ToString();
        Assert.Equal(expected, got);
    }

    // ---- EventManager and BotsSpecialActionsController -----------------------------------------

    [Fact]
    public void EventsReachEveryListenerOfTheirNameUntilItStops()
    {
        new Session();
        List<string> heard = new List<string>();
        UnityEngine.Events.UnityAction<string> first = v => heard.Add("first:" + v), second = v => heard.Add("second:" + v);
        EventManager.startListening("RulesTestsEvent", first);
        EventManager.startListening("RulesTestsEvent", second);
        // Both listeners hear the first event in the order they registered. The other name reaches
        // neither, and after each stopListening only the remaining listener is called, giving the
        // three entries expected.
        EventManager.triggerEvent("RulesTestsEvent", "playerIdx=1");
        EventManager.triggerEvent("RulesTestsOtherEvent", "playerIdx=9");
        EventManager.stopListening("RulesTestsEvent", first);
        EventManager.triggerEvent("RulesTestsEvent", "playerIdx=2");
        EventManager.stopListening("RulesTestsEvent", second);
        EventManager.triggerEvent("RulesTestsEvent", "playerIdx=3");
        Assert.Equal(new[] { "first:playerIdx=1", "second:playerIdx=1", "second:playerIdx=2" }, heard);
    }

    [Theory]
    [InlineData("", true)]
    [InlineData("check", false)]              // nothing to pay: no fold
    [InlineData("check raise", true)]         // a bot raised after the check
    [InlineData("check reset", true)]         // a new betting round
    [InlineData("check raise reset check", false)]
    public void BotsMayFoldUnlessTheHumanCheckedAndNoBotRaised(string actions, bool canFold)
    {
        new Session();
        BotsSpecialActionsController bots = new GameObject("_MainGameConroller").AddComponent<BotsSpecialActionsController>();
        // Each word maps to one call: check sets the human's check, raise sets a bot raise, and
        // anything else resets. For "check raise reset check", the reset clears both marks and the
        // last check blocks folding again, so the result is false.
        foreach (string a in actions.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            if (a == "check") bots.setHumanCheck();
            else if (a == "raise") bots.setBotRaise();
            else bots.resetCanFold();
        }
        // With no calls at all, folding is allowed.
        Assert.Equal(canFold, bots.canFold());
    }
}
