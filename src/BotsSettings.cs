/*
 * Chooses how a bot answers a bet when it holds a royal flush: bet, raise with a raise percentage,
 * or fold. getRoyalFlushResponse turns the request's card count into an index into
 * royalFlushCheckTypeHighCardBasedOncards. It picks the settings block matching the bot type and
 * high-card group, and hands that block's six values to getFinalResponse. getFinalResponse either
 * follows the block's predefined response, with a fold roll and, in daily challenges, a per-phase
 * raise cap read from the current under-gun player's counters, or rolls a free bet-or-raise
 * choice. The three small helpers each draw one integer from UnityEngine.Random.Range(0, 100),
 * which yields 0 to 99, so every percentage test here is a "roll <= value" check over 100
 * outcomes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class BotsSettings : MonoBehaviour
{
    public bool useNewBotsSettings;

    public static int dailyChallengeFilesCode;

    /// <summary>
    /// When true, a predefined fixed-percentage raise in getFinalResponse is checked against the
    /// current under-gun player's raise counter for the current hand phase, and may be turned into
    /// a plain bet.
    /// </summary>
    public bool isDailyChallenge;
    /// <summary>
    /// Read only on the daily-challenge raise path of getFinalResponse. Its tennesseHandHelper
    /// supplies the phase and under-gun index, and its playerDataController supplies the raise
    /// counters, so it must be assigned before that path runs.
    /// </summary>
    public GameControllerInHandsScene gameController;

    /// <summary>
    /// Turns on the Debug.Log traces in getFoldResponse, getFinalResponse and
    /// getRoyalFlushResponse; it changes no decision.
    /// </summary>
    public bool debugData;

    public BotsFileData botsFileData;

    public List<NewTopBotsSettings> newTopBotsSettings;

    public List<MenOverboardData> menOverboardDataFiveHole;
    public List<MenOverboardData> menOverboardDataFourHole;

    public TextAsset menOverboardDataFiveHoleAsset;
    public TextAsset menOverboardDataFourHoleAsset;

    public TextAsset highCardsAsset;
    public TextAsset pairAsset;
    public TextAsset twoPairAsset;
    public TextAsset trisAsset;
    public TextAsset straightAsset;
    public TextAsset flushAsset;
    public TextAsset fullHouseAsset;
    public TextAsset pokerAsset;
    public TextAsset straightFlushAsset;
    public TextAsset royalFlushAsset;

    /// <summary>
    /// One list per hand rank, indexed by card count minus one. getRoyalFlushResponse reads the
    /// royal flush list, so that list needs an entry for every card count a request can carry.
    /// </summary>
    public List<HighCardCheckTypeHighCardBasedOncards> highCardCheckTypeHighCardBasedOncards;
    public List<HighCardCheckTypeHighCardBasedOncards> pairCheckTypeHighCardBasedOncards;
    public List<HighCardCheckTypeHighCardBasedOncards> twoPairCheckTypeHighCardBasedOncards;
    public List<HighCardCheckTypeHighCardBasedOncards> trisCheckTypeHighCardBasedOncards;
    public List<HighCardCheckTypeHighCardBasedOncards> straightCheckTypeHighCardBasedOncards;
    public List<HighCardCheckTypeHighCardBasedOncards> flushCheckTypeHighCardBasedOncards;
    public List<HighCardCheckTypeHighCardBasedOncards> fullHouseCheckTypeHighCardBasedOncards;
    public List<HighCardCheckTypeHighCardBasedOncards> pokerCheckTypeHighCardBasedOncards;
    public List<HighCardCheckTypeHighCardBasedOncards> straightFlushCheckTypeHighCardBasedOncards;
    public List<HighCardCheckTypeHighCardBasedOncards> royalFlushCheckTypeHighCardBasedOncards;

    /// <summary>
    /// Returns Raise when a roll of 0..99 is at or below raise_bet_factor, else Bet, so the raise
    /// chance is (raise_bet_factor + 1) in 100. A factor of 30 raises on 31 of 100 rolls, 0 still
    /// raises on a roll of 0, and 99 or more always raises. Fold is never returned.
    /// </summary>
    LocalBotsAIHelper.BetResponseValues getRandomChoice(int raise_bet_factor)
    {
        LocalBotsAIHelper.BetResponseValues response = LocalBotsAIHelper.BetResponseValues.Bet;

        if (UnityEngine.Random.Range(0, 100) <= raise_bet_factor)
        {
            response = LocalBotsAIHelper.BetResponseValues.Raise;
        }

        return response;
    }

    /// <summary>
    /// Picks one of four raise sizes from a single roll: 0..25 gives _20 (26 of 100 rolls), 26..50
    /// gives _40 and 51..75 gives _80 (25 each), and 76..99 gives _100 (24). A roll of 60, for
    /// example, fails "&gt; 75", passes "&gt; 50" and returns _80.
    /// </summary>
    LocalBotsAIHelper.BetResponseRaisePercentage getRaiseFactor()
    {
        // _20 is the fall-through result for rolls 0 to 25, which match none of the tests below.
        LocalBotsAIHelper.BetResponseRaisePercentage response = LocalBotsAIHelper.BetResponseRaisePercentage._20;

        int _rand = UnityEngine.Random.Range(0, 100);


        // The tests run from the highest threshold down, so each range is bounded by the test
        // before it; reordering them would make the first test that matches swallow the ranges
        // above it.
        if (_rand > 75)
        {
            response = LocalBotsAIHelper.BetResponseRaisePercentage._100;
        }
        else if (_rand > 50)
        {
            response = LocalBotsAIHelper.BetResponseRaisePercentage._80;
        }
        else if (_rand > 25)
        {
            response = LocalBotsAIHelper.BetResponseRaisePercentage._40;
        }

        return response;
    }

    /// <summary>
    /// Returns true, meaning fold, when a roll of 0..99 is at or below foldPercent, so the chance
    /// is (foldPercent + 1) in 100: 40 folds on 41 rolls, and 99 or more always folds.
    /// getFinalResponse never calls it with 0, which it handles as a certain fold.
    /// </summary>
    bool getFoldResponse(int foldPercent)
    {
        bool response = false;
        int _rand = UnityEngine.Random.Range(0, 100);

        // The roll is logged before the comparison so a traced fold can be matched to its number.
        if (debugData)
        {
            Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>###################### getFoldResponse ########################### _rand : " + _rand);
        }

        if (_rand <= foldPercent)
        {
            response = true;
        }

        return response;
    }

    /// <summary>
    /// Turns one settings block into a BetResponseHighCard. With PREDEFINED_CHOICE set,
    /// responseOrigin is followed: Bet stays Bet, Raise keeps or caps the raise, and Fold goes
    /// through the fold rules. Without it, raise_see_percentage_factor becomes a raise chance for
    /// getRandomChoice. The same parameter therefore means a raise-count limit on the
    /// daily-challenge predefined path and a percentage on the random path. raiseFactor is used
    /// only when FIXED_RAISE_PERCENTAGE is true.
    /// </summary>
    BetResponseHighCard getFinalResponse(bool PREDEFINED_CHOICE, bool FIXED_RAISE_PERCENTAGE, int FOLD_PERCENTAGE, LocalBotsAIHelper.BetResponseValues responseOrigin, LocalBotsAIHelper.BetResponseRaisePercentage raiseFactor, int raise_see_percentage_factor)
    {
        // Any responseOrigin other than Bet, Raise or Fold, and any hand phase outside the five
        // handled below, leave this object as constructed.
        BetResponseHighCard response = new BetResponseHighCard();

        if (debugData)
        {
            Debug.Log("###################### getFinalResponse ########################### " +
                          "PREDEFINED_CHOICE : " + PREDEFINED_CHOICE +
                      "\n FIXED_RAISE_PERCENTAGE : " + FIXED_RAISE_PERCENTAGE +
                      "\n FOLD_PERCENTAGE : " + FOLD_PERCENTAGE +
                      "\n responseOrigin : " + responseOrigin +
                      "\n raiseFactor : " + raiseFactor +
                      "\n raise_see_percentage_factor : " + raise_see_percentage_factor);
        }

        // The daily-challenge raise cap lives only inside this predefined branch; the random
        // branch below never consults isDailyChallenge.
        if (PREDEFINED_CHOICE)
        {
            switch (responseOrigin)
            {
                // A predefined Bet is returned as is; FOLD_PERCENTAGE and the raise settings play
                // no part.
                case LocalBotsAIHelper.BetResponseValues.Bet:
                    response.response = LocalBotsAIHelper.BetResponseValues.Bet;
                    break;

                case LocalBotsAIHelper.BetResponseValues.Raise:
                    // Fixed means the block's raiseFactor is used as given; the else branch draws
                    // a size from getRaiseFactor instead.
                    if (FIXED_RAISE_PERCENTAGE)
                    {
                        // In a daily challenge the raise is allowed only while the under-gun
                        // player's raise counter for the current phase is not above
                        // raise_see_percentage_factor.
                        if (isDailyChallenge)
                        {
                            // Each phase case has the same shape and differs only in which
                            // generalRaiseCounter field it reads. A phase without its own case
                            // here falls through with the response left unset.
                            switch (gameController.tennesseHandHelper.gameHandPhases)
                            {
                                case TennesseHandHelper.GameHandPhases.HOLE:
                                    // Worked case: with raise_see_percentage_factor 2, a counter
                                    // of 2 still raises, while 3 downgrades to Bet and the raise
                                    // size is dropped. The counter is read through
                                    // currentUnderGun, which must be a valid index into
                                    // allPlayersPlayerDataList.
                                    if (gameController.playerDataController.allPlayersPlayerDataList[gameController.tennesseHandHelper.currentUnderGun].generalRaiseCounter_Hole > raise_see_percentage_factor)
                                    {
                                        response.response = LocalBotsAIHelper.BetResponseValues.Bet;
                                    }
                                    else
                                    {
                                        response.response = LocalBotsAIHelper.BetResponseValues.Raise;
                                        response.raiseFactor = raiseFactor;
                                    }
                                    break;

                                case TennesseHandHelper.GameHandPhases.LAUNCH:
                                    if (gameController.playerDataController.allPlayersPlayerDataList[gameController.tennesseHandHelper.currentUnderGun].generalRaiseCounter_Launch > raise_see_percentage_factor)
                                    {
                                        response.response = LocalBotsAIHelper.BetResponseValues.Bet;
                                    }
                                    else
                                    {
                                        response.response = LocalBotsAIHelper.BetResponseValues.Raise;
                                        response.raiseFactor = raiseFactor;
                                    }
                                    break;

                                case TennesseHandHelper.GameHandPhases.BOAT:
                                    if (gameController.playerDataController.allPlayersPlayerDataList[gameController.tennesseHandHelper.currentUnderGun].generalRaiseCounter_Boat > raise_see_percentage_factor)
                                    {
                                        response.response = LocalBotsAIHelper.BetResponseValues.Bet;
                                    }
                                    else
                                    {
                                        response.response = LocalBotsAIHelper.BetResponseValues.Raise;
                                        response.raiseFactor = raiseFactor;
                                    }
                                    break;

                                case TennesseHandHelper.GameHandPhases.TURN:
                                    if (gameController.playerDataController.allPlayersPlayerDataList[gameController.tennesseHandHelper.currentUnderGun].generalRaiseCounter_Turn > raise_see_percentage_factor)
                                    {
                                        response.response = LocalBotsAIHelper.BetResponseValues.Bet;
                                    }
                                    else
                                    {
                                        response.response = LocalBotsAIHelper.BetResponseValues.Raise;
                                        response.raiseFactor = raiseFactor;
                                    }
                                    break;

                                // RIVER is the last phase handled; the counter test works as in
                                // the HOLE case.
                                case TennesseHandHelper.GameHandPhases.RIVER:
                                    if (gameController.playerDataController.allPlayersPlayerDataList[gameController.tennesseHandHelper.currentUnderGun].generalRaiseCounter_River > raise_see_percentage_factor)
                                    {
                                        response.response = LocalBotsAIHelper.BetResponseValues.Bet;
                                    }
                                    else
                                    {
                                        response.response = LocalBotsAIHelper.BetResponseValues.Raise;
                                        response.raiseFactor = raiseFactor;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // Outside daily challenges a fixed-percentage predefined raise is
                            // never capped.
                            response.response = LocalBotsAIHelper.BetResponseValues.Raise;
                            response.raiseFactor = raiseFactor;
                        }
                    }
                    else
                    {
                        // A random size is drawn even in a daily challenge, because the phase cap
                        // applies only to fixed-percentage raises.
                        response.raiseFactor = getRaiseFactor();
                        response.response = LocalBotsAIHelper.BetResponseValues.Raise;
                    }
                    break;

                case LocalBotsAIHelper.BetResponseValues.Fold:
                    // Zero is treated as a certain fold and skips the roll. Passed to
                    // getFoldResponse, zero would instead fold only on a roll of 0.
                    if (FOLD_PERCENTAGE == 0)
                    {
                        response.response = LocalBotsAIHelper.BetResponseValues.Fold;
                    }
                    else
                    {
                        // A failed fold roll does not pass: the bot bets instead.
                        if (getFoldResponse(FOLD_PERCENTAGE))
                        {
                            response.response = LocalBotsAIHelper.BetResponseValues.Fold;
                        }
                        else
                        {
                            response.response = LocalBotsAIHelper.BetResponseValues.Bet;
                        }
                    }
                    break;
            }
        }
        else
        {
            // On this path the result is only ever Bet or Raise, because getRandomChoice returns
            // nothing else; FOLD_PERCENTAGE and responseOrigin are not read here.
            response.response = getRandomChoice(raise_see_percentage_factor);

            // A Bet result carries no raise size; only a Raise gets its raiseFactor filled, fixed
            // or random.
            if (response.response == LocalBotsAIHelper.BetResponseValues.Raise)
            {
                // Same size rule as on the predefined path, but with no daily-challenge cap.
                if (FIXED_RAISE_PERCENTAGE)
                {
                    response.response = LocalBotsAIHelper.BetResponseValues.Raise;
                    response.raiseFactor = raiseFactor;
                }
                else
                {
                    response.raiseFactor = getRaiseFactor();
                    response.response = LocalBotsAIHelper.BetResponseValues.Raise;
                }
            }
        }

        return response;
    }


    /// <summary>
    /// Entry point for a royal flush hand. It picks the settings block for request.botType
    /// (BLUFFER, TIGHT or AGRESSIVE) and request.groupType (Low, Medium or High) from the royal
    /// flush entry at the adjusted card count, and returns getFinalResponse's result for it. Any
    /// other bot type or group returns a fresh BetResponseHighCard with nothing set by this method.
    /// </summary>
    public BetResponseHighCard getRoyalFlushResponse(BetRequest request)
    {
        BetResponseHighCard response = new BetResponseHighCard();
        // Converts the card count to a zero-based index, so a request with cardsNumber 3 reads
        // entry 2. A count of 0 becomes -1, and the List indexer throws
        // ArgumentOutOfRangeException for it, as for any index at or beyond the list's Count.
        request.cardsNumber--;

        if (debugData)
        {
            // Logged after the decrement, so the card number shown is the index actually used, one
            // below the count passed in.
            Debug.Log("###################### getRoyalFlushResponse ###########################(" + request.botType + ")(" + request.cardsNumber + ")(" + request.groupType + ")=================================getFinalToBetBasedOnCards_HighCard===================================== ");
        }

        // Nine branches, three bot types by three groups, each read the same list entry. They
        // differ only in which CheckType_HighCard_<type>_<group> block supplies the six arguments,
        // so a change to the argument mapping has to be made in all nine.
        switch (request.botType)
        {
            case BotType.BLUFFER:
                switch (request.groupType)
                {
                    case BotsSettings.HighCardGroupValue.Low:
                        {
                            // The six named arguments map field by field: isPredefinedChoice,
                            // isFixedRaisePercentage, foldPercentage, response, raiseFactor and
                            // raiseSeePercentageFactor.
                            response = getFinalResponse(PREDEFINED_CHOICE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice,
                                                    FIXED_RAISE_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage,
                                                    FOLD_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage,
                                                    responseOrigin: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response,
                                                    raiseFactor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor,
                                                    raise_see_percentage_factor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor);
                        }
                        break;

                    case BotsSettings.HighCardGroupValue.Medium:
                        {
                            response = getFinalResponse(PREDEFINED_CHOICE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice,
                                                    FIXED_RAISE_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage,
                                                    FOLD_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage,
                                                    responseOrigin: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response,
                                                    raiseFactor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor,
                                                    raise_see_percentage_factor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor);
                        }
                        break;

                    case BotsSettings.HighCardGroupValue.High:
                        {
                            response = getFinalResponse(PREDEFINED_CHOICE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice,
                                                    FIXED_RAISE_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage,
                                                    FOLD_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage,
                                                    responseOrigin: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response,
                                                    raiseFactor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor,
                                                    raise_see_percentage_factor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor);
                        }
                        break;

                }
                break;

            // TIGHT branches read the CheckType_HighCard_TIGHT_* blocks with the same mapping as
            // the BLUFFER ones above.
            case BotType.TIGHT:
                switch (request.groupType)
                {
                    case HighCardGroupValue.Low:
                        {
                            response = getFinalResponse(PREDEFINED_CHOICE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice,
                                                        FIXED_RAISE_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage,
                                                        FOLD_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage,
                                                        responseOrigin: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response,
                                                        raiseFactor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor,
                                                        raise_see_percentage_factor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor);
                        }
                        break;
                    case HighCardGroupValue.Medium:
                        {
                            response = getFinalResponse(PREDEFINED_CHOICE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice,
                                                        FIXED_RAISE_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage,
                                                        FOLD_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage,
                                                        responseOrigin: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response,
                                                        raiseFactor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor,
                                                        raise_see_percentage_factor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor);
                        }
                        break;
                    case HighCardGroupValue.High:
                        {
                            response = getFinalResponse(PREDEFINED_CHOICE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice,
                                                        FIXED_RAISE_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage,
                                                        FOLD_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage,
                                                        responseOrigin: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response,
                                                        raiseFactor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor,
                                                        raise_see_percentage_factor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor);
                        }
                        break;
                }
                break;

            // AGRESSIVE branches read the CheckType_HighCard_AGRESSIVE_* blocks with the same
            // mapping.
            case BotType.AGRESSIVE:
                switch (request.groupType)
                {
                    case HighCardGroupValue.Low:
                        {
                            response = getFinalResponse(PREDEFINED_CHOICE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice,
                                                            FIXED_RAISE_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage,
                                                            FOLD_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage,
                                                            responseOrigin: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response,
                                                            raiseFactor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor,
                                                            raise_see_percentage_factor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor);
                        }
                        break;
                    case HighCardGroupValue.Medium:
                        {
                            response = getFinalResponse(PREDEFINED_CHOICE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice,
                                                            FIXED_RAISE_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage,
                                                            FOLD_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage,
                                                            responseOrigin: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response,
                                                            raiseFactor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor,
                                                            raise_see_percentage_factor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor);
                        }
                        break;
                    case HighCardGroupValue.High:
                        {
                            response = getFinalResponse(PREDEFINED_CHOICE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice,
                                                            FIXED_RAISE_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage,
                                                            FOLD_PERCENTAGE: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage,
                                                            responseOrigin: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response,
                                                            raiseFactor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor,
                                                            raise_see_percentage_factor: royalFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor);
                        }
                        break;
                }
                break;
        }

        // Returns either the object built by getFinalResponse or, for an unmatched bot type or
        // group, the one created at the start.
        return response;

    }
}
