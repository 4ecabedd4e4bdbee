/*
 * Turns a bot's betting request into a response for a straight flush hand or a poker hand by
 * looking up tuned settings, not by computing odds. Both public methods take the same path. They
 * shift the one-based card count in the request to a zero-based index and optionally log the
 * request. They then pick one settings block by bot personality (BLUFFER, TIGHT, AGRESSIVE) and by
 * group (Low, Medium, High), pass that block's six values to getFinalResponse, and return its
 * result. The methods differ only in the per-card-count collection they read:
 * straightFlushCheckTypeHighCardBasedOncards or pokerCheckTypeHighCardBasedOncards. The incoming
 * cardsNumber must be at least 1 and at most the number of entries in that collection.
 */
using UnityEngine;

public partial class BotsSettings : MonoBehaviour
{
	//All for Straight Flush
	public BetResponseHighCard getStraightFlushResponse(BetRequest request)
	{
		// Starts as a default-constructed response. It is returned untouched when botType or
		// groupType matches none of the cases below, because neither switch has a default branch.
		BetResponseHighCard returnValue = new BetResponseHighCard ();

		//Reducing counter, becoz it is starting with 0 not with 1 ie; Optional 1 to actual 0, Optional 2 to actual 1
		request.cardsNumber = request.cardsNumber - 1;
		// Logging runs after the shift, so the printed number is the zero-based index: a request
		// that arrived with cardsNumber 3 logs 2. The shift is stored in request.cardsNumber
		// itself, so every lookup below uses the shifted value. An incoming 0 becomes -1 and would
		// index before the first entry.
		if(debugData)
		{
			Debug.Log("###################### getStraighFlushResponse ###########################(" + request.botType + ")(" + request.cardsNumber + ")(" + request.groupType + ")" + "=================================getFinalToBetBasedOnCards_HighCard===================================== ");
		}

		// The outer switch picks the personality, and the inner switch on groupType picks which
		// sub-block of highCardCheckTypeHighCard to read. Worked case: TIGHT with groupType Medium
		// and an incoming cardsNumber of 2 reads
		// straightFlushCheckTypeHighCardBasedOncards[1].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.
		switch (request.botType)
		{
		case BotType.BLUFFER:
			// A groupType other than Low, Medium or High matches none of these cases and leaves
			// the BLUFFER branch with returnValue still at its default.
			switch(request.groupType)
			{
			case HighCardGroupValue.Low:
				// The six fields are passed by position, so their order must match
				// getFinalResponse's parameter list: predefined-choice flag, fixed-raise flag,
				// fold percentage, response, raise factor, raise-see percentage factor. Swapping
				// two arguments of the same type would still compile and would feed the wrong
				// setting into the result.
				returnValue = getFinalResponse (
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor
				);
				returnValue.raiseFactor = returnValue.raiseFactor;
				break;
			// Same lookup as the Low case, but it reads the BLUFFER_Medium sub-block of the same
			// card-count entry.
			case HighCardGroupValue.Medium:
				returnValue = getFinalResponse (
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor
				);
				returnValue.raiseFactor = returnValue.raiseFactor;
				break;
			// High group for BLUFFER. All nine cases differ only in the named sub-block they read,
			// so a new setting that should reach the response must be added to every case and to
			// getFinalResponse's parameters.
			case HighCardGroupValue.High:
				returnValue = getFinalResponse (
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor
				);
				returnValue.raiseFactor = returnValue.raiseFactor;
				break;
			}
			// Ends the BLUFFER branch. C# does not allow control to run from the end of one switch
			// section into the next, so the TIGHT case needs this break.
			break;
		// TIGHT reads the CheckType_HighCard_TIGHT_ sub-blocks and passes the fields in the same
		// order as the BLUFFER cases.
		case BotType.TIGHT:
			switch(request.groupType)
			{
			case HighCardGroupValue.Low:
				returnValue = getFinalResponse (
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor
				);
				returnValue.raiseFactor = returnValue.raiseFactor;
				break;
			case HighCardGroupValue.Medium:
				returnValue = getFinalResponse (
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor
				);
				returnValue.raiseFactor = returnValue.raiseFactor;
				break;
			case HighCardGroupValue.High:
				returnValue = getFinalResponse (
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor
				);
				returnValue.raiseFactor = returnValue.raiseFactor;
				break;
			}
			break;
		// AGRESSIVE reads the CheckType_HighCard_AGRESSIVE_ sub-blocks. No default case follows,
		// so any other botType skips every lookup and returns the default response.
		case BotType.AGRESSIVE:
			switch(request.groupType)
			{
			case HighCardGroupValue.Low:
				returnValue = getFinalResponse (
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor
				);
				returnValue.raiseFactor = returnValue.raiseFactor;
				break;
			case HighCardGroupValue.Medium:
				returnValue = getFinalResponse (
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor
				);
				returnValue.raiseFactor = returnValue.raiseFactor;
				break;
			case HighCardGroupValue.High:
				returnValue = getFinalResponse (
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor,
					straightFlushCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor
				);
				returnValue.raiseFactor = returnValue.raiseFactor;
				break;
			}
			break;
		}

		// Returns whatever getFinalResponse built for the matched case as is, or the default
		// response when no case matched.
		return returnValue;
	}

	/// <summary>
	/// Poker counterpart of getStraightFlushResponse. It has the same control flow and argument
	/// order, but every lookup goes to pokerCheckTypeHighCardBasedOncards. It also takes a
	/// one-based cardsNumber and shifts it in the request before indexing.
	/// </summary>
	public BetResponseHighCard getPokerResponse(BetRequest request)
	{
		// Default response, returned when botType or groupType falls outside the handled enum
		// values.
		BetResponseHighCard returnValue = new BetResponseHighCard ();

		//Reducing counter, becoz it is starting with 0 not with 1 ie; Optional 1 to actual 0, Optional 2 to actual 1
		request.cardsNumber = request.cardsNumber - 1;

		// Logs the shifted, zero-based card index (for example 0 for a request that came in as 1),
		// together with the personality and group.
		if(debugData)
		{
			Debug.Log("###################### getPokerResponse ###########################(" + request.botType + ")(" + request.cardsNumber + ")(" + request.groupType + ")" + "=================================getFinalToBetBasedOnCards_HighCard===================================== ");
		}
		// Example: AGRESSIVE, High and an incoming cardsNumber of 1 read
		// pokerCheckTypeHighCardBasedOncards[0].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.
		switch (request.botType)
		{
		case BotType.BLUFFER:
			switch(request.groupType)
			{
			case HighCardGroupValue.Low:
				// Poker entries are read through the same highCardCheckTypeHighCard layout as the
				// straight flush entries. Each entry must therefore hold all nine
				// personality-and-group sub-blocks that these cases reach.
				returnValue = getFinalResponse (
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor
				);
				break;
			case HighCardGroupValue.Medium:
				// Medium group for BLUFFER. It reads the same six fields in the same order from
				// the BLUFFER_Medium sub-block.
				returnValue = getFinalResponse (
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor
				);
				break;
			case HighCardGroupValue.High:
				// High group for BLUFFER, taken from the same card-count entry as the Low and
				// Medium cases.
				returnValue = getFinalResponse (
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor
				);
				break;
			}
			break;
		// TIGHT branch for poker. It matches the straight flush TIGHT branch field for field,
		// except that it reads the poker collection.
		case BotType.TIGHT:
			switch(request.groupType)
			{
			case HighCardGroupValue.Low:
				returnValue = getFinalResponse (
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor
				);
				break;
			case HighCardGroupValue.Medium:
				// TIGHT with Medium group. Only the sub-block name differs from the neighbouring
				// cases.
				returnValue = getFinalResponse (
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor
				);
				break;
			case HighCardGroupValue.High:
				// TIGHT with High group. If groupType is none of the three values, the branch
				// leaves returnValue at its default.
				returnValue = getFinalResponse (
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor
				);
				break;
			}
			break;
		// AGRESSIVE branch. As in the straight flush method, no default case follows, so an
		// unhandled botType skips every lookup.
		case BotType.AGRESSIVE:
			switch(request.groupType)
			{
			case HighCardGroupValue.Low:
				// The argument order matches getFinalResponse's parameters as in every other case.
				// A value put in the wrong position would reach the response under the wrong
				// meaning.
				returnValue = getFinalResponse (
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor
				);
				break;
			case HighCardGroupValue.Medium:
				returnValue = getFinalResponse (
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor
				);
				break;
			case HighCardGroupValue.High:
				returnValue = getFinalResponse (
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor,
					pokerCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor
				);
				break;
			}
			break;
		}

		// Returns the matched case's response, or the default response from the top of the method
		// when nothing matched.
		return returnValue; 
	}
}
