/*
 * Turns a bot's bet request into a response from tuned tables, and loads those tables when the
 * component starts. getHighCardResponse picks one of nine style-and-group entries for the
 * request's card count and passes that entry's six settings to getFinalResponse. Start, which
 * Unity calls once before the first frame, takes one of two paths. With useNewBotsSettings it
 * fills newTopBotsSettings from text assets through loadNewBotsData and insertNewBotsData.
 * Otherwise it runs the older per-hand loaders.
 */
using UnityEngine;

public partial class BotsSettings : MonoBehaviour
{
    /// <summary>
    /// Looks up high-card betting settings by card count, bot style and group value, and returns
    /// what getFinalResponse builds from them. Only the three styles and three groups named in the
    /// switches are handled. Any other combination returns the freshly constructed
    /// BetResponseHighCard unchanged.
    /// </summary>
    public BetResponseHighCard getHighCardResponse(BetRequest request)
    {
        // Default result, returned as is when no case below matches.
        BetResponseHighCard finalToBetHighCard = new BetResponseHighCard();
        // Turns the card count into a zero-based index into highCardCheckTypeHighCardBasedOncards,
        // so a request for 3 cards reads entry 2. cardsNumber must be at least 1 and no greater
        // than the table length, or the index falls outside the table. The change is written to
        // request.cardsNumber itself.
        request.cardsNumber--;
        // The log string is built only when debugData is on, and the card count it shows is the
        // value after the decrement.
        if(debugData)
            Debug.Log("###################### getHighCardResponse ###########################" +
            "(" + request.botType + ")" +
            "(" + request.cardsNumber + ")" +
            "(" + request.groupType + ")" +
            "=================================getFinalToBetBasedOnCards_HighCard===================================== ");

        // The outer switch picks the style and the inner switch picks the group. The nine cases
        // differ only in which CheckType_HighCard entry of the indexed row they read.
        switch (request.botType)
        {
            case BotType.BLUFFER:
                switch (request.groupType)
                {
                    case HighCardGroupValue.Low:
                        // Passes six settings of the entry in a fixed order: predefined-choice
                        // flag, fixed-raise flag, fold percentage, response, raise factor and
                        // raise-see factor. getFinalResponse takes them by position, so every case
                        // must keep this same order.
                        finalToBetHighCard = getFinalResponse(highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isPredefinedChoice,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.isFixedRaisePercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.foldPercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.response,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseFactor,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Low.raiseSeePercentageFactor);
                        break;
                    case HighCardGroupValue.Medium:
                        finalToBetHighCard = getFinalResponse(highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isPredefinedChoice,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.isFixedRaisePercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.foldPercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.response,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseFactor,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_Medium.raiseSeePercentageFactor);
                        break;
                    case HighCardGroupValue.High:
                        finalToBetHighCard = getFinalResponse(highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isPredefinedChoice,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.isFixedRaisePercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.foldPercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.response,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseFactor,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_BLUFFER_High.raiseSeePercentageFactor);
                        break;
                }
                break;

            // TIGHT follows the same pattern as BLUFFER, reading its own Low, Medium and High
            // entries from the same row.
            case BotType.TIGHT:
                switch (request.groupType)
                {
                    case HighCardGroupValue.Low:
                        finalToBetHighCard = getFinalResponse(highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isPredefinedChoice,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.isFixedRaisePercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.foldPercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.response,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseFactor,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Low.raiseSeePercentageFactor);
                        break;
                    case HighCardGroupValue.Medium:
                        finalToBetHighCard = getFinalResponse(highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isPredefinedChoice,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.isFixedRaisePercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.foldPercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.response,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseFactor,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_Medium.raiseSeePercentageFactor);
                        break;
                    case HighCardGroupValue.High:
                        finalToBetHighCard = getFinalResponse(highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isPredefinedChoice,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.isFixedRaisePercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.foldPercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.response,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseFactor,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_TIGHT_High.raiseSeePercentageFactor);
                        break;
                }
                break;

            // AGRESSIVE reads its own three entries. A group value other than Low, Medium or High
            // falls through the inner switch and leaves the default response.
            case BotType.AGRESSIVE:
                switch (request.groupType)
                {
                    case HighCardGroupValue.Low:
                        finalToBetHighCard = getFinalResponse(highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isPredefinedChoice,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.isFixedRaisePercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.foldPercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.response,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseFactor,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Low.raiseSeePercentageFactor);
                        break;
                    case HighCardGroupValue.Medium:
                        finalToBetHighCard = getFinalResponse(highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isPredefinedChoice,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.isFixedRaisePercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.foldPercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.response,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseFactor,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_Medium.raiseSeePercentageFactor);
                        break;
                    case HighCardGroupValue.High:
                        finalToBetHighCard = getFinalResponse(highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isPredefinedChoice,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.isFixedRaisePercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.foldPercentage,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.response,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseFactor,
                                                                 highCardCheckTypeHighCardBasedOncards[request.cardsNumber].highCardCheckTypeHighCard.CheckType_HighCard_AGRESSIVE_High.raiseSeePercentageFactor);
                        break;
                }
                break;

        }





        // This is either the getFinalResponse result for the matched style and group, or the
        // default built at the top.
        return finalToBetHighCard;
    }

    /// <summary>
    /// Runs once when Unity starts this component. The two paths exclude each other. With
    /// useNewBotsSettings on, only the file-based list newTopBotsSettings is filled and none of the
    /// per-hand loaders below run. Any table those loaders fill stays empty on that path.
    /// </summary>
    private void Start()
    {
        if (useNewBotsSettings)
        {
            loadNewBotsData();
            return;
        }


        // Older path: each loader handles one hand kind, in a fixed sequence from high card up to
        // royal flush. It ends with the five-hole and four-hole MenOverboard loaders.
        loadHighCardsData();
        loadPairData();
        loadTwoPairData();
        loadStraightData();
        loadFlushData();
        loadFullHouseData();
        loadPokerData();
        loadStraightFlusData();
        loadRoyalFlusData();
        loadMenOverboardDataFiveHole();
        loadMenOverboardDataFourHole();

    }

    /// <summary>
    /// Builds one NewTopBotsSettings entry for a single combination of hand result, style,
    /// difficulty, group value and card count, then appends it to newTopBotsSettings. The three
    /// numbers are looked up in the already loaded file text by style, group and result only.
    /// Difficulty and card count are not passed to getLinesValue, because each file already belongs
    /// to one difficulty and one card count.
    /// </summary>
    void insertNewBotsData(CardsCheckingController.CardsResultType cardsResultType, BotType botType,
                                BotTypeDifficulty botTypeDifficulty, HighCardGroupValue groupValue, BotCardsToCheckNumber botCardsToCheckNumber, string currentFileData)
    {
        NewTopBotsSettings newData = null;
        string[] tempArray = null;

        // A fresh object is made on each call, so every list entry is separate from the others.
        newData = new NewTopBotsSettings();
        newData.botType = botType;
        newData.BotTypeDifficulty = botTypeDifficulty;
        newData.groupValue = groupValue;
        newData.newBotsTypesValuesCards.botCardsToCheckNumber = botCardsToCheckNumber;
        // These key fields are what a later lookup has to match. All five are set before the
        // values are read, so they are filled in even when parsing below throws, though the entry
        // is then never added.
        newData.cardsResultType = cardsResultType;

        // getLinesValue must return at least three fields, in fold, raise, see order. Fewer makes
        // the indexing below throw. int.Parse throws FormatException on text that is not a whole
        // number, such as "45.5".
        tempArray = getLinesValue(currentFileData, botType, groupValue, cardsResultType);
        // Example: fields "20", "50" and "30" give FoldPercentage 20, RaisePercentage 50 and
        // SeePercentage 30.
        newData.newBotsTypesValuesCards.BotsSettingsBetDataDetail.FoldPercentage = int.Parse(tempArray[0]);
        newData.newBotsTypesValuesCards.BotsSettingsBetDataDetail.RaisePercentage = int.Parse(tempArray[1]);
        newData.newBotsTypesValuesCards.BotsSettingsBetDataDetail.SeePercentage = int.Parse(tempArray[2]);


        //list
        newTopBotsSettings.Add(newData);
    }

    /// <summary>
    /// Fills newTopBotsSettings from the BotsFileData files, one file per difficulty and card
    /// count. Every file gives an entry for each bot style, group value and hand result, so
    /// getNewBotsResponse finds one for any combination. A file that is missing from Resources
    /// throws here.
    /// </summary>
    void loadNewBotsData()
    {
        // Rows are the four difficulties and columns the card counts 1, 2, 3, 4 and more. Each
        // cell holds a resource path taken from botsFileData. A path's position in the grid
        // decides which difficulty and card count its values are stored under.
        string[,] files = new string[,]
        {
            { botsFileData.fileForCards_1_GreenHorn, botsFileData.fileForCards_2_GreenHorn, botsFileData.fileForCards_3_GreenHorn, botsFileData.fileForCards_4_GreenHorn, botsFileData.fileForCards_More_GreenHorn },
            { botsFileData.fileForCards_1_CowBoy, botsFileData.fileForCards_2_CowBoy, botsFileData.fileForCards_3_CowBoy, botsFileData.fileForCards_4_CowBoy, botsFileData.fileForCards_More_CowBoy },
            { botsFileData.fileForCards_1_OutLaw, botsFileData.fileForCards_2_OutLaw, botsFileData.fileForCards_3_OutLaw, botsFileData.fileForCards_4_OutLaw, botsFileData.fileForCards_More_OutLaw },
            { botsFileData.fileForCards_1_Legend, botsFileData.fileForCards_2_Legend, botsFileData.fileForCards_3_Legend, botsFileData.fileForCards_4_Legend, botsFileData.fileForCards_More_Legend }
        };
        // The ten hand results the files name (getLinesValue has a key only for these).
        CardsCheckingController.CardsResultType[] results = new CardsCheckingController.CardsResultType[]
        {
            CardsCheckingController.CardsResultType.HighCard,
            CardsCheckingController.CardsResultType.Pair,
            CardsCheckingController.CardsResultType.TwoPair,
            CardsCheckingController.CardsResultType.ThreeOfAKind,
            CardsCheckingController.CardsResultType.Straight,
            CardsCheckingController.CardsResultType.Flush,
            CardsCheckingController.CardsResultType.FullHouse,
            CardsCheckingController.CardsResultType.FourOfKind,
            CardsCheckingController.CardsResultType.StraightFlush,
            CardsCheckingController.CardsResultType.RoyalFlush
        };

        // Rows follow BotTypeDifficulty and columns BotCardsToCheckNumber, in enum order.
        for (int difficulty = 0; difficulty < 4; difficulty++)
        {
            // Every one of the 20 files is read for each BotType, each HighCardGroupValue and all
            // ten results. With three members in each enum, for example, that is 20 × 3 × 3 × 10 =
            // 1800 inserts.
            for (int cards = 0; cards < 5; cards++)
            {
                // Each file is loaded and its text is read only once. That same string is then
                // passed to every insert for this difficulty and card count.
                string currentFileData = ((TextAsset)Resources.Load(files[difficulty, cards], typeof(TextAsset))).text;
                // Enum.GetValues yields every declared member, so a member added to BotType or
                // HighCardGroupValue is also looked up in every file.
                foreach (BotType botType in System.Enum.GetValues(typeof(BotType)))
                {
                    foreach (HighCardGroupValue groupValue in System.Enum.GetValues(typeof(HighCardGroupValue)))
                    {
                        // Only the ten results in the array are loaded. A CardsResultType member
                        // not listed there gets no entry in newTopBotsSettings.
                        foreach (CardsCheckingController.CardsResultType result in results)
                        {
                            // Each call appends one entry. Nothing checks for an entry that
                            // already has the same keys, so running this loader a second time
                            // would append a second full set.
                            insertNewBotsData(result, botType, (BotTypeDifficulty)difficulty, groupValue, (BotCardsToCheckNumber)cards, currentFileData);
                        }
                    }
                }
            }
        }
    }
}
