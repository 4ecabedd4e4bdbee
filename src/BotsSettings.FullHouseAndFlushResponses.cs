/*
 * Turns a bet request for a full-house or flush hand into a BetResponseHighCard by reading tuned
 * settings for the bot's style and hand group. Both methods take the same path. First they turn
 * request.cardsNumber into a zero-based index and log the request when debugData is set. Then they
 * pick one of nine setting entries by bot type and group, and pass that entry's six fields to
 * getFinalResponse, whose result is returned. The full-house method reads
 * fullHouseCheckTypeHighCardBasedOncards and the flush method reads
 * flushCheckTypeHighCardBasedOncards; nothing else differs between them.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class BotsSettings : MonoBehaviour {

    /// <summary>
    /// Gets the full house response.
    /// </summary>
    /// <returns>The full house response.</returns>
    /// <param name="request">Request.</param>
    public BetResponseHighCard getFullHouseResponse(BetRequest request){

		// This default object is returned unchanged when botType or groupType matches none of the
		// cases below. Every matched case replaces it with the result of getFinalResponse.
		BetResponseHighCard betResponse = new BetResponseHighCard ();
		// Turns the card count into a zero-based index into
		// fullHouseCheckTypeHighCardBasedOncards, so a request with cardsNumber 3 reads entry 2.
		// The field is changed on request itself, so the log and every lookup below see the
		// reduced value. The count must be at least 1 for the index to be non-negative, since 0
		// becomes -1.
		request.cardsNumber--;
		// Logging runs only when debugData is set. It prints the already reduced index, not the
		// count the caller passed, next to the bot type and group.
		if (debugData)
			Debug.Log ("###################### getFullHouseResponse ###########################(" + request.botType + ")(" + request.cardsNumber
				+ ")(" + request.groupType + ")=================================getFinalToBetBasedOnCards_HighCard===================================== ");
		// The outer switch picks the bot style and the inner switch picks the hand group, giving
		// nine cells. Each cell reads the same six fields from a differently named member of
		// highCardCheckTypeHighCard at the same index. A style or group with no case here assigns
		// nothing.
		switch (request.botType) {
		case BotType.BLUFFER:
			switch (request.groupType) {
			// Worked path: a BLUFFER request with group Low and cardsNumber 2 reads index 1 and
			// takes its settings from CheckType_HighCard_BLUFFER_Low in that entry.
			case HighCardGroupValue.Low:
				// getFinalResponse takes these six values by position: isPredefinedChoice,
				// isFixedRaisePercentage, foldPercentage, response, raiseFactor, then
				// raiseSeePercentageFactor. Swapping two lines of matching type would pass the
				// wrong setting with no compile error, so keep this order in all eighteen calls.
				betResponse = getFinalResponse (fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor);
				// Each inner break ends only the group switch; control then reaches the outer
				// break for the style.
				break;
			// Medium reads the BLUFFER_Medium member of the same indexed entry, so only the member
			// name changes from the Low case.
			case HighCardGroupValue.Medium:
				betResponse = getFinalResponse (fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor);
				break;
			// High reads the BLUFFER_High member; a group value outside Low, Medium and High
			// matches no case and keeps the default response.
			case HighCardGroupValue.High:
				betResponse = getFinalResponse (fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor);
				break;
			}
			// This ends the BLUFFER style. C# does not allow one switch section to fall into the
			// next, so each style needs its own break.
			break;
		// TIGHT uses the same index and argument order as BLUFFER; only the member names carry
		// TIGHT.
		case BotType.TIGHT:
			switch (request.groupType) {
			case HighCardGroupValue.Low:
				// For example, a TIGHT request with group Low and cardsNumber 1 reads index 0 and
				// uses CheckType_HighCard_TIGHT_Low.
				betResponse = getFinalResponse (fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor);
				break;
			case HighCardGroupValue.Medium:
				betResponse = getFinalResponse (fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor);
				break;
			// High for TIGHT reads CheckType_HighCard_TIGHT_High from the entry chosen by the
			// reduced card count.
			case HighCardGroupValue.High:
				betResponse = getFinalResponse (fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor);
				break;
			}
			break;
		// AGRESSIVE is the last style handled here; any other BotType value skips every case and
		// leaves the default response in place.
		case BotType.AGRESSIVE:
			switch (request.groupType) {
			case HighCardGroupValue.Low:
				betResponse = getFinalResponse (fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor);
				break;
			case HighCardGroupValue.Medium:
				betResponse = getFinalResponse (fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor);
				break;
			// High for AGRESSIVE reads CheckType_HighCard_AGRESSIVE_High; like the other cells, it
			// passes all six fields straight through without changing them.
			case HighCardGroupValue.High:
				betResponse = getFinalResponse (fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor,
					fullHouseCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor);
				break;
			}
			break;
		}
		// Returns the lookup result, or the newly built default when the style or group went
		// unmatched.
		return betResponse;
    }


  /// <summary>
  /// Gets the flush response.
  /// </summary>
  /// <returns>The flush response.</returns>
  /// <param name="request">Request.</param>
  public BetResponseHighCard getFlushResponse(BetRequest request){

		// As in the full-house path, this default object is returned unless a style and group pair
		// below matches.
		BetResponseHighCard betResponse = new BetResponseHighCard ();
		// Reduces the card count to a zero-based index into flushCheckTypeHighCardBasedOncards, so
		// cardsNumber 5 reads entry 4. request.cardsNumber keeps the reduced value for the rest of
		// the method, and a count of 0 gives -1.
		request.cardsNumber--;
		// Logs only under debugData. The printed number is the reduced index, and the log text
		// matches the full-house log except for the method name at its start.
		if (debugData)
			Debug.Log ("###################### getFlushResponse ###########################(" + request.botType + ")(" + request.cardsNumber
				+ ")(" + request.groupType + ")=================================getFinalToBetBasedOnCards_HighCard===================================== ");


		// This is the same nine-cell dispatch as getFullHouseResponse, with the flush settings
		// table in place of the full-house one. A change to one method's cases usually needs the
		// same change in the other, or the two hand types will drift apart.
		switch (request.botType) {
		case BotType.BLUFFER:
			switch (request.groupType) {
			// Worked path: a BLUFFER request with group Low and cardsNumber 4 reads index 3 of the
			// flush table and takes CheckType_HighCard_BLUFFER_Low from it.
			case HighCardGroupValue.Low:
				// The six arguments follow the same positional order as in the full-house calls. A
				// mismatch between this file's calls and getFinalResponse's parameters would only
				// be caught by the compiler if the types differ.
				betResponse = getFinalResponse (flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor);
				break;
			case HighCardGroupValue.Medium:
				betResponse = getFinalResponse (flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor);
				break;
			// Bluffer High reads CheckType_HighCard_BLUFFER_High from the flush entry at the
			// reduced index.
			case HighCardGroupValue.High:
				betResponse = getFinalResponse (flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor);
				break;
			}
			break;
		// TIGHT settings for flush come from the TIGHT-named members of the same flush entry.
		case BotType.TIGHT:
			switch (request.groupType) {
			case HighCardGroupValue.Low:
				betResponse = getFinalResponse (flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor);
				break;
			case HighCardGroupValue.Medium:
				betResponse = getFinalResponse (flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor);
				break;
			// High for a TIGHT bot reads CheckType_HighCard_TIGHT_High from the flush table.
			case HighCardGroupValue.High:
				betResponse = getFinalResponse (flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor);
				break;
			}
			break;
		// AGRESSIVE is the last style handled; any other BotType value returns the default
		// response.
		case BotType.AGRESSIVE:
			switch (request.groupType) {
			case HighCardGroupValue.Low:
				betResponse = getFinalResponse (flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor);
				break;
			case HighCardGroupValue.Medium:
				betResponse = getFinalResponse (flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor);
				break;
			// High for an AGRESSIVE bot reads CheckType_HighCard_AGRESSIVE_High from the flush
			// table.
			case HighCardGroupValue.High:
				betResponse = getFinalResponse (flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor,
					flushCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor);
				break;
			}
			break;
		}
	// Returns getFinalResponse's result for the matched cell, or the default built at the start
	// when no cell matched.
	return betResponse;
	}


}
