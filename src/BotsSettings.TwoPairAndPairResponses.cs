/*
 * Picks a bot's betting answer for a two-pair or a pair hand by looking up one settings entry and
 * passing its six values to getFinalResponse. Both methods follow the same flow. First they lower
 * request.cardsNumber by one and use it as a zero-based index into their own table:
 * twoPairCheckTypeHighCardBasedOncards or pairCheckTypeHighCardBasedOncards. If debugData is set
 * they log the request, then they choose the field by bot type (BLUFFER, TIGHT, AGRESSIVE) and
 * group (Low, Medium, High). Both tables have the same nested shape, so the nine branches in each
 * method differ only in which table and which named field they read.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class BotsSettings : MonoBehaviour {

	#region Two Pair 
	/// <summary>
	/// Returns the two-pair answer for one request. The caller must pass a cardsNumber of at least
	/// 1 and no larger than the table's length, because the value is lowered by one before
	/// indexing. For example, cardsNumber 3 reads entry 2, while cardsNumber 0 gives index -1 and
	/// the table lookup fails.
	/// </summary>
	public BetResponseHighCard getTwoPairResponse(BetRequest request)
	{
		// Starts as a freshly constructed response, so the method still returns an object when no
		// branch below assigns one. Any matching branch replaces it.
		BetResponseHighCard betResponse = new BetResponseHighCard();

		// Turns the card count into a zero-based index. The result is written back into the
		// request instead of a local, so the log below prints the lowered number. When BetRequest
		// is a class, the caller's object also keeps the lowered value, and passing that same
		// object in again would lower it a second time.
		request.cardsNumber = request.cardsNumber - 1;

		// Logging depends on debugData, so no line is written for a decision unless that flag is
		// set.
		if (debugData) {
				
			// Prints the bot type, the already lowered index and the group, each in brackets, in
			// that order.
			Debug.Log ("###################### getTwoPairResponse ###########################(" +request.botType + ")(" + request.cardsNumber + ")(" + request.groupType + ")=================================getFinalToBetBasedOnCards_HighCard===================================== ");
		}

		// Dispatch has two levels: bot type first, then group value. Each of the nine combinations
		// reads its own field on highCardCheckTypeHighCard; for example, TIGHT with Medium reads
		// CheckType_HighCard_TIGHT_Medium. A bot type outside the three cases skips every branch
		// and returns the default response.
		switch (request.botType) 
		{
		// Low, Medium and High are tested in turn. A group value other than these three leaves
		// betResponse at its default.
		case BotType.BLUFFER:
			if (request.groupType == HighCardGroupValue.Low) {
				// The six arguments are passed by position in this order: isPredefinedChoice,
				// isFixedRaisePercentage, foldPercentage, response, raiseFactor,
				// raiseSeePercentageFactor. Each argument indexes the table again, and all six
				// come from the same entry because cardsNumber is not changed between them.
				betResponse = (getFinalResponse (twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor,twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor));
			} else if (request.groupType == HighCardGroupValue.Medium) {
				betResponse = (getFinalResponse (twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor,twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor));
			} else if (request.groupType == HighCardGroupValue.High) {
				betResponse = (getFinalResponse (twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor,twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor));
			}
			// Without this break the BLUFFER case would not compile, since C# forbids falling
			// through into the TIGHT case.
			break;
		// Uses the same Low, Medium and High selection as the BLUFFER case, but reads the TIGHT
		// fields of the same table entry.
		case BotType.TIGHT:
			if (request.groupType == HighCardGroupValue.Low) {
				// Same argument order as the other branches. Only the field name changes, here
				// CheckType_HighCard_TIGHT_Low.
				betResponse = (getFinalResponse (twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor,twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor));
			} else if (request.groupType == HighCardGroupValue.Medium) {
				betResponse = (getFinalResponse (twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor,twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor));
			} else if (request.groupType == HighCardGroupValue.High) {
				betResponse = (getFinalResponse (twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor,twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor));
			}
			break;
		// Uses the same selection again, reading the AGRESSIVE fields of the entry.
		case BotType.AGRESSIVE:
			if (request.groupType == HighCardGroupValue.Low) {
				betResponse = (getFinalResponse (twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor,twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor));
			} else if (request.groupType == HighCardGroupValue.Medium) {
				betResponse = (getFinalResponse (twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor,twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor));
			} else if (request.groupType == HighCardGroupValue.High) {
				// Last branch of the two-pair switch. A cardsNumber of 6, for example, reads
				// twoPairCheckTypeHighCardBasedOncards[5] and its AGRESSIVE High field.
				betResponse = (getFinalResponse (twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response, twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor,twoPairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor));
			}	
			break;
		}

		// Holds either the value getFinalResponse returned for the one matching branch, or the
		// default response created at the start.
		return betResponse;
	}
	#endregion
	#region Pair
	/// <summary>
	/// Returns the pair answer. It has the same flow and preconditions as getTwoPairResponse but
	/// reads pairCheckTypeHighCardBasedOncards instead. For example, a request with cardsNumber 5,
	/// TIGHT and High reads
	/// pairCheckTypeHighCardBasedOncards[4].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.
	/// </summary>
	public BetResponseHighCard getPairResponse(BetRequest request)
	{
		// Default result, returned unchanged when neither the bot type nor the group matches a
		// branch.
		BetResponseHighCard betResponse = new BetResponseHighCard();

		// Same in-place decrement as in the two-pair path. The valid index range of 0 to the table
		// length minus 1 needs cardsNumber from 1 up to the table length. A request object already
		// lowered by getTwoPairResponse would be lowered again here.
		request.cardsNumber = request.cardsNumber - 1;

		// The log shows the lowered index, so a request that arrived with cardsNumber 2 prints 1.
		if (debugData) {

			Debug.Log ("###################### getPairResponse ###########################(" +request.botType + ")(" + request.cardsNumber + ")(" + request.groupType + ")=================================getFinalToBetBasedOnCards_HighCard===================================== ");
		}

		// These nine branches mirror the two-pair switch. Each method spells out its own field
		// paths, so a change to the shared entry layout has to be made in both.
		switch (request.botType) 
		{
		// For a bluffing bot, picks the Low, Medium or High field of the pair entry.
		case BotType.BLUFFER:
			if (request.groupType == HighCardGroupValue.Low) {
				// Arguments follow the same fixed order as in the two-pair method, read from
				// CheckType_HighCard_BLUFFER_Low of the indexed pair entry.
				betResponse = (getFinalResponse (pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor,pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor));
			} else if (request.groupType == HighCardGroupValue.Medium) {
				betResponse = (getFinalResponse (pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor,pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor));
			} else if (request.groupType == HighCardGroupValue.High) {
				betResponse = (getFinalResponse (pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor,pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor));
			}
			break;
		// For a tight bot, the same three-way group choice on the TIGHT fields.
		case BotType.TIGHT:
			if (request.groupType == HighCardGroupValue.Low) {
				betResponse = (getFinalResponse (pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor,pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor));
			} else if (request.groupType == HighCardGroupValue.Medium) {
				betResponse = (getFinalResponse (pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor,pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor));
			} else if (request.groupType == HighCardGroupValue.High) {
				betResponse = (getFinalResponse (pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor,pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor));
			}
			break;
		// For an aggressive bot, the same three-way group choice on the AGRESSIVE fields.
		case BotType.AGRESSIVE:
			if (request.groupType == HighCardGroupValue.Low) {
				betResponse = (getFinalResponse (pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor,pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor));
			} else if (request.groupType == HighCardGroupValue.Medium) {
				betResponse = (getFinalResponse (pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor,pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor));
			} else if (request.groupType == HighCardGroupValue.High) {
				// Last pair branch. With cardsNumber 1 it reads entry 0, the smallest valid index.
				betResponse = (getFinalResponse (pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response, pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor,pairCheckTypeHighCardBasedOncards [request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor));
			}	
			break;
		}

		// The caller receives either one getFinalResponse result or the default object, never
		// null, because betResponse is assigned a new instance before the switch and only a
		// getFinalResponse call can replace it.
		return betResponse;
	}
	#endregion
}
