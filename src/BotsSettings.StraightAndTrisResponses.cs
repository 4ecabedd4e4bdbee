/*
 * Picks a bot's betting response from two settings tables held as fields of this MonoBehaviour:
 * getStraightResponse reads one and getTrisResponse reads the other. Each method turns the
 * request's 1-based cardsNumber into a 0-based index and takes the table entry at that index. It
 * then picks one of nine setting blocks by bot type (BLUFFER, TIGHT, AGRESSIVE) and group value
 * (Low, Medium, High). The six values of that block go, in a fixed order, to getFinalResponse, and
 * its result is returned. When debugData is set, each method logs the bot type, the lowered index
 * and the group before the lookup.
 */
using UnityEngine;
using System;

using Random = UnityEngine.Random;
public partial class BotsSettings : MonoBehaviour
{
    /// <summary>
    /// Returns the response set up for this hand kind, chosen by card count, bot type and group
    /// value. request.cardsNumber must be at least 1 and no larger than the number of entries in
    /// straightCheckTypeHighCardBasedOncards, because it becomes an index after being lowered by
    /// one. For an array or list, any other value throws at the first table read. If botType or
    /// groupType matches none of the listed cases, no table read happens and the
    /// default-constructed response is returned.
    /// </summary>
    public BetResponseHighCard getStraightResponse(BetRequest request)
    {
        // This starting value is returned unchanged when either switch falls to its default
        // branch. In that case callers get a BetResponseHighCard with whatever its constructor
        // sets, not null.
        BetResponseHighCard response = new BetResponseHighCard();
        // Converts the 1-based card count to the 0-based table index, so a request for 3 cards
        // reads entry 2. The decrement is written into request itself. If BetRequest is a
        // reference type, the caller's object keeps the lowered value, and passing the same object
        // in again would read one entry lower.
        request.cardsNumber--;  //1->0 , 2->1..
        // Logging only: the flag changes nothing about which response is chosen.
        if (debugData)
        {
            // The logged cardsNumber is the already decremented index, not the count the caller
            // passed. A log showing (2) therefore comes from a 3-card request.
            Debug.Log("###################### getStraightResponse ###########################" + "(" + request.botType + ")(" + request.cardsNumber + ")(" + request.groupType + ")" + "=================================" + "getFinalToBetBasedOnCards_HighCard" + "===================================== ");
        }
        // Outer dispatch on bot profile. Each profile has its own inner switch on group value,
        // giving nine combinations that all read the same table entry picked by cardsNumber.
        switch (request.botType)
        {
            case BotType.BLUFFER:
                {
                    // Chooses the Low, Medium or High block inside the BLUFFER settings of the
                    // selected entry.
                    switch (request.groupType)
                    {
                        case HighCardGroupValue.Low:
                            // Worked case: cardsNumber 1 on entry becomes index 0, so a BLUFFER
                            // bot in the Low group reads CheckType_HighCard_BLUFFER_Low from the
                            // first straight entry. The six arguments are positional, so their
                            // order must match getFinalResponse's parameter list. Swapping two of
                            // the same type would still compile but silently change the result.
                            response = getFinalResponse(straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor);

                            break;
                        case HighCardGroupValue.Medium:
                            // Same call shape as the Low case, reading the BLUFFER_Medium block of
                            // the same entry instead.
                            response = getFinalResponse(straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor);

                            break;
                        case HighCardGroupValue.High:
                            // Reads the BLUFFER_High block. As in every case, exactly one
                            // getFinalResponse call is made per request.
                            response = getFinalResponse(straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor);

                            break;
                        // Any other group value leaves response at its default and skips the table
                        // read, so on this path the index is never used.
                        default:
                            break;
                    }
                }
                break;
            // The TIGHT profile has the same structure as BLUFFER but reads the
            // CheckType_HighCard_TIGHT_* blocks.
            case BotType.TIGHT:
                {
                    switch (request.groupType)
                    {
                        case HighCardGroupValue.Low:
                            // Example: a 4-card request from a TIGHT bot in the Low group reads
                            // index 3, then CheckType_HighCard_TIGHT_Low from that entry.
                            response = getFinalResponse(straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor);

                            break;
                        case HighCardGroupValue.Medium:
                            // Medium group of TIGHT. The six field names match the other cases, so
                            // a new field must be added to all nine calls to stay consistent.
                            response = getFinalResponse(straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor);

                            break;
                        case HighCardGroupValue.High:
                            // High group of TIGHT, read from the same entry as the Low and Medium
                            // cases.
                            response = getFinalResponse(straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor);

                            break;
                        // Unmatched group for a TIGHT bot: the default response is kept.
                        default:
                            break;
                    }
                }
                break;
            // The AGRESSIVE profile mirrors the two above, reading the
            // CheckType_HighCard_AGRESSIVE_* blocks.
            case BotType.AGRESSIVE:
                {
                    switch (request.groupType)
                    {
                        case HighCardGroupValue.Low:
                            // Example: a 1-card AGRESSIVE request in the Low group reads index 0,
                            // then CheckType_HighCard_AGRESSIVE_Low.
                            response = getFinalResponse(straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor);

                            break;
                        case HighCardGroupValue.Medium:
                            response = getFinalResponse(straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor);

                            break;
                        case HighCardGroupValue.High:
                            // Last of the nine straight cases. Its block is the AGRESSIVE_High
                            // settings of the entry at the lowered index.
                            response = getFinalResponse(straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor, straightCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor);
                            break;
                        default:
                            break;
                    }
                }
                break;
            // Bot types other than the three listed skip the table and return the default
            // response.
            default:
                break;
        }
        // This is either the single getFinalResponse result chosen above or the default object
        // created at the start.
        return response;
    }
    /// <summary>
    /// Same lookup as getStraightResponse, but every case reads trisCheckTypeHighCardBasedOncards,
    /// so the two tables can hold different settings while sharing getFinalResponse. cardsNumber
    /// must be at least 1 and no larger than this table's own entry count. Unmatched bot or group
    /// values return the default response without reading the table.
    /// </summary>
    public BetResponseHighCard getTrisResponse(BetRequest request)
    {
        // Returned as is when no case below matches.
        BetResponseHighCard response = new BetResponseHighCard();
        // The same 1-based to 0-based conversion, also written into request. If BetRequest is a
        // reference type, passing one object through both methods lowers it twice, and the second
        // lookup reads one entry lower than intended.
        request.cardsNumber--;  //1->0 , 2->1..
        // Logging only; the chosen response is the same either way.
        if (debugData)
        {
            // As in the straight method, the printed count is the index after the decrement.
            Debug.Log("###################### getTrisResponse ###########################" + "(" + request.botType + ")(" + request.cardsNumber + ")(" + request.groupType + ")" + "=================================" + "getFinalToBetBasedOnCards_HighCard" + "===================================== ");
        }

        // Same two-level dispatch: bot profile first, then group value, nine combinations in all.
        switch (request.botType)
        {
            case BotType.BLUFFER:
                {
                    // Chooses the Low, Medium or High block inside the BLUFFER settings of the
                    // tris entry.
                    switch (request.groupType)
                    {
                        case HighCardGroupValue.Low:
                            // Worked case: a 2-card BLUFFER request in the Low group reads index 1
                            // of the tris table, then its CheckType_HighCard_BLUFFER_Low block.
                            // The argument order matches the straight method's calls.
                            response = getFinalResponse(trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor);

                            break;
                        case HighCardGroupValue.Medium:
                            // Reads the BLUFFER_Medium block of the same tris entry.
                            response = getFinalResponse(trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor);

                            break;
                        case HighCardGroupValue.High:
                            // Reads the BLUFFER_High block. Only this one call decides the
                            // response.
                            response = getFinalResponse(trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor);

                            break;
                        default:
                            break;
                    }
                }
                break;
            // The TIGHT profile reads the CheckType_HighCard_TIGHT_* blocks of the tris entry.
            case BotType.TIGHT:
                {
                    switch (request.groupType)
                    {
                        case HighCardGroupValue.Low:
                            // Example: a 5-card TIGHT request in the Low group reads index 4, so
                            // the tris table needs at least five entries.
                            response = getFinalResponse(trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor);

                            break;
                        case HighCardGroupValue.Medium:
                            // Reads the TIGHT_Medium block, in the same positional argument order
                            // as every other case.
                            response = getFinalResponse(trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor);

                            break;
                        case HighCardGroupValue.High:
                            // Reads the TIGHT_High block of the tris entry.
                            response = getFinalResponse(trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor);

                            break;
                        default:
                            break;
                    }
                }
                break;
            // The AGRESSIVE profile reads the CheckType_HighCard_AGRESSIVE_* blocks of the tris
            // entry.
            case BotType.AGRESSIVE:
                {
                    switch (request.groupType)
                    {
                        case HighCardGroupValue.Low:
                            // Example: a 3-card AGRESSIVE request in the Low group reads index 2,
                            // then CheckType_HighCard_AGRESSIVE_Low.
                            response = getFinalResponse(trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor);

                            break;
                        case HighCardGroupValue.Medium:
                            // Reads the AGRESSIVE_Medium block of the same entry.
                            response = getFinalResponse(trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor);

                            break;
                        case HighCardGroupValue.High:
                            // Last of the nine tris cases, reading the AGRESSIVE_High block.
                            response = getFinalResponse(trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor, trisCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor);
                            break;
                        default:
                            break;
                    }
                }
                break;
            // An unlisted bot type keeps the default response and never reads the tris table.
            default:
                break;
        }
        // Returns the getFinalResponse result, or the untouched default when no case matched.
        return response;
    }
}
