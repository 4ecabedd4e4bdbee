/*
 * Declares the enums and data classes nested in the partial BotsSettings MonoBehaviour that
 * describe how a bot is set up: hand type, play style, difficulty, high-card group and how many
 * cards it checks. The classes marked Serializable can be edited in the Unity inspector.
 * SettingsDetail holds one response rule, HighCardCheckTypeHighCard arranges nine of them as a
 * grid of bot type by group value, and HighCardCheckTypeHighCardBasedOncards ties one such grid to
 * a card count. BetResponseHighCard and BetRequest lack the attribute, so Unity does not serialize
 * them.
 */
using UnityEngine;



public partial class BotsSettings : MonoBehaviour {

	public enum BotGameHandType
	{
		DailyChallenge = 0,
		FreeHand=1
	}
	public enum BotType{
		BLUFFER,
		TIGHT,
		AGRESSIVE
	}

	public enum BotTypeDifficulty{
		Greenhorn,	
		Cowboy,
		Outlaw,
		Legend
	}
	

	public enum HighCardGroupValue{
		Low,
		Medium,
		High
		
	}

	
	/// <summary>
	/// The names start with an underscore because C# identifiers cannot begin with a digit; _more
	/// stands for every count above four.
	/// </summary>
	public enum BotCardsToCheckNumber{
		_1,_2,_3,_4,_more
	}


	[System.Serializable]
	public class NewTopBotsSettings{
		
		public BotGameHandType botGameHandType;
		public BotTypeDifficulty BotTypeDifficulty;
		public BotType botType;

		public HighCardGroupValue groupValue;
		/// <summary>
		/// The field initializer means an instance built in code starts with a non-null value
		/// rather than waiting for the inspector.
		/// </summary>
		public NewBotsTypesValues newBotsTypesValuesCards=new NewBotsTypesValues();

		public CardsCheckingController.CardsResultType cardsResultType;

	}

	[System.Serializable]
	public class MenOverboardData{

		public CardsCheckingController.CardsResultType PointsOnHand;
		public CardsCheckingController.CardsResultType PointsOnHandAndTable;
		public BotType botType;
		public int toDiscard;
	}


	public class BetResponseHighCard{
		public LocalBotsAIHelper.BetResponseValues response;
		public LocalBotsAIHelper.BetResponseRaisePercentage raiseFactor;
	}



	public class BetRequest
	{
		public HighCardGroupValue groupType = HighCardGroupValue.Low; 
		public BotType botType;
		public int cardsNumber=0; 
		private CardsCheckingController.CardsResultType resulType;

	}

	[System.Serializable]
	public class SettingsDetail
	{
		public CardsCheckingController.CardsResultType cardsResultType;
		public int cardsToCheckNumber;
		/// <summary>
		/// Defaults to 0, while raiseSeePercentageFactor below defaults to 50, so a new entry in
		/// the inspector starts from those numbers.
		/// </summary>
		public int foldPercentage = 0; 

		//Settings
		public LocalBotsAIHelper.PLAYINGSTYLE botStyle;
		//Fixed Settings
		public bool isPredefinedChoice = true;

		//Variable Settings
		public bool isFixedRaisePercentage = true;
		public LocalBotsAIHelper.BetResponseRaisePercentage raiseFactor;
		public LocalBotsAIHelper.BetResponseValues response;
		public int raiseSeePercentageFactor = 50;

		//Settings
		public HighCardGroupValue highCardGroupValue;

	}




	[System.Serializable]
	public class HighCardCheckTypeHighCard
	{
		
		/// <summary>
		/// Field names follow CheckType_HighCard_{BotType}_{HighCardGroupValue}, one field for each
		/// of the 3 × 3 combinations.
		/// </summary>
		public SettingsDetail CheckType_HighCard_BLUFFER_Low;
		public SettingsDetail CheckType_HighCard_BLUFFER_Medium;
		public SettingsDetail CheckType_HighCard_BLUFFER_High;

		public SettingsDetail CheckType_HighCard_TIGHT_Low;
		public SettingsDetail CheckType_HighCard_TIGHT_Medium;
		public SettingsDetail CheckType_HighCard_TIGHT_High;

		public SettingsDetail CheckType_HighCard_AGRESSIVE_Low;
		public SettingsDetail CheckType_HighCard_AGRESSIVE_Medium;
		public SettingsDetail CheckType_HighCard_AGRESSIVE_High;


	}



	[System.Serializable]
	public class HighCardCheckTypeHighCardBasedOncards{


		/// <summary>
		/// Defaults to 1, so a new grid in the inspector applies to a single card until it is
		/// changed.
		/// </summary>
		public int cardsToCheckNumber = 1;
		public HighCardCheckTypeHighCard highCardCheckTypeHighCard;


	}



}
