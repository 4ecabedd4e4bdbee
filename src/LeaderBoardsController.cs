/*
 * Keeps the player's leaderboard statistics in PlayerPrefs, posts them to a remote leaderboard
 * script as HTML form fields, and pulls ranking lists back into a scrollable Unity UI. Static
 * getters and setters read and update PlayerPrefs keys such as total winnings, bounty count,
 * experience points and hand counters. Coroutines then read those same keys and post them. Each
 * post carries the player name, login type, stored unique identifier, country code and avatar
 * code, and a "table" field that picks the board. Several save routines, when the device is
 * offline, store a pending marker in PlayerPrefs instead of posting; Start replays the pending
 * won-percentage string. Button clicks go through gotButtonClick to popolateLeaderboard, which
 * clears old rows and starts ie_popolateLeaderboard; that coroutine parses the '@'-separated
 * response lines into row prefabs, and FindPlayerItem then scrolls the list toward the local
 * player's row.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using GallaDex.CardsUtility; 
using GallaDex.CoinsSystem;

/// <summary>
/// MonoBehaviour whose public fields are wired in the inspector; most of its stat logic is static,
/// so other code can update PlayerPrefs without holding an instance, while UI and network
/// coroutines need the component to run StartCoroutine.
/// </summary>
public class LeaderBoardsController : MonoBehaviour {

	/// <summary>
	/// ScrollRect whose vertical scrollbar FindPlayerItem moves to bring the local player's row
	/// into view.
	/// </summary>
	public ScrollRect ScrollViewRanking;
	/// <summary>
	/// Supplies PlayerAvatarList; row builders index it with the avatar number in the fourth '@'
	/// field of each server line, so every number the server returns must be a valid index.
	/// </summary>
	public DataContainerScriptable dataContainerScriptable;
	/// <summary>
	/// Endpoint for every save coroutine and for getBankRollValue; the "table" form field selects
	/// which board the row is written to.
	/// </summary>
	const string LeaderBoardURL = "https://leaderboard.example/scripts/leaderboard_update.php";
	/// <summary>
	/// Endpoint for reading ranking lists; ie_popolateLeaderboard and getRankingByDay send an
	/// "action" name and a limit of 100 rows.
	/// </summary>
	public const string LeaderBoardURLGetStats = "https://leaderboard.example/scripts/getLeaderboardData.php";
	/// <summary>
	/// Parent of the instantiated ranking rows; its descendants that carry a LayoutElement are
	/// destroyed before each new list is built.
	/// </summary>
	public Transform leaderBoardContenRoot;
	/// <summary>
	/// Panel that holds the ranking list; gotButtonClick and popolateLeaderboard always switch it
	/// and PanelManLeaderboard in opposite states.
	/// </summary>
	public GameObject PanelViewleaderBoard;
	/// <summary>
	/// Panel with the board-selection buttons; its child "TextMessageOnMainleaderboard" shows the
	/// offline message when a board cannot be loaded.
	/// </summary>
	public GameObject PanelManLeaderboard;
    /// <summary>
    /// Header image whose sprite gotButtonClick swaps per board; rankTitleList is indexed 0 to 9
    /// there, so it needs at least ten entries.
    /// </summary>
    public Image ImageTitleOnRank;
    public Sprite[] rankTitleList;

    /// <summary>
    /// When true, Start fills the Text fields below from local PlayerPrefs stats before doing
    /// anything else.
    /// </summary>
    public bool setTextValuesAtStart;
	public bool isleaderBoardScene;

	/// <summary>
	/// Display fields filled only by Start when setTextValuesAtStart is set; coin amounts go
	/// through BBChipController formatting, counts through plain ToString, and the won percentage
	/// with two decimals.
	/// </summary>
	public Text TextPlayerRankBestBountyHunter;
	public Text TextPlayerRankBestExperiencesPoints;
	public Text TextPlayerRankBestSkillDailyChallenge;
	public Text TextPlayerRankBestTotalWinning; 
	public Text TextPlayerRankBestTotalWinning_100; 
	public Text TextPlayerRankBestTotalWinning_1000; 
	public Text TextPlayerRankBestWonPercentage; 		
	public Text TextPlayerRankBestBotsOutBonus;


    /// <summary>
    /// Found through the "GameController" tag in Start and left null when no such object exists;
    /// gotButtonClick and gotLeaderBoardMessageExtraAndExperience check for null, while
    /// showRankingIncrease and gotLeaderBoardMessageForWinner use it directly and so need that
    /// object in the scene.
    /// </summary>
    private GameControllerInHandsScene gameController;
    /// <summary>
    /// Selects which statistic a call updates, which server table a save writes to, and which list
    /// ie_popolateLeaderboard asks for.
    /// </summary>
    public enum LeaderBoardMessage
    {
        ExperiencesPoints,
        BountyHunter,
        TotalWinning,
        DailyChallengeWinning,        
        TotalWinning_10K,
        TotalWinning_100K,        
        TotalWinning_1000K,
		TotalWinning_10000K,
		Percentage,
		TotalWinningBountyBonus,
        MedalsRewards,
        WorldRank
    }

    /// <summary>
    /// Winnings tier; it picks both the PlayerPrefs key and the server table for total-winning
    /// stats, and bountyBonus is handled only by the sequence methods.
    /// </summary>
    public enum TotWinningType
    {
        _10_000,
        _100_000,
        _1_000_000_000,
		_10_000_000_000,
		bountyBonus
	}

    /// <summary>
    /// Set back to 1 each time gotLeaderBoardMessageForWinner handles a TotalWinning message.
    /// </summary>
    public int lastTmpRankPosForExtraExperincesPoints = 1;

    /// <summary>
    /// Static amount that gotHandEndsUpdateRankingHub adds to whichever total-winning sequence
    /// tiers it is asked to update; it is shared across every instance.
    /// </summary>
    public static float savedWonPot = 0;
    /// <summary>
    /// Set by saveMedalsRewards to true only on the call that first grants the matching unlock key,
    /// and to false on later calls.
    /// </summary>
    public static bool showUnlockOutOfLow = false;
    public static bool showUnlockLegend = false;


    //------------ this values come from bankroll tota
    public static bool bankroolRequestDone = false;
    /// <summary>
    /// Result of the latest getBankRollValue run: "NOINTERNET", "ERROR", "NODATA" or "DONE".
    /// bankroolRequestDone is set true when the run ends and is never cleared here, so a caller
    /// that polls it for a second request must reset it first.
    /// </summary>
    public static string bankroolRequestResponse = "";
    /// <summary>
    /// Static coroutine, so a MonoBehaviour has to start it. It first asks the player-info script
    /// for the unique identifier, then sends the "GETVALUE" request on the "tot_bankroll" table and
    /// writes the returned amount into the local bankroll through CoinsSystemScriptable.
    /// </summary>
    public static IEnumerator getBankRollValue()
    {
        string newURL = LeaderBoardURL;
        string table = "tot_bankroll";



        Debug.Log("getBankRollValue PLAYER_NAME : " + PlayerPrefs.GetString("PLAYER_NAME") +
            "\n LOGIN_TYPE : " + PlayerPrefs.GetString("LOGIN_TYPE") + "\n PLAYER_MAIL : " + PlayerPrefs.GetString("PLAYER_MAIL") +
            "\n PLAYER_TYPE_ID : " + PlayerPrefs.GetString("PLAYER_TYPE_ID"));
            
        // When offline, both requests are skipped, but control still reaches the done flag at the
        // end so a waiting caller is released.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            bankroolRequestResponse = "NOINTERNET";
            //EXIT.. NO INTERNET CONN...
        }
        else
        {
            // If the info request fails, the PlayerPrefs identifier keeps its previous value, and
            // the bankroll request below still runs with it.
            string uniqueIdentifier = "";

            string infoUrl = ("https://leaderboard.example/scripts/getPlayerInfo.php");
            WWWForm formInfo = new WWWForm();
            formInfo.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
            formInfo.AddField("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
            WWW wwwInfo = new WWW(infoUrl, formInfo);
            yield return wwwInfo;
            if (!string.IsNullOrEmpty(wwwInfo.error))
            {
                Debug.Log("ERROR : " + wwwInfo.error);
            }
            else
            {
                Debug.Log("infoUrl : " + wwwInfo.text);
                // The info response is '#'-separated and its second field is the identifier; for
                // example "x#abc" yields "abc". A response without '#' makes the index throw.
                string[] myArray = wwwInfo.text.Trim().Split('#');
                uniqueIdentifier = myArray[1];
                PlayerPrefs.SetString("UNIQUE_IDENTIFIER", uniqueIdentifier);
            }

            WWWForm form2 = new WWWForm();
            form2.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
            form2.AddField("type", PlayerPrefs.GetString("LOGIN_TYPE"));
            form2.AddField("uniqueId", PlayerPrefs.GetString("UNIQUE_IDENTIFIER"));
            form2.AddField("table", table);

            form2.AddField("freeString", "GETVALUE");

            WWW www = new WWW(newURL, form2);

            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.Log("ERROR : " + www.error);
                bankroolRequestResponse = "ERROR";
            }
            else
            {
                            Debug.Log("********************* getBankRollValue ************************* : " + www.text);
                string gotVal = www.text;
                gotVal = gotVal.Trim();

                Debug.Log("********************* getBankRollValue gotVal ************************* : " + gotVal);
                // "NODATA" means the server has no bankroll row, so the local bankroll is reset to
                // the install amount instead of being read.
                if (gotVal.Contains("NODATA"))
                {
                    CoinsSystemScriptable.static_setPlayerBankroll(CoinsSystemScriptable.static_coinsAtGameInstall);
                    bankroolRequestResponse = "NODATA";
                }
                else
                {
                    // The amount is the fourth '@'-separated field; for example "a@b@c@1500" gives
                    // 1500. float.Parse uses the current culture, so the decimal separator must
                    // match it.
                    float gotValF = float.Parse(gotVal.Split('@')[3]);
                    
                    CoinsSystemScriptable.static_setPlayerBankroll(gotValF);
                    Debug.Log("********************* getBankRollValue gotValF ************************* : " + gotValF);
                    bankroolRequestResponse = "DONE";
                }


                
                
            }
        }
        // Reached on every path that does not throw, including the offline one, so pollers always
        // see completion.
        bankroolRequestDone = true;
    }

    /// <summary>
    /// Shows the RankingIncrease panel of entry index 2 of allPlayersPlayerDataList for seven
    /// seconds. Text containing '%' is shown as is; any other text must parse as a float and is
    /// formatted as cash, e.g. "1500" goes through getCashValueFromFloatStatic(1500).
    /// </summary>
    IEnumerator showRankingIncrease(string message)
    {

        gameController.playerDataController.allPlayersPlayerDataList[2].RankingIncrease.gameObject.SetActive(true);

        if (message.Contains("%"))
        {
            gameController.playerDataController.allPlayersPlayerDataList[2].RankingIncrease.Find("ImagePosition/TextScore").GetComponent<Text>().text = message;
        }
        else
        {
            gameController.playerDataController.allPlayersPlayerDataList[2].RankingIncrease.Find("ImagePosition/TextScore").GetComponent<Text>().text = BBChipController.getCashValueFromFloatStatic(float.Parse(message));
        }
        yield return new WaitForSeconds(7);
        gameController.playerDataController.allPlayersPlayerDataList[2].RankingIncrease.gameObject.SetActive(false);
    }



    /// <summary>
    /// Handles each requested message in array order, waiting for each post to finish before moving
    /// on. valueToAdd is used only by the bounty-bonus case, the sequence tiers all add
    /// savedWonPot, and message types without a case are skipped.
    /// </summary>
    public IEnumerator gotHandEndsUpdateRankingHub(LeaderBoardMessage[] _type, float valueToAdd = -1)
    {




        for (int i = 0; i < _type.Length; i++)
        {


            switch (_type[i])
            {

                // setBestTotalWinningSequence always returns true, so the bonus total is posted
                // every time; it is sent under BountyHunter, which saveTotalWinningSequense maps
                // to the bounty-bonus table.
                case LeaderBoardMessage.TotalWinningBountyBonus:
                    bool retCareerBonus = setBestTotalWinningSequence(valueToAdd, TotWinningType.bountyBonus);
                    Debug.Log("++++++++++++++++++++++++++++++++++++++++ TotalWinningBountyBonus +++++++++++++++++++++++++++++++++++++++++ gotHandEndsUpdateRankingHub bountyBonus : " + valueToAdd);
                    yield return StartCoroutine(saveTotalWinningSequense(PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_BOUNTY_BONUS"), LeaderBoardMessage.BountyHunter));
                    break;

                case LeaderBoardMessage.Percentage:

                    // getHandPlayed returns 1 when its key is missing, so a first call gives 0%
                    // instead of dividing by zero; a stored played count of 0 makes the float
                    // division give NaN or infinity.
                    int tmpPlayedHands = getHandPlayed();
                    int tmpWonHands = getWonHands();

                    // Example: 3 won out of 12 played gives (3 / 12) * 100 = 25.
                    float tmpHandsPercentange = ((float)tmpWonHands / tmpPlayedHands) * 100f;
                    Debug.Log("++++++++++++++++++++++++++++++++++++++++ 1 +++++++++++++++++++++++++++++++++++++++++ gotHandEndsUpdateRankingHub percentage : " + tmpHandsPercentange);
                    // setBestWonPercentage always returns true, so the percentage is posted on
                    // every call.
                    bool retBestWonPercentage = setBestWonPercentage(tmpHandsPercentange);
                    if (retBestWonPercentage)
                    {
                        Debug.Log("++++++++++++++++++++++++++++++++++++++  2 +++++++++++++++++++++++++++++++++++++++++++ gotHandEndsUpdateRankingHub percentage : " + tmpHandsPercentange);
                        yield return StartCoroutine(savePercentageValue(tmpHandsPercentange, tmpPlayedHands, tmpWonHands));
                    }
                    break;
                case LeaderBoardMessage.TotalWinning_10K:
                    // The setter always returns true, so the popup and the post run on every hand.
                    // The popup coroutine is started without being awaited, so it runs alongside
                    // the upload.
                    bool ret = setBestTotalWinningSequence(savedWonPot, TotWinningType._10_000);
                    Debug.Log("++++++++++++++++++++++++++++++++++++++++ 3 +++++++++++++++++++++++++++++++++++++++++ gotHandEndsUpdateRankingHub TotalWinning_10K savedWonPot : " + savedWonPot);
                    if (ret)
                    {
                        Debug.Log("++++++++++++++++++++++++++++++++++++++++ 4 +++++++++++++++++++++++++++++++++++++++++ gotHandEndsUpdateRankingHub TotalWinning_10K savedWonPot : " + savedWonPot);
                        // The popup shows the new running total read back from PlayerPrefs, not
                        // the amount just added.
                        StartCoroutine(showRankingIncrease(PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_10_K").ToString()));
                        yield return StartCoroutine(saveTotalWinningSequense(PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_10_K"), LeaderBoardMessage.TotalWinning_10K));
                    }
                    break;
                case LeaderBoardMessage.TotalWinning_100K:
                    bool ret_100 = setBestTotalWinningSequence(savedWonPot, TotWinningType._100_000);
                    Debug.Log("++++++++++++++++++++++++++++++++++++++++ 5 +++++++++++++++++++++++++++++++++++++++++ gotHandEndsUpdateRankingHub TotalWinning_100K savedWonPot : " + savedWonPot);
                    if (ret_100)
                    {
                        Debug.Log("++++++++++++++++++++++++++++++++++++++++ 6 +++++++++++++++++++++++++++++++++++++++++ gotHandEndsUpdateRankingHub TotalWinning_100K savedWonPot : " + savedWonPot);
                        StartCoroutine(showRankingIncrease(PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_100_K").ToString()));
                        yield return StartCoroutine(saveTotalWinningSequense(PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_100_K"), LeaderBoardMessage.TotalWinning_100K));
                    }
                    break;
                case LeaderBoardMessage.TotalWinning_1000K:
                    bool ret_1000 = setBestTotalWinningSequence(savedWonPot, TotWinningType._1_000_000_000);
                    Debug.Log("++++++++++++++++++++++++++++++++++++++++ 7 +++++++++++++++++++++++++++++++++++++++++ gotHandEndsUpdateRankingHub TotalWinning_1000K savedWonPot : " + savedWonPot);
                    if (ret_1000)
                    {
                        Debug.Log("++++++++++++++++++++++++++++++++++++++++ 8 +++++++++++++++++++++++++++++++++++++++++ gotHandEndsUpdateRankingHub TotalWinning_1000K savedWonPot : " + savedWonPot);
                        StartCoroutine(showRankingIncrease(PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_1000_K").ToString()));
                        yield return StartCoroutine(saveTotalWinningSequense(PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_1000_K"), LeaderBoardMessage.TotalWinning_1000K));
                    }
                    break;
                case LeaderBoardMessage.TotalWinning_10000K:
                    bool ret_10000 = setBestTotalWinningSequence(savedWonPot, TotWinningType._10_000_000_000);
                    Debug.Log("++++++++++++++++++++++++++++++++++++++++ 9 +++++++++++++++++++++++++++++++++++++++++ gotHandEndsUpdateRankingHub TotalWinning_10000K savedWonPot : " + savedWonPot);
                    if (ret_10000)
                    {
                        Debug.Log("++++++++++++++++++++++++++++++++++++++++ 10 +++++++++++++++++++++++++++++++++++++++++ gotHandEndsUpdateRankingHub TotalWinning_10000K savedWonPot : " + savedWonPot);
                        StartCoroutine(showRankingIncrease(PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_10000_K").ToString()));
                        yield return StartCoroutine(saveTotalWinningSequense(PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_10000_K"), LeaderBoardMessage.TotalWinning_10000K));
                    }
                    break;
            }
        }

    }

    /// <summary>
    /// Dispatches on the clicked object's name, and names that are not listed do nothing. Each
    /// board button sets a header sprite and calls popolateLeaderboard; a false result means
    /// offline and puts a message on the main panel.
    /// </summary>
    public void gotButtonClick(GameObject _go)
    {
        if (gameController != null)
        {
            // The tap sound plays only inside the hands scene, where the tagged game controller
            // exists.
            gameController.soundController.playTap();
        }
        if (_go.name == "ButtonExit")
        {
            // The target scene is set before loading the intermediate "Loading" scene, which reads
            // BBLoading.sceneToLoad.
            BBLoading.sceneToLoad = "MainMenuScene";
            UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("Loading");
        }
        else if (_go.name == "ButtonBountyHunterLB")
        {
            ImageTitleOnRank.sprite = rankTitleList[6];
            // Boards that are not total-winning boards pass _10_000 only to fill the parameter;
            // ie_popolateLeaderboard reads the tier only for TotalWinning.
            if (!popolateLeaderboard(LeaderBoardMessage.BountyHunter, TotWinningType._10_000))
            {
                PanelManLeaderboard.transform.Find("TextMessageOnMainleaderboard").GetComponent<Text>().text = "Can Not Connect To Internet...";
            }
        }
        else if (_go.name == "ButtonDailyChallengeWinningsLB")
        {
            // This branch does not change the header sprite, so the previous board's title stays
            // visible.
            if (!popolateLeaderboard(LeaderBoardMessage.DailyChallengeWinning, TotWinningType._10_000))
            {
                PanelManLeaderboard.transform.Find("TextMessageOnMainleaderboard").GetComponent<Text>().text = "Can Not Connect To Internet...";
            }
        }
        else if (_go.name == "ButtonExperiencesPointsLB")
        {
            ImageTitleOnRank.sprite = rankTitleList[7];
            if (!popolateLeaderboard(LeaderBoardMessage.ExperiencesPoints, TotWinningType._10_000))
            {
                PanelManLeaderboard.transform.Find("TextMessageOnMainleaderboard").GetComponent<Text>().text = "Can Not Connect To Internet...";
            }
        }
        else if (_go.name == "ButtonTotalWinningLB")
        {
            ImageTitleOnRank.sprite = rankTitleList[0];
            // Each of the four total-winning buttons passes its own tier; ie_popolateLeaderboard
            // asks for the matching tot_Winning_seq_* list for that tier.
            if (!popolateLeaderboard(LeaderBoardMessage.TotalWinning, TotWinningType._10_000))
            {
                PanelManLeaderboard.transform.Find("TextMessageOnMainleaderboard").GetComponent<Text>().text = "Can Not Connect To Internet...";
            }
        }
        else if (_go.name == "ButtonTotalWinningLB_100")
        {
            ImageTitleOnRank.sprite = rankTitleList[1];
            if (!popolateLeaderboard(LeaderBoardMessage.TotalWinning, TotWinningType._100_000))
            {
                PanelManLeaderboard.transform.Find("TextMessageOnMainleaderboard").GetComponent<Text>().text = "Can Not Connect To Internet...";
            }
        }
        else if (_go.name == "ButtonTotalWinningLB_1000")
        {
            ImageTitleOnRank.sprite = rankTitleList[2];
            if (!popolateLeaderboard(LeaderBoardMessage.TotalWinning, TotWinningType._1_000_000_000))
            {
                PanelManLeaderboard.transform.Find("TextMessageOnMainleaderboard").GetComponent<Text>().text = "Can Not Connect To Internet...";
            }
        }
        else if (_go.name == "ButtonTotalWinningLB_10000")
        {
            ImageTitleOnRank.sprite = rankTitleList[3];
            if (!popolateLeaderboard(LeaderBoardMessage.TotalWinning, TotWinningType._10_000_000_000))
            {
                PanelManLeaderboard.transform.Find("TextMessageOnMainleaderboard").GetComponent<Text>().text = "Can Not Connect To Internet...";
            }
        }
        else if (_go.name == "ButtonBountyHunterBonus")
        {
            ImageTitleOnRank.sprite = rankTitleList[4];
            // For this board, ie_popolateLeaderboard sets only the action name, so the list header
            // keeps its previous text.
            if (!popolateLeaderboard(LeaderBoardMessage.TotalWinningBountyBonus, TotWinningType.bountyBonus))
            {
                PanelManLeaderboard.transform.Find("TextMessageOnMainleaderboard").GetComponent<Text>().text = "Can Not Connect To Internet...";
            }
        }
        else if (_go.name == "ButtonBackToMainFromLeaderBoard")
        {

            // Only the panels are swapped; the old rows stay under the content root until the next
            // populate destroys them.
            PanelManLeaderboard.SetActive(true);
            PanelViewleaderBoard.SetActive(false);
        }
        else if (_go.name == "ButtonTestSave")
        {

        }
        else if (_go.name == "ButtonGetPercentage")
        {
            ImageTitleOnRank.sprite = rankTitleList[8];
            if (!popolateLeaderboard(LeaderBoardMessage.Percentage,TotWinningType._10_000))
            {
                PanelManLeaderboard.transform.Find("TextMessageOnMainleaderboard").GetComponent<Text>().text = "Can Not Connect To Internet...";
            }
        }
        else if (_go.name == "ButtonGetMedalsrewards")
        {
            ImageTitleOnRank.sprite = rankTitleList[5];
            if (!popolateLeaderboard(LeaderBoardMessage.MedalsRewards, TotWinningType._10_000))
            {
                PanelManLeaderboard.transform.Find("TextMessageOnMainleaderboard").GetComponent<Text>().text = "Can Not Connect To Internet...";
            }
        }
        else if (_go.name == "ButtonWorlRank")
        {
            ImageTitleOnRank.sprite = rankTitleList[9];
            if (!popolateLeaderboard(LeaderBoardMessage.WorldRank, TotWinningType._10_000))
            {
                PanelManLeaderboard.transform.Find("TextMessageOnMainleaderboard").GetComponent<Text>().text = "Can Not Connect To Internet...";
            }
        }
    }

    /// <summary>
    /// Start is a coroutine, so Unity resumes it across frames while the pending percentage upload
    /// runs.
    /// </summary>
    IEnumerator Start()
    {

        if (setTextValuesAtStart)
        {
            TextPlayerRankBestBountyHunter.text = getBestBountyHunter().ToString();
            TextPlayerRankBestExperiencesPoints.text = getBestExperiencesPoints().ToString();
            TextPlayerRankBestSkillDailyChallenge.text = BBChipController.getCashValueFromFloatStatic(getBestDailyChallengeWinning());
            TextPlayerRankBestTotalWinning.text = BBChipController.getCashValueFromFloatStatic(getBestTotalWinningSequence(TotWinningType._10_000));
            TextPlayerRankBestTotalWinning_100.text = BBChipController.getCashValueFromFloatStatic(getBestTotalWinningSequence(TotWinningType._100_000));
            TextPlayerRankBestTotalWinning_1000.text = BBChipController.getCashValueFromFloatStatic(getBestTotalWinningSequence(TotWinningType._1_000_000_000));
            // Two decimals, so 25 shows as "25.00%".
            TextPlayerRankBestWonPercentage.text = getPlayedWonPercentage().ToString("F2") + "%";
            TextPlayerRankBestBotsOutBonus.text = BBChipController.getCashValueFromFloatStatic(PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_BOUNTY_BONUS"));
        }

        // Lookup by tag; gameController stays null in scenes without it.
        GameObject go = GameObject.FindGameObjectWithTag("GameController");
        if (go != null)
        {

            gameController = go.GetComponent<GameControllerInHandsScene>();
        }

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // The pending value is the "percentage@totalHands@wonHands" string that
            // savePercentageValue writes when offline, e.g. "25@12@3".
            if (PlayerPrefs.HasKey("NEED_UPDATE_BEST_WON_PERCENTAGE"))
            {
                string[] myArrayBestWonPercent = PlayerPrefs.GetString("NEED_UPDATE_BEST_WON_PERCENTAGE").Split('@');

                // The upload is awaited before the key is deleted, so a crash mid-upload leaves
                // the pending value for the next Start; a failed request is not detected, though,
                // and the key is deleted anyway.
                yield return StartCoroutine(savePercentageValue(float.Parse(myArrayBestWonPercent[0]), int.Parse(myArrayBestWonPercent[1]), int.Parse(myArrayBestWonPercent[2])));
                PlayerPrefs.DeleteKey("NEED_UPDATE_BEST_WON_PERCENTAGE");
            }
        }

    }

    /// <summary>
    /// Returns [experience, coins] for rank positions 1 to 5; any other position gives [0, 0]. For
    /// example, position 3 gives [4, 5000].
    /// </summary>
    public float[] getExperienceAndExtraCoin(int posInRank)
    {
        float[] tmpRet = new float[2];
        switch (posInRank)
        {
            case 1:
                tmpRet[0] = 10;
			    tmpRet[1] = 20000;
                break;
		    case 2:
			    tmpRet[0] = 7;
			    tmpRet[1] = 10000;
			    break;
		    case 3:
			    tmpRet[0] = 4;
			    tmpRet[1] = 5000;
			    break;
		    case 4:
			    tmpRet[0] = 2;
			    tmpRet[1] = 2000;
			    break;
		    case 5:
			    tmpRet[0] = 1;
			    tmpRet[1] = 1000;
			break;
	    }
	    return tmpRet;
    }

    /// <summary>
    /// Adds experience by rank position (10, 7, 4, 2, 1 for positions 1 to 5, otherwise 0), waits
    /// one frame, then posts the experience total.
    /// </summary>
    public IEnumerator gotLeaderBoardMessageExtraAndExperience(int posInRank)
    {
        int tmpValExp = 0;
        switch (posInRank)
        {
            case 1:
                tmpValExp = 10;
			    break;
		    case 2:
			    tmpValExp = 7;
			    break;
		    case 3:
			    tmpValExp = 4;
			    break;
		    case 4:
			    tmpValExp = 2;
			    break;
		    case 5:
			    tmpValExp = 1;
			    break;
	    }

	    // A position outside 1 to 5 adds 0 but still leads to a post.
	    setBestExperiencesPoints(tmpValExp);
	    yield return new WaitForEndOfFrame();

	    // The tier is copied from TennesseHandHelper only when the game controller exists, and
	    // bountyBonus is not copied; the experience post ignores the tier anyway.
	    TotWinningType tmpTotType = TotWinningType._10_000;
        if (gameController != null)
        {
            switch (TennesseHandHelper.totWinningType)
            {
                case TotWinningType._10_000:
                    tmpTotType = TotWinningType._10_000;
                    break;
                case TotWinningType._100_000:
                    tmpTotType = TotWinningType._100_000;
                    break;
                case TotWinningType._1_000_000_000:
                    tmpTotType = TotWinningType._1_000_000_000;
                    break;
                case TotWinningType._10_000_000_000:
                    tmpTotType = TotWinningType._10_000_000_000;
                    break;
            }
	    }
	    yield return StartCoroutine( saveLeaderBoardData(LeaderBoardMessage.ExperiencesPoints,tmpTotType));
    }

    /// <summary>
    /// Updates one local stat for a winner and posts it. After a TotalWinning message it also fills
    /// the gift panel, which needs gameController to be set.
    /// </summary>
    public IEnumerator gotLeaderBoardMessageForWinner(LeaderBoardMessage messageType, float value, TotWinningType totWinningType, int eliminatedBots = 0)
    {

        Debug.Log("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@ò(" + PlayerPrefs.GetInt("BEST_BOUNTY_HUNTER") + ") LeaderBoardsController >>> gotLeaderBoardMessage >>> messageType : " + messageType + " value : " + value + " eliminatedBots : " + eliminatedBots);

        switch (messageType)
        {
            case LeaderBoardMessage.BountyHunter:
                // The bounty count accumulates eliminatedBots and the new total is posted; the
                // value parameter is not used for this message.
                setBestBountyHunter(eliminatedBots);
                yield return StartCoroutine(ie_saveLeaderBoardDataBountyHunter(PlayerPrefs.GetInt("BEST_BOUNTY_HUNTER")));
                Debug.Log("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@ò(" + PlayerPrefs.GetInt("BEST_BOUNTY_HUNTER") + ") LeaderBoardsController >>> gotLeaderBoardMessage >>> messageType : " + messageType + " value : " + value + " eliminatedBots : " + eliminatedBots);
                break;
            case LeaderBoardMessage.DailyChallengeWinning:
                // The daily-challenge value is overwritten, not compared, and the setter returns
                // true, so it is always posted.
                bool dailyChallengeWinning_ret = setBestDailyChallengeWinning(value);
                if (dailyChallengeWinning_ret)
                {
                    yield return StartCoroutine(saveLeaderBoardData(messageType, totWinningType));
                }
                break;
            case LeaderBoardMessage.ExperiencesPoints:
                // The cast truncates, so a value of 2.9 adds 2 experience points.
                bool ret_ExperiencesPoints = setBestExperiencesPoints((int)value);
                if (ret_ExperiencesPoints)
                {
                    yield return StartCoroutine(saveLeaderBoardData(messageType, totWinningType));
                }
                break;
            case LeaderBoardMessage.TotalWinning:
                // This is the only max-only stat: with 500 stored, a value of 400 returns false
                // and nothing is posted, while 600 is stored and posted.
                bool ret_TotalWinning = setBestTotalWinning(value, totWinningType);
                if (ret_TotalWinning)
                {
                    yield return StartCoroutine(saveLeaderBoardData(messageType, totWinningType));
                }
                break;

        }
        yield return new WaitForEndOfFrame();

        // Runs after every TotalWinning message, whether or not a new best was posted.
        if (messageType == LeaderBoardMessage.TotalWinning)
        {
            //check if got extra gifts and experinces points




            lastTmpRankPosForExtraExperincesPoints= 1;

            gameController.variousUIComponents.ImageGiftButtonRoot.SetActive(true);
            // Only the experience slot of the position-1 row is kept (10); the coin slot is
            // replaced on the next line.
            float[] tmpReturn = getExperienceAndExtraCoin(1);

            // Uses the current table pot as the gift base.
            tmpReturn[1] = gameController.tennesseHandHelper.currentBetOnTablePot;

            gameController.variousUIComponents.ImageGiftButtonRoot.transform.Find("TextBonus").GetComponent<Text>().text = "Exp. Points : " + tmpReturn[0].ToString();
            // The shown value is the pot divided by 50; for example, a pot of 5000 displays "100".
            gameController.variousUIComponents.ImageGiftButtonRoot.transform.Find("TextValue").GetComponent<Text>().text = (tmpReturn[1] / 50f).ToString();
        }

    }

    /// <summary>
    /// Returns 0 when the key has never been written.
    /// </summary>
    public static int getBestExperiencesPoints()
    {
        int tmpRet = 0;
        if (PlayerPrefs.HasKey("BEST_EXPERINCES_POINTS"))
        {
            tmpRet = PlayerPrefs.GetInt("BEST_EXPERINCES_POINTS");
        }
        else
        {
            tmpRet = 0;
        }
        return tmpRet;
    }

    /// <summary>
    /// Adds to the stored total instead of keeping a maximum, and always returns true. A missing
    /// key starts from 0, and the int sum wraps silently if it overflows.
    /// </summary>
    public static bool setBestExperiencesPoints(int toAdd)
    {
        bool tmpRet = true;

        int tmpBest = 0;
        if (PlayerPrefs.HasKey("BEST_EXPERINCES_POINTS"))
        {
            tmpBest = PlayerPrefs.GetInt("BEST_EXPERINCES_POINTS");
            tmpBest += toAdd;
            PlayerPrefs.SetInt("BEST_EXPERINCES_POINTS", tmpBest);
            return tmpRet;
        }
        else
        {
            tmpBest += toAdd;
            PlayerPrefs.SetInt("BEST_EXPERINCES_POINTS", tmpBest);
        }
        return tmpRet;
    }

    public static int getBestBountyHunter()
    {
        int tmpRet = 0;
        if (PlayerPrefs.HasKey("BEST_BOUNTY_HUNTER"))
        {
            tmpRet = PlayerPrefs.GetInt("BEST_BOUNTY_HUNTER");
        }
        else
        {
            tmpRet = 0;
        }
        return tmpRet;
    }

    /// <summary>
    /// Accumulates the bounty count the same way as experience points, e.g. 4 stored plus 2 gives
    /// 6, and always returns true.
    /// </summary>
    public static bool setBestBountyHunter(int toAdd)
    {
        Debug.Log(toAdd + ")>>>>>>>>>>>>>1>>>>>>>>>>>> setBestBountyHunter @@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@ò(" + PlayerPrefs.GetInt("BEST_BOUNTY_HUNTER"));
        bool tmpRet = true;
        int tmpBest = 0;
        if (PlayerPrefs.HasKey("BEST_BOUNTY_HUNTER"))
        {
            tmpBest = PlayerPrefs.GetInt("BEST_BOUNTY_HUNTER");
            tmpBest += toAdd;
            PlayerPrefs.SetInt("BEST_BOUNTY_HUNTER", tmpBest);
        }
        else
        {
            tmpBest += toAdd;
            PlayerPrefs.SetInt("BEST_BOUNTY_HUNTER", tmpBest);
        }
        Debug.Log(tmpBest + ")tmpRet >>>>>>>>>>>2>>>>>>>>>>>>>> setBestBountyHunter @@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@ò(" + PlayerPrefs.GetInt("BEST_BOUNTY_HUNTER"));
        return tmpRet;
    }



    /// <summary>
    /// Accumulates a separate local total; ie_saveWorldRank computes its own score and does not
    /// read this key.
    /// </summary>
    public static bool setBestWorldRank(int toAdd)
    {
        Debug.Log(toAdd + ")>>>>>>>>>>>>>1>>>>>>>>>>>> setBestWorldRank @@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@ò(" + PlayerPrefs.GetInt("BEST_WORLD_RANK"));
        bool tmpRet = true;
        int tmpBest = 0;
        if (PlayerPrefs.HasKey("BEST_WORLD_RANK"))
        {
            tmpBest = PlayerPrefs.GetInt("BEST_WORLD_RANK");
            tmpBest += toAdd;
            PlayerPrefs.SetInt("BEST_WORLD_RANK", tmpBest);
        }
        else
        {
            tmpBest += toAdd;
            PlayerPrefs.SetInt("BEST_WORLD_RANK", tmpBest);
        }
        Debug.Log(tmpBest + ")tmpRet >>>>>>>>>>>2>>>>>>>>>>>>>> setBestWorldRank @@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@ò(" + PlayerPrefs.GetInt("BEST_WORLD_RANK"));
        return tmpRet;
    }

    public static int getBestWorldRank()
    {
        int tmpRet = 0;
        if (PlayerPrefs.HasKey("BEST_WORLD_RANK"))
        {
            tmpRet = PlayerPrefs.GetInt("BEST_WORLD_RANK");
        }
        else
        {
            tmpRet = 0;
        }
        return tmpRet;
    }

    /// <summary>
    /// Reads the max-only value for a tier; bountyBonus has no case and returns 0.
    /// </summary>
    public static float getBestTotalWinning(TotWinningType totWinningType)
    {
        float tmpRet = 0;
        switch (totWinningType)
        {

            case TotWinningType._10_000:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING"))
                {
                    tmpRet = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING");
                }
                else
                {
                    tmpRet = 0;
                }
                break;
            case TotWinningType._100_000:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_100"))
                {
                    tmpRet = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_100");
                }
                else
                {
                    tmpRet = 0;
                }
                break;
            case TotWinningType._1_000_000_000:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_1000"))
                {
                    tmpRet = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_1000");
                }
                else
                {
                    tmpRet = 0;
                }
                break;
	        case TotWinningType._10_000_000_000:
			    if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_10000"))
			    {
				    tmpRet = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_10000");
			    }
			    else
			    {
				    tmpRet = 0;
			    }
			break;
	    }
	    return tmpRet;
    }

    /// <summary>
    /// Reads the running sequence total for a tier. bountyBonus has a case here, while
    /// _10_000_000_000 has none and returns 0.
    /// </summary>
    public static float getBestTotalWinningSequence(TotWinningType totWinningType)
    {
	    float tmpRet = 0;
	    switch (totWinningType)
        {

            case TotWinningType._10_000:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_SEQ_10_K"))
                {
                    tmpRet = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_10_K");
                }
                else
                {
                    tmpRet = 0;
                }
                break;
            case TotWinningType._100_000:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_SEQ_100_K"))
                {
                    tmpRet = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_100_K");
                }
                else
                {
                    tmpRet = 0;
                }
                break;
            case TotWinningType._1_000_000_000:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_SEQ_1000_K"))
                {
                    tmpRet = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_1000_K");
                }
                else
                {
                    tmpRet = 0;
                }
                break;
            case TotWinningType.bountyBonus:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_BOUNTY_BONUS"))
                {
                    tmpRet = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_BOUNTY_BONUS");
                }
                else
                {
                    tmpRet = 0;
                }
                break;
        }
        return tmpRet;
    }

    /// <summary>
    /// Overwrites the stored value with the latest percentage instead of keeping the best, and
    /// always returns true. When the key already exists and the device is offline, it also writes
    /// an int pending flag.
    /// </summary>
    public static bool setBestWonPercentage(float percentage)
    {
        bool tmpRet = true;

        if (PlayerPrefs.HasKey("BEST_WON_PERCENTAGE"))
        {
            PlayerPrefs.SetFloat("BEST_WON_PERCENTAGE", percentage);
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                PlayerPrefs.SetInt("NEED_UPDATE_BEST_WON_PERCENTAGE", 1);
            }
        }
        else
        {
            PlayerPrefs.SetFloat("BEST_WON_PERCENTAGE", percentage);
        }
        Debug.Log(percentage + ") setBestWonPercentage : " + PlayerPrefs.GetFloat("BEST_WON_PERCENTAGE") + " : " + tmpRet);

        return tmpRet;
        
    }


    /// <summary>
    /// Keeps a running sum per tier instead of a maximum and always returns true; for example, 1200
    /// stored plus 300 gives 1500. A missing key stores toAdd as the first total.
    /// </summary>
    public static bool setBestTotalWinningSequence(float toAdd, TotWinningType totWinningType)
    {

        bool tmpRet = true;

        float tmpBest = 0;

        switch (totWinningType)
        {
            case TotWinningType.bountyBonus:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_BOUNTY_BONUS"))
                {
                    tmpBest = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_BOUNTY_BONUS");
                    tmpBest += toAdd;
                    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_BOUNTY_BONUS", tmpBest);
                }
                else
                {
                    tmpBest = toAdd;
                    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_BOUNTY_BONUS", tmpBest);
                }
                tmpRet = true;
                break;
            case TotWinningType._10_000:
                Debug.Log("°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°° BEST_TOTAL_WINNING_SEQ_10_K : " + PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_10_K") + " toadd : " + toAdd);
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_SEQ_10_K"))
                {
                    tmpBest = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_10_K");
                    tmpBest += toAdd;
                    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_SEQ_10_K", tmpBest);
                    Debug.Log("°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°2°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°° BEST_TOTAL_WINNING_SEQ_10_K : " + PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_10_K") + " toadd : " + toAdd + " tmpRet : " + tmpBest);
                }
                else
                {
                    tmpBest = toAdd;
                    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_SEQ_10_K", tmpBest);
                }

                break;
            case TotWinningType._100_000:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_SEQ_100_K"))
                {
                    tmpBest = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_100_K");
                    tmpBest += toAdd;
                    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_SEQ_100_K", tmpBest);
                }
                else
                {
                    tmpBest = toAdd;
                    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_SEQ_100_K", tmpBest);

                }
                break;
            case TotWinningType._1_000_000_000:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_SEQ_1000_K"))
                {
                    tmpBest = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_1000_K");
                    tmpBest += toAdd;
                    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_SEQ_1000_K", tmpBest);
                }
                else
                {
                    tmpBest = toAdd;
                    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_SEQ_1000_K", tmpBest);
                }
                break;
	        case TotWinningType._10_000_000_000:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_SEQ_10000_K"))
			    {
				    tmpBest = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_SEQ_10000_K");
				    tmpBest += toAdd;
				    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_SEQ_10000_K", tmpBest);
                }
			    else
			    {
				    tmpBest = toAdd;
				    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_SEQ_10000_K", tmpBest);
                }
			break;
	    }
    return tmpRet;
    }




    /// <summary>
    /// Max-only per tier: a missing key stores any value and returns true, and an equal or smaller
    /// value returns false without writing. bountyBonus has no case, so it writes nothing and
    /// returns true.
    /// </summary>
    public static bool setBestTotalWinning(float toAdd, TotWinningType totWinningType)
    {

        bool tmpRet = true;

        float tmpBest = 0;

        switch (totWinningType)
        {
            case TotWinningType._10_000:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING"))
                {
                    tmpBest = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING");
                    if (toAdd > tmpBest)
                    {
                        tmpBest = toAdd;
                        PlayerPrefs.SetFloat("BEST_TOTAL_WINNING", tmpBest);
                    }
                    else
                    {
                        tmpRet = false;
                    }
                }
                else
                {
                    tmpBest = toAdd;
                    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING", tmpBest);
                }
                break;
            case TotWinningType._100_000:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_100"))
                {
                    tmpBest = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_100");
                    if (toAdd > tmpBest)
                    {
                        tmpBest = toAdd;
                        PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_100", tmpBest);
                    }
                    else
                    {
                        tmpRet = false;
                    }
                }
                else
                {
                    tmpBest = toAdd;
                    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_100", tmpBest);

                }
                break;
            case TotWinningType._1_000_000_000:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_1000"))
                {
                    tmpBest = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_1000");
                    if (toAdd > tmpBest)
                    {
                        tmpBest = toAdd;
                        PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_1000", tmpBest);
                    }
                    else
                    {
                        tmpRet = false;
                    }
                }
                else
                {
                    tmpBest = toAdd;
                    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_1000", tmpBest);

                }
                break;
            case TotWinningType._10_000_000_000:
                if (PlayerPrefs.HasKey("BEST_TOTAL_WINNING_10000"))
                {
                    tmpBest = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_10000");
                    if (toAdd > tmpBest)
                    {
                        tmpBest = toAdd;
                        PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_10000", tmpBest);
                    }
                    else
                    {
                        tmpRet = false;
                    }
                }
                else
                {
                    tmpBest = toAdd;
                    PlayerPrefs.SetFloat("BEST_TOTAL_WINNING_10000", tmpBest);

                }
                break;
        }
        return tmpRet;
    }

    public static float getBestDailyChallengeWinning()
    {
        float tmpRet = 0;
        if (PlayerPrefs.HasKey("BEST_DAILY_CHALLENGE_WINNING"))
        {
            tmpRet = PlayerPrefs.GetFloat("BEST_DAILY_CHALLENGE_WINNING");
        }
        else
        {
            tmpRet = 0;
        }
        return tmpRet;
    }

    /// <summary>
    /// Overwrites the stored value with the latest amount and always returns true, so callers
    /// always post.
    /// </summary>
    public static bool setBestDailyChallengeWinning(float toAdd)
    {
        bool tmpRet = true;

        float tmpBest = 0;

        tmpBest = toAdd;
        PlayerPrefs.SetFloat("BEST_DAILY_CHALLENGE_WINNING", tmpBest);

        return tmpRet;
    }



    /// <summary>
    /// Thin wrapper that waits for the full upload coroutine, so callers that yield on it resume
    /// only after the request completes.
    /// </summary>
    IEnumerator saveLeaderBoardData(LeaderBoardMessage messageType, TotWinningType totWinningType)
    { 

        yield return StartCoroutine(ie_saveLeaderBoardData(messageType, totWinningType));	
    }


    /// <summary>
    /// Picks the server table and the value string from PlayerPrefs, then posts them. Message types
    /// without a case leave both strings empty and are still posted when online.
    /// </summary>
    IEnumerator ie_saveLeaderBoardData(LeaderBoardMessage messageType, TotWinningType totWinningType)
    {
        // Gives the avatar code a default of 0 so the freeInt field always carries a number; the
        // same guard opens every save coroutine.
        if (!PlayerPrefs.HasKey("AVATAR_CODE"))
        {
            PlayerPrefs.SetInt("AVATAR_CODE",0);
        }

        string newURL = LeaderBoardURL;
       
        string table = "";
        string valueToInsert = "";
        switch (messageType)
        {
            case LeaderBoardMessage.BountyHunter:
                {
                    valueToInsert = PlayerPrefs.GetInt("BEST_BOUNTY_HUNTER").ToString();
                    table = "bounty_hunter";
					
					// This log upload is started without being awaited, so it runs alongside the
					// main post.
					StartCoroutine(GallaDex.CardsUtility.BBCommonStaticFunctions.logDataOnWebserver("***** BEST_BOUNTY_HUNTER ***** >>> valueToInsert : " + valueToInsert));
                }
                break;
            case LeaderBoardMessage.DailyChallengeWinning:
                {
                    valueToInsert = PlayerPrefs.GetFloat("BEST_DAILY_CHALLENGE_WINNING").ToString();

                    table = "global_Skill_Tournament";
					
                }
                break;
            case LeaderBoardMessage.ExperiencesPoints:
                {
                    valueToInsert = PlayerPrefs.GetInt("BEST_EXPERINCES_POINTS").ToString();
                    table = "experiences_Points";
					
                }
                break;
            case LeaderBoardMessage.TotalWinning:
                switch (totWinningType)
                {
                    case TotWinningType._10_000:
                        valueToInsert = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING").ToString();
                        table = "tot_Winning";
                        break;
                    case TotWinningType._100_000:
                        valueToInsert = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_100").ToString();
                        table = "tot_Winning_2";
                        break;
                    case TotWinningType._1_000_000_000:
                        valueToInsert = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_1000").ToString();
                        table = "tot_Winning_3";
                        break;
                    case TotWinningType._10_000_000_000:
                        valueToInsert = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_10000").ToString();
                        table = "tot_Winning_4";
                        break;
                }

                break;
        }

        // When offline, only a generic flag is stored; the value itself stays in the stat keys
        // above.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            //EXIT.. NO INTERNET CONN...
            PlayerPrefs.SetInt("NEED_UPDATE_LEADERBOARD", 1);
        }
        else
        {

            Debug.Log(messageType + ")ie_saveLeaderBoardData : " + PlayerPrefs.GetString("PLAYER_NAME") + " table : " + table + " valueToInsert : " + valueToInsert + " date : " + System.DateTime.UtcNow.ToShortDateString());

            WWWForm form2 = new WWWForm();
            form2.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
            form2.AddField("country", PlayerPrefs.GetString("countryCode"));
            form2.AddField("type", PlayerPrefs.GetString("LOGIN_TYPE"));
            form2.AddField("uniqueId", PlayerPrefs.GetString("UNIQUE_IDENTIFIER"));
            form2.AddField("table", table);
            form2.AddField("value", valueToInsert);
            form2.AddField("freeInt", PlayerPrefs.GetInt("AVATAR_CODE").ToString());
            form2.AddField("freeString", "NULL");
            if (messageType == LeaderBoardMessage.DailyChallengeWinning)
            {
                // ToShortDateString follows the current culture, so the date format sent depends
                // on the device settings.
                form2.AddField("day_of_challenge", System.DateTime.UtcNow.ToShortDateString());
            }

            WWW www = new WWW(newURL, form2);

            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                if (www.text.Contains("done"))
                {
                    
                }
                Debug.Log("ie_saveLeaderBoardData : " + www.text);
            }
        }
    }

        /// <summary>
        /// Static upload of the bankroll to the "tot_bankroll" table. It fetches the unique
        /// identifier first only when none is stored, and if that fetch fails it posts with the
        /// empty identifier. When offline it does nothing and leaves no pending marker.
        /// </summary>
        public static IEnumerator saveBankRollValue(float value)
        {
            if (!PlayerPrefs.HasKey("AVATAR_CODE"))	
            {
                PlayerPrefs.SetInt("AVATAR_CODE",0);
            }	

            string newURL = LeaderBoardURL;

            string table = "tot_bankroll";



            Debug.Log("saveBankRollValue PLAYER_NAME : " + PlayerPrefs.GetString("PLAYER_NAME") +
                "\n LOGIN_TYPE : " + PlayerPrefs.GetString("LOGIN_TYPE") + "\n PLAYER_MAIL : " + PlayerPrefs.GetString("PLAYER_MAIL") +
                "\n PLAYER_TYPE_ID : " + PlayerPrefs.GetString("PLAYER_TYPE_ID") + "\n FINAL_LOGIN_TYPE : " + PlayerPrefs.GetString("FINAL_LOGIN_TYPE"));
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                string tmpUniqIdentifier = PlayerPrefs.GetString("UNIQUE_IDENTIFIER");

                if (string.IsNullOrEmpty(tmpUniqIdentifier))
                {
                    string infoUrl = ("https://leaderboard.example/scripts/getPlayerInfo.php");
                    WWWForm formInfo = new WWWForm();
                    formInfo.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
					formInfo.AddField("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
                    WWW wwwInfo = new WWW(infoUrl, formInfo);
                    yield return wwwInfo;
                    if (!string.IsNullOrEmpty(wwwInfo.error))
                    {
                        Debug.Log("ERROR : " + wwwInfo.error);
                    }
                    else
                    {
                        Debug.Log("infoUrl : " + wwwInfo.text);
                        string tmpDataInfo = wwwInfo.text;
                        tmpDataInfo = tmpDataInfo.Trim();
                        string[] myArray = tmpDataInfo.Split('#');
                        // The same '#' parsing as getBankRollValue: the second field is taken as
                        // the identifier.
                        tmpUniqIdentifier = myArray[1];
                        PlayerPrefs.SetString("UNIQUE_IDENTIFIER", tmpUniqIdentifier);
                    }
                }

                WWWForm form2 = new WWWForm();
                form2.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
                form2.AddField("country", PlayerPrefs.GetString("countryCode"));
                form2.AddField("type", PlayerPrefs.GetString("LOGIN_TYPE"));
                form2.AddField("uniqueId", tmpUniqIdentifier);
                form2.AddField("table", table);
                form2.AddField("freeInt", PlayerPrefs.GetInt("AVATAR_CODE").ToString());
                form2.AddField("freeString", "NULL");
                // Adds the current Unix time, from BBCommonStaticFunctions, to the bankroll row.
                form2.AddField("updateTime", BBCommonStaticFunctions.GetUnixTimeNow().ToString());

                form2.AddField("value", value.ToString());

                WWW www = new WWW(newURL, form2);

                yield return www;
                if (!string.IsNullOrEmpty(www.error))
                {
                    Debug.Log("ERROR : " + www.error);
                }
                else
                {
                    if (www.text.Contains("done"))
                    {

                    }
                    Debug.Log(value + ") VALUE   ********************* saveBankRollValue ************************* : " + www.text);
                }
            }
        }

    /// <summary>
    /// Maps the message to a sequence table, defaulting to the 10k table for any type without a
    /// case, then posts the value. When offline, "value@table" is stored under a per-tier key, e.g.
    /// "1500@tot_Winning_seq_10k"; BountyHunter has no offline key, so that value is not kept.
    /// </summary>
    IEnumerator saveTotalWinningSequense(float value, LeaderBoardMessage messageType)
    {

        if (!PlayerPrefs.HasKey("AVATAR_CODE"))
        {
            PlayerPrefs.SetInt("AVATAR_CODE",0);
        }	

        string newURL = LeaderBoardURL;

        string table = "tot_Winning_seq_10k";

        switch (messageType)
        {
            case LeaderBoardMessage.TotalWinning_10K:
                table = "tot_Winning_seq_10k";
                break;
            case LeaderBoardMessage.TotalWinning_100K:
                table = "tot_Winning_seq_100k";
                break;
            case LeaderBoardMessage.TotalWinning_1000K:
                table = "tot_Winning_seq_1000k";
                break;
	        case LeaderBoardMessage.TotalWinning_10000K:
			    table = "tot_Winning_seq_10000k";
			break;
		    case LeaderBoardMessage.BountyHunter:
                table = "tot_Winning_bountyBonus";
                break;
        }
            

        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            //EXIT.. NO INTERNET CONN...
            switch (messageType)
            {
                case LeaderBoardMessage.TotalWinning_10K:
                    PlayerPrefs.SetString("NEED_UPDATE_BEST_WINNING_SEQ_10K", value + "@" + table);
                    break;
                case LeaderBoardMessage.TotalWinning_100K:
                    PlayerPrefs.SetString("NEED_UPDATE_BEST_WINNING_SEQ_100K", value + "@" + table);
                    break;
                case LeaderBoardMessage.TotalWinning_1000K:
                    PlayerPrefs.SetString("NEED_UPDATE_BEST_WINNING_SEQ_1000K", value + "@" + table);
                    break;
		        case LeaderBoardMessage.TotalWinning_10000K:
				    PlayerPrefs.SetString("NEED_UPDATE_BEST_WINNING_SEQ_10000K", value + "@" + table);
				    break;
			}
        }
        else
        {
            WWWForm form2 = new WWWForm();
            form2.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
            form2.AddField("country", PlayerPrefs.GetString("countryCode"));
            form2.AddField("type", PlayerPrefs.GetString("LOGIN_TYPE"));
            form2.AddField("uniqueId", PlayerPrefs.GetString("UNIQUE_IDENTIFIER"));
            form2.AddField("table", table);
            form2.AddField("freeInt", PlayerPrefs.GetInt("AVATAR_CODE").ToString());
            form2.AddField("freeString", "NULL");

            form2.AddField("value", value.ToString());

            WWW www = new WWW(newURL, form2);

            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.Log("ERROR : " + www.error);
            }
            else
            {
                if (www.text.Contains("done"))
                {

                }
                Debug.Log("********************* saveTotalWinningSequense ************************* : " + www.text);
            }
        }
        }



        /// <summary>
        /// Returns [gold, silver] medal counts, with 0 for any key that has never been written.
        /// </summary>
        int[] getMedalsRewars()
        {
            int[] tmpRetValues = new int[2];
            if (PlayerPrefs.HasKey("GOLD_MEDALS"))
            {
                tmpRetValues[0] = PlayerPrefs.GetInt("GOLD_MEDALS");
            }
            else
            {
                tmpRetValues[0] = 0;
            }

            if (PlayerPrefs.HasKey("SILVER_MEDALS"))
            {
                tmpRetValues[1] = PlayerPrefs.GetInt("SILVER_MEDALS");
            }
            else
            {
                tmpRetValues[1] = 0;
            }

            return tmpRetValues;
        }

        /// <summary>
        /// Adds the awarded medals to the stored counts and posts the totals. A first award for a
        /// key stores 1 whatever the amount, and a zero amount just reads the current count so the
        /// post still carries the full totals.
        /// </summary>
        public IEnumerator saveMedalsRewards(int gold, int silver)
        {
            int newGold = 0;
            int newSilver = 0;

            if (gold > 0)
            {
                if (PlayerPrefs.HasKey("GOLD_MEDALS"))
                {
                    newGold = PlayerPrefs.GetInt("GOLD_MEDALS");
                    newGold += gold;
                    PlayerPrefs.SetInt("GOLD_MEDALS", newGold);
                }
                else
                {
                    newGold = 1;
                    PlayerPrefs.SetInt("GOLD_MEDALS", newGold);
                }
            }
            else
            {
                if (PlayerPrefs.HasKey("GOLD_MEDALS"))
                {
                    newGold = PlayerPrefs.GetInt("GOLD_MEDALS");
                }
            }
            //silver
            if (silver > 0)
            {
                if (PlayerPrefs.HasKey("SILVER_MEDALS"))
                {
                    newSilver = PlayerPrefs.GetInt("SILVER_MEDALS");
                    newSilver += silver;
                    PlayerPrefs.SetInt("SILVER_MEDALS", newSilver);
                }
                else
                {
                    newSilver = 1;
                    PlayerPrefs.SetInt("SILVER_MEDALS", newSilver);
                }
            }
            else
            {
                if (PlayerPrefs.HasKey("SILVER_MEDALS"))
                {
                    newSilver = PlayerPrefs.GetInt("SILVER_MEDALS");
                }
            }


            // The first call ever sets the outlow unlock with no condition; showUnlockOutOfLow is
            // true only on that call.
            if (PlayerPrefs.HasKey("CAN_PLAY_OUTLOW"))
            {
                showUnlockOutOfLow = false;
            }
            else
            {
                PlayerPrefs.SetInt("CAN_PLAY_OUTLOW", 1);
                PlayerWebDataManagement.SetFielsValue("CAN_PLAY_OUTLOW", "1");
                showUnlockOutOfLow = true;
            }

            if (PlayerPrefs.HasKey("CAN_PLAY_LEGEND"))
            {
                showUnlockLegend = false;
            }
            else
            {
                // The legend unlock needs at least two medals of any colour; for example, 1 gold
                // and 1 silver qualifies.
                if ((newGold + newSilver) >= 2)
                {
                    PlayerPrefs.SetInt("CAN_PLAY_LEGEND", 1);
                    PlayerWebDataManagement.SetFielsValue("CAN_PLAY_LEGEND", "1");
                    showUnlockLegend = true;
                }
            }

        // Sends totals, not increments, so repeated posts overwrite the server row instead of
        // adding to it.
        yield return StartCoroutine(ie_saveMedalsRewards(newGold, newSilver));	
		
    }

        /// <summary>
        /// Posts the gold and silver totals to "medals_rewards". On success it waits for the
        /// world-rank recomputation before logging. When offline it stores "gold@silver", e.g.
        /// "2@1".
        /// </summary>
        IEnumerator ie_saveMedalsRewards(int gold, int silver)
        {
            if (!PlayerPrefs.HasKey("AVATAR_CODE"))
            {
                PlayerPrefs.SetInt("AVATAR_CODE",0);
            }	

            string newURL = LeaderBoardURL;

            string table = "medals_rewards";

            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                //EXIT.. NO INTERNET CONN...
                PlayerPrefs.SetString("NEED_UPDATE_BEST_WON_MEDALS", gold + "@" + silver);
            }
            else
            {
                WWWForm form2 = new WWWForm();
                form2.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
                form2.AddField("country", PlayerPrefs.GetString("countryCode"));
                form2.AddField("type", PlayerPrefs.GetString("LOGIN_TYPE"));
                form2.AddField("uniqueId", PlayerPrefs.GetString("UNIQUE_IDENTIFIER"));
                form2.AddField("table", table);
                form2.AddField("valueGoldWon", gold.ToString());
                form2.AddField("valueSilverWon", silver.ToString());
                form2.AddField("freeInt", PlayerPrefs.GetInt("AVATAR_CODE").ToString());

                form2.AddField("freeString", "NULL");

                WWW www = new WWW(newURL, form2);

                yield return www;
                if (!string.IsNullOrEmpty(www.error))
                {
                    Debug.Log("saveMedalsRewards ERROR : " + www.error);
                }
                else
                {
                    if (www.text.Contains("done"))
                    {
                    }
                    // The world rank depends on the medal counts just saved, so it is recomputed
                    // and awaited here.
                    yield return StartCoroutine(ie_saveWorldRank());

                    Debug.Log("********************* saveMedalsRewards ************************* : " + www.text + " gold : " + gold + " silver : " + silver);
                   string tmpDebugMessage = "********************* saveMedalsRewards going to ie_saveWorldRank ************************* :  gold : " + gold.ToString() + " silver : " + silver.ToString();
					
					
					StartCoroutine(GallaDex.CardsUtility.BBCommonStaticFunctions.logDataOnWebserver(tmpDebugMessage));
                }
            }

        }

        /// <summary>
        /// Posts the won percentage together with the hand counts and the player mail. When offline
        /// it stores "percentage@total@won", the exact format that Start splits and replays.
        /// </summary>
        IEnumerator savePercentageValue(float percentage, int totHands, int wonHands)
        {
            if (!PlayerPrefs.HasKey("AVATAR_CODE"))
            {
                PlayerPrefs.SetInt("AVATAR_CODE",0);
            }	

            string newURL = LeaderBoardURL;

            string table = "winning_percentage";

            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                //EXIT.. NO INTERNET CONN...
                PlayerPrefs.SetString("NEED_UPDATE_BEST_WON_PERCENTAGE", (percentage.ToString() + "@" + totHands.ToString()) + "@" + wonHands);
            }
            else
            {
                WWWForm form2 = new WWWForm();
                form2.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
                form2.AddField("country", PlayerPrefs.GetString("countryCode"));
                form2.AddField("type", PlayerPrefs.GetString("LOGIN_TYPE"));
                form2.AddField("uniqueId", PlayerPrefs.GetString("UNIQUE_IDENTIFIER"));
                form2.AddField("table", table);
                form2.AddField("valueTotHands", totHands.ToString());
                form2.AddField("valueWonHands", wonHands.ToString());
                form2.AddField("percentage", percentage.ToString());
                form2.AddField("freeInt", PlayerPrefs.GetInt("AVATAR_CODE").ToString());
                form2.AddField("freeString", "NULL");
                form2.AddField("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
                
                WWW www = new WWW(newURL, form2);

                yield return www;
                if (!string.IsNullOrEmpty(www.error))
                {
                    Debug.Log("ERROR : " + www.error);
                }
                else
                {
                    if (www.text.Contains("done"))
                    {

                    }
                    Debug.Log("********************* savePercentageValue ************************* : " + www.text);
                }
            }

        }
	
	/// <summary>
	/// Posts the stored bounty total, read after one frame, to "bounty_hunter"; the eliminatedBots
	/// parameter is not used. When offline nothing is stored.
	/// </summary>
	IEnumerator ie_saveLeaderBoardDataBountyHunter(int eliminatedBots)
    {
        if (!PlayerPrefs.HasKey("AVATAR_CODE"))
        {
            PlayerPrefs.SetInt("AVATAR_CODE",0);
        }	

        string newURL = LeaderBoardURL;
       
        string table = "";
        string valueToInsert = "";

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            WWWForm form2 = new WWWForm();
            yield return new WaitForEndOfFrame();
            valueToInsert = PlayerPrefs.GetInt("BEST_BOUNTY_HUNTER").ToString();
            table = "bounty_hunter";
			



            form2 = new WWWForm();
            form2.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
            form2.AddField("country", PlayerPrefs.GetString("countryCode"));
            form2.AddField("type", PlayerPrefs.GetString("LOGIN_TYPE"));
            form2.AddField("uniqueId", PlayerPrefs.GetString("UNIQUE_IDENTIFIER"));
            form2.AddField("table", table);
            form2.AddField("value", valueToInsert);
            form2.AddField("freeInt", PlayerPrefs.GetInt("AVATAR_CODE").ToString());
            form2.AddField("freeString", "NULL");



            WWW www = new WWW(newURL, form2);
			yield return www;
			if (string.IsNullOrEmpty(www.error))
			{
				if (www.text.Contains("done"))
                {
                    // A "done" reply triggers a world-rank upload that is started without being
                    // awaited.
                    StartCoroutine(ie_saveWorldRank());
                    
                }
				Debug.Log("ie_saveLeaderBoardData : " + www.text);
			}	
        }

    }

    /// <summary>
    /// World score: when there is any gold, (gold * 2 + silver) * captured, e.g. (2 * 2 + 1) * 10 =
    /// 50; with silver only, silver * captured, e.g. 3 * 10 = 30. With no medals it exits without
    /// posting.
    /// </summary>
    IEnumerator ie_saveWorldRank()
    {
        if (!PlayerPrefs.HasKey("AVATAR_CODE"))
        {
            PlayerPrefs.SetInt("AVATAR_CODE",0);
        }	

        string newURL = LeaderBoardURL;
       
        string table = "world_rank";
        string valueToInsert = "";


        int valCaptured = PlayerPrefs.GetInt("BEST_BOUNTY_HUNTER");

        int[] myMedals = getMedalsRewars();
        int goldMedals = myMedals[0];
        int silverMedals = myMedals[1];
        int wordlRank = 0;
        if (goldMedals > 0)
        {
            wordlRank = ((goldMedals * 2) + silverMedals) * valCaptured;
        }
        else if (silverMedals > 0)
        {
            wordlRank = valCaptured * silverMedals;
        }
        else
        {
            // No medals means there is nothing to rank, so nothing is sent even when online.
            yield break;
        }


        valueToInsert = wordlRank.ToString();
        Debug.Log(">>>>>>>>>>>>>>>>>>>> ### **************** ### >>>>>>>>>>>>>>>>>>>>>< ie_saveWorldRank goldMedals : " + goldMedals + " silverMedals : " + silverMedals + " captured : " + valCaptured + " toInsert : " + wordlRank);
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            WWWForm form2 = new WWWForm();
            yield return new WaitForEndOfFrame();




            form2 = new WWWForm();
            form2.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
            form2.AddField("country", PlayerPrefs.GetString("countryCode"));
            form2.AddField("type", PlayerPrefs.GetString("LOGIN_TYPE"));
            form2.AddField("uniqueId", PlayerPrefs.GetString("UNIQUE_IDENTIFIER"));
            form2.AddField("table", table);
            form2.AddField("value", valueToInsert);
            form2.AddField("freeInt", PlayerPrefs.GetInt("AVATAR_CODE").ToString());
            form2.AddField("freeString", "NULL");



            WWW www = new WWW(newURL, form2);
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                if (www.text.Contains("done"))
                {
                }
                Debug.Log("ie_saveWorldRank : " + www.text);
            }
        }

    }


    void updateLeaderBoardDataAfterGotInternet()
    {
    }


    /// <summary>
    /// Returns false when offline without touching the UI. Otherwise it clears the rows, switches
    /// panels, starts the async fetch and returns true before any data arrives.
    /// </summary>
    bool popolateLeaderboard(LeaderBoardMessage _type, TotWinningType winType)
    {

        bool ret = true;
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ret = false;

        }
        else
        {

            // Destroy runs at the end of the frame, before the new rows arrive after the web
            // response, so old and new rows never mix. The root itself is included if it carries a
            // LayoutElement.
            GameObject[] itemsToDelete = leaderBoardContenRoot.GetComponentsInChildren<LayoutElement>().Select(t => t.gameObject).ToArray();
            foreach (GameObject item in itemsToDelete)
            {
                Destroy(item);
            }

            PanelManLeaderboard.SetActive(false);
            PanelViewleaderBoard.SetActive(true);
            StartCoroutine(ie_popolateLeaderboard(_type, winType));
        }
        return ret;
	}


/// <summary>
/// Chooses the row prefab (dated rows for the daily challenge, medal rows for medals, a default row
/// otherwise), maps the board to an action name and header text, fetches up to 100 lines, and
/// builds one row per line.
/// </summary>
IEnumerator ie_popolateLeaderboard(LeaderBoardMessage _type, TotWinningType totWinningType)
{
        GameObject leaderboardItem = null;
        if (_type == LeaderBoardMessage.DailyChallengeWinning)
        {
            leaderboardItem = Resources.Load("PlayersRankingItemDate") as GameObject;
        }
        else
        {
            switch (_type)
            {
                case LeaderBoardMessage.MedalsRewards:
                    leaderboardItem = Resources.Load("PlayersRankItemMedalsRewards") as GameObject;
                    break;
                default:
                    leaderboardItem = Resources.Load("PlayersRankingItem") as GameObject;
                    break;
            }

        }

		PanelViewleaderBoard.transform.Find("TextLoadind").GetComponent<Text>().text = "Loading...";
        string newURL = LeaderBoardURLGetStats;
        string postData = "";
        // Decides whether the value field is formatted as cash or shown raw; it is true only for
        // the daily-challenge and total-winning boards.
        bool isCoinsValue = false;
        switch (_type)
        {
            case LeaderBoardMessage.WorldRank:
                postData = "getWorldRank";
                    PanelViewleaderBoard.transform.Find("ScrollViewRanking/TextLeaderboardType").GetComponent<Text>().text = "World Rank";
                break;
            case LeaderBoardMessage.BountyHunter:
                    postData = "getBountyHunter";
                    PanelViewleaderBoard.transform.Find("ScrollViewRanking/TextLeaderboardType").GetComponent<Text>().text = "Bounty Hunter";
                break;
            case LeaderBoardMessage.DailyChallengeWinning:
                postData = "global_Skill_Tournament";
                    isCoinsValue = true;
                    PanelViewleaderBoard.transform.Find("ScrollViewRanking/TextLeaderboardType").GetComponent<Text>().text = "Skill Tournament";
                break;
            case LeaderBoardMessage.ExperiencesPoints:
                postData = "experiences_Points";
                    PanelViewleaderBoard.transform.Find("ScrollViewRanking/TextLeaderboardType").GetComponent<Text>().text = "Experience Points";
                break;
            case LeaderBoardMessage.TotalWinning:
                switch (totWinningType)
                {
                    case TotWinningType._10_000:
                        postData = "tot_Winning_seq_10k";
                        break;
                    case TotWinningType._100_000:
                        postData = "tot_Winning_seq_100k";
                        break;
                    case TotWinningType._1_000_000_000:
                        postData = "tot_Winning_seq_1000k";
                        break;
                    case TotWinningType._10_000_000_000:
                        postData = "tot_Winning_seq_10000k";
                        break;
                }
                isCoinsValue = true;
                    PanelViewleaderBoard.transform.Find("ScrollViewRanking/TextLeaderboardType").GetComponent<Text>().text = "Total Winning";
                break;
            case LeaderBoardMessage.Percentage:
                    postData = "winning_percentage";
                    isCoinsValue = false;
                    PanelViewleaderBoard.transform.Find("ScrollViewRanking/TextLeaderboardType").GetComponent<Text>().text = "Hands Won % (On Min. 10 Hands)";
                break;
            case LeaderBoardMessage.TotalWinningBountyBonus:
                postData = "tot_Winning_bountyBonus";
                break;
	        case LeaderBoardMessage.MedalsRewards:
                    PanelViewleaderBoard.transform.Find("ScrollViewRanking/TextLeaderboardType").GetComponent<Text>().text = "Medals Rewards";
                    postData = "medals_rewards";
				isCoinsValue = false;
                break;


        }

        bool gotData = true;
        WWWForm form = new WWWForm();
		GameObject localItem = null;
		int totalItems = 0;

        form.AddField("action", postData);
        form.AddField("limit", "100");
        WWW www = new WWW(newURL, form);
        yield return www;
        // On error, the "Loading..." text stays on screen and no rows are built.
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("ERROR : " + www.error);
            gotData = false;

        }
        else
        {
       		Debug.Log("SUCCESS : " + www.text);
			PanelViewleaderBoard.transform.Find("TextLoadind").GetComponent<Text>().text = "";
        }

        if (gotData)
        {

				
            // Each line is "name@value@country@avatar" with an optional fifth field, e.g.
            // "Ann@1500@US@3". Lines shorter than five characters, such as a trailing empty line,
            // are skipped. The rank comes from the line index, so a skipped line in the middle
            // leaves a gap in the numbering.
            string[] str = www.text.Split ('\n');
			for (int i = 0; i < str.Length; i++) {
				if (str [i].Length >= 5) {
					totalItems++;
					string[] subText = str [i].Split ('@');

					GameObject newItem = Instantiate (leaderboardItem) as GameObject;

					// The country field names a texture resource; see getImageFromCountryCode for
					// empty and "XX" codes.
					newItem.transform.Find ("ImageCountry").GetComponent<RawImage> ().texture = getImageFromCountryCode(subText [2]) as Texture;
					newItem.transform.Find ("ImagePlayer").GetComponent<Image> ().sprite = dataContainerScriptable.PlayerAvatarList[int.Parse(subText [3])];
					newItem.transform.Find ("TextName").GetComponent<Text> ().text = subText [0];
					newItem.transform.Find ("TextRankPos").GetComponent<Text> ().text = (i + 1).ToString () + "°";
					if (isCoinsValue) {
						newItem.transform.Find ("TextValue").GetComponent<Text> ().text = BBChipController.getCashValueFromFloatStatic (float.Parse (subText [1]));
					} else {

						if (_type == LeaderBoardMessage.Percentage)
                        {
                            Debug.Log("---------------------->>> : " + subText [1]);
                            // Percentages are parsed and shown with two decimals, so "33.3333"
                            // shows as "33.33%".
                            newItem.transform.Find ("TextValue").GetComponent<Text> ().text = float.Parse(subText [1]).ToString("F2") + "%";
                        }
                        else
                        {
                            newItem.transform.Find ("TextValue").GetComponent<Text> ().text = subText [1];
                        }
					}




					// Rows whose name matches the local player are drawn in yellow. If several
					// match, the last one becomes localItem.
					if (subText [0] == PlayerPrefs.GetString("PLAYER_NAME")) {

						newItem.transform.Find ("TextName").GetComponent<Text> ().color = Color.yellow;
						newItem.transform.Find ("TextRankPos").GetComponent<Text> ().color = Color.yellow;
						newItem.transform.Find ("TextValue").GetComponent<Text> ().color = Color.yellow;
						Debug.Log ("---------------->> ScrollViewRanking pos : " + ScrollViewRanking.verticalNormalizedPosition);



						localItem = newItem;
						// Renaming the row lets it be found again by name under the content root;
						// the other rows keep their prefab clone names.
						localItem.name = PlayerPrefs.GetString("PLAYER_NAME");
						Debug.Log ("localItem.name 1 : " + localItem.name);
					}

					switch (_type)
					{
						case LeaderBoardMessage.DailyChallengeWinning:
							newItem.transform.Find ("TextDate").GetComponent<Text> ().text = subText [4];
							if (subText [0] == PlayerPrefs.GetString("PLAYER_NAME")) {
								newItem.transform.Find ("TextDate").GetComponent<Text> ().color = Color.yellow;
							}

							// Daily-challenge rows show "n.a" as their rank, so FindPlayerItem
							// matches neither of its rank ranges and always runs its scroll loop
							// for them.
							newItem.transform.Find ("TextRankPos").GetComponent<Text>().text = "n.a";
							var btn = newItem.transform.Find("ButtonZoom").GetComponent<Button>();

							// The date is written into the button name so gotZoomButton can read
							// it back; the lambda captures this row's own btn variable.
							newItem.transform.Find("ButtonZoom").gameObject.name = "ButtonZoom_" + subText [4];
							btn.onClick.AddListener(() => { gotZoomButton(btn.gameObject); });

							break;

                            case LeaderBoardMessage.MedalsRewards:
                                newItem.transform.Find("TextValueSilver").GetComponent<Text>().color = Color.yellow;
                                // The fifth field holds the silver count on medal rows.
                                newItem.transform.Find("TextValueSilver").GetComponent<Text>().text = subText [4];
						break;
					}

					// worldPositionStays is false, so the row keeps the prefab's local layout
					// values under the content root.
					newItem.transform.SetParent (leaderBoardContenRoot.transform, false);
				}
			}
		}

		// Scrolls only after every row has been parented, so the layout includes the whole list.
		if (localItem != null) {
			Debug.Log ("localItem.name 2 : " + localItem.name);

			Transform theLocalItem = leaderBoardContenRoot.Find (localItem.name);
            Debug.Log ("localItem.name 3 : " + theLocalItem.name);
			StartCoroutine (FindPlayerItem (ScrollViewRanking, theLocalItem.gameObject.GetComponent<RectTransform> (),totalItems));
		}
}

    

    /// <summary>
    /// Uses the row's rank text to choose a scroll. A row in the last eight positions sets the
    /// scrollbar to 0.001, a row in the top six leaves it unchanged, and any other row is searched
    /// for by stepping the scrollbar.
    /// </summary>
    private IEnumerator FindPlayerItem(ScrollRect scrollRect, RectTransform rect, int totalItems)
    {
		string tmpRankPos = rect.gameObject.transform.Find ("TextRankPos").GetComponent<Text> ().text;
		// For example, with 100 rows, ranks "93°" to "100°" take this branch.
		if (tmpRankPos == totalItems.ToString () + "°" 
            || tmpRankPos == (totalItems-1).ToString () + "°"             
            || tmpRankPos == (totalItems-2).ToString () + "°"            
            || tmpRankPos == (totalItems-3).ToString () + "°"            
            || tmpRankPos == (totalItems-4).ToString () + "°"           
            || tmpRankPos == (totalItems-5).ToString () + "°"          
            || tmpRankPos == (totalItems-6).ToString () + "°"
            || tmpRankPos == (totalItems-7).ToString () + "°") 
        {

			Canvas.ForceUpdateCanvases();
			// The canvases are forced to update before and after the change so the layout uses the
			// final content size within this frame.
			scrollRect.verticalScrollbar.value = 0.001f;
			Canvas.ForceUpdateCanvases();
			yield return new WaitForEndOfFrame ();
			yield break;
		}

		if (tmpRankPos == "1°" ||
			tmpRankPos == "2°"||
			tmpRankPos == "3°"||
			tmpRankPos == "4°"||
			tmpRankPos == "5°"||
			tmpRankPos == "6°"
		){
			yield break;
		}

		Camera cam = Camera.main;

		float i = 0.0f;
		int count = 0;
		int len = 70;

		// The scrollbar steps from 0 by 0.001 for up to 1000 steps, all within one frame since
		// nothing yields inside the loop. It stops at the 70th step on which the row is fully
		// visible, and the steps do not have to be consecutive.
		for (int j = 0; j < 1000; j++) 
		{
			Canvas.ForceUpdateCanvases();
			scrollRect.verticalScrollbar.value = i;
			Canvas.ForceUpdateCanvases();
			if (rect.IsFullyVisibleFrom(cam))
			{
				count++;
				if (count >= len) {
					yield break;
				}
			}
			i = i + 0.001f;

		} 

    }

    public void CenterToItem(RectTransform obj, RectTransform scrollTransform, ScrollRect scrollRect)
    {
        float YnewPosition = scrollTransform.anchorMin.y - obj.anchoredPosition.y;
		Debug.Log ("obj.anchoredPosition.y 4 : " + obj.anchoredPosition.y);
		// Adds the row's sibling fraction, e.g. sibling 25 of 100 adds 0.25.
		YnewPosition += ((float)obj.transform.GetSiblingIndex()/scrollRect.content.transform.childCount);
		Debug.Log ("obj.anchoredPosition.y 4A : " + YnewPosition + " : " + ((float)obj.transform.GetSiblingIndex()));
		Debug.Log ("obj.anchoredPosition.y 5 : " + YnewPosition);

		// The value is inverted and clamped to 0 to 1, so 1.3 becomes 0; the ScrollRect itself is
		// then set to the middle, 0.5.
		YnewPosition = Mathf.Clamp01(1f-YnewPosition);

		scrollRect.verticalNormalizedPosition = 0.5f;
		Debug.Log (YnewPosition);
    }

	    /// <summary>
	    /// Rebuilds the layout, then waits two frames so the ScrollRect sees the new content size
	    /// before the normalized position is applied.
	    /// </summary>
	    private IEnumerator AutoScroll(RectTransform container, ScrollRect scrollRect, float pos)
    {
        LayoutRebuilder.ForceRebuildLayoutImmediate(container);
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        scrollRect.verticalNormalizedPosition = pos;
    }

    /// <summary>
    /// Loads a texture resource named after the country code; an empty code or "XX" loads the
    /// "NULL" resource instead. A missing resource gives null, and the RawImage gets no texture.
    /// </summary>
    public Texture2D getImageFromCountryCode(string code)
    {
        Texture2D returnText;
        string tmpCode = code;
        if (tmpCode.Length == 0 || tmpCode == "XX")
        {
            returnText = Resources.Load("NULL") as Texture2D;
        }
        else
        {
            returnText = Resources.Load(tmpCode) as Texture2D; 
        }
        return returnText;
    }



    public void gotZoomButton(GameObject _go)
    {
        Debug.Log("gotZoomButton : " + _go.name);
        // The button name is "ButtonZoom_" followed by a hyphenated three-part date; splitting on
        // '_' and then '-' and rejoining gives the same date, e.g. "ButtonZoom_a-b-c" gives
        // "a-b-c". The parsing runs before the offline check, so a malformed name throws even when
        // offline.
        string[] myDate = _go.name.Split('_');
        string[] myDate1 = myDate[1].Split('-');
        string year = myDate1[0];
        string month = myDate1[1];
        string day = myDate1[2];
        string ConnectDate = year + "-" + month + "-" + day;

        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            // When offline, the current rows are kept and nothing is fetched.
            return;
        }



        GameObject[] itemsToDelete = leaderBoardContenRoot.GetComponentsInChildren<LayoutElement>().Select(t => t.gameObject).ToArray();
        foreach (GameObject item in itemsToDelete)
        {
            Destroy(item);
        }


        StartCoroutine(getRankingByDay(ConnectDate));
    }

    /// <summary>
    /// Fetches up to 100 daily-challenge rows for one date. Unlike the main list, each row keeps
    /// its line-based rank and cash-formatted value, and its zoom button is hidden so no further
    /// drill-down is offered.
    /// </summary>
    IEnumerator getRankingByDay(string theDate)
    {

        bool gotData = true;
        GameObject leaderboardItem = Resources.Load("PlayersRankingItemDate") as GameObject;
        PanelViewleaderBoard.transform.Find("TextLoadind").GetComponent<Text>().text = "Loading...";

        string newURL = LeaderBoardURLGetStats;
        string postData = "global_Skill_Tournament_day";

        WWWForm form = new WWWForm();
        form.AddField("action", postData);
        form.AddField("limit", "100");
        // The date is sent as built by gotZoomButton, in the same hyphen format the rows were
        // named with.
        form.AddField("dayof", theDate);
        WWW www = new WWW(newURL, form);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("ERROR : " + www.error);
            gotData = false;

        }
        else
        {
            PanelViewleaderBoard.transform.Find("TextLoadind").GetComponent<Text>().text = "";

        }

        if (gotData)
        {



            string[] str = www.text.Split('\n');
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i].Length >= 5)
                {

                    string[] subText = str[i].Split('@');

                    GameObject newItem = Instantiate(leaderboardItem) as GameObject;


                    newItem.transform.Find("ImageCountry").GetComponent<RawImage>().texture = getImageFromCountryCode(subText[2]) as Texture;
                    newItem.transform.Find("ImagePlayer").GetComponent<Image>().sprite = dataContainerScriptable.PlayerAvatarList[int.Parse(subText[3])];
                    newItem.transform.Find("TextName").GetComponent<Text>().text = subText[0];
					newItem.transform.Find("TextRankPos").GetComponent<Text>().text = (i+1).ToString () + "°";


                    newItem.transform.Find("TextValue").GetComponent<Text>().text = BBChipController.getCashValueFromFloatStatic(float.Parse(subText[1]));
                    if (subText[0] == PlayerPrefs.GetString("PLAYER_NAME"))
                    {
                        newItem.transform.Find("TextName").GetComponent<Text>().color = Color.yellow;
                        newItem.transform.Find("TextRankPos").GetComponent<Text>().color = Color.yellow;
                        newItem.transform.Find("TextValue").GetComponent<Text>().color = Color.yellow;
                    }



                    newItem.transform.Find("TextDate").GetComponent<Text>().text = subText[4];
                    if (subText[0] == PlayerPrefs.GetString("PLAYER_NAME"))
                    {

                        newItem.transform.Find("TextDate").GetComponent<Text>().color = Color.yellow;

                    }




                    newItem.transform.Find("TextRankPos").GetComponent<Text>().text = (i + 1).ToString() + "°";

                    newItem.transform.Find("ButtonZoom").gameObject.SetActive(false);



                    newItem.transform.SetParent(leaderBoardContenRoot.transform, false);



                }
            }
        }
    }

	public IEnumerator updateTotalWinningSequence(TotWinningType _type, float value)
	{
		yield break;
	}

    /// <summary>
    /// Example: 5 won out of 20 played gives 25. With no played key, the division uses 1 instead of
    /// 0.
    /// </summary>
    public static float getPlayedWonPercentage()
    {
		int tmpTotHands = getHandPlayed();
		float tmpPerc = ((float)getWonHands()/tmpTotHands) * 100f;
		return tmpPerc;
	}

	/// <summary>
	/// Increments the played-hands counter, except that the first call creates the key at 0, so
	/// three calls starting from no key leave 2.
	/// </summary>
	public static void updateHandPlayed()
	{
		if (PlayerPrefs.HasKey ("SAVED_playedHands")) {
			int tmpPlayed = PlayerPrefs.GetInt ("SAVED_playedHands");	
			tmpPlayed++;
			PlayerPrefs.SetInt ("SAVED_playedHands", tmpPlayed);
		} else {
			PlayerPrefs.SetInt ("SAVED_playedHands", 0);
		}
	}

	/// <summary>
	/// When the key is missing it stores 0 but returns 1 for this call, so the percentage divisions
	/// never divide by zero here; later calls read the stored 0.
	/// </summary>
	public static int getHandPlayed()
	{
		int tmpTotHands = 0;
		if (PlayerPrefs.HasKey ("SAVED_playedHands")) {
			tmpTotHands = PlayerPrefs.GetInt ("SAVED_playedHands");
		} else {
			PlayerPrefs.SetInt ("SAVED_playedHands", 0);
			tmpTotHands = 1;
		}

		return tmpTotHands;
	}

	/// <summary>
	/// Same counter pattern as updateHandPlayed: the first call only creates the key at 0.
	/// </summary>
	public static void updateWonHands()
	{
		if (PlayerPrefs.HasKey ("SAVED_wonHands")) {
			int tmpWon = PlayerPrefs.GetInt ("SAVED_wonHands");	
			tmpWon++;
			PlayerPrefs.SetInt ("SAVED_wonHands", tmpWon);
		} else {
			PlayerPrefs.SetInt ("SAVED_wonHands", 0);
		}
	}
		
	/// <summary>
	/// Returns 0 when the key is missing and writes 0, so later reads find the key.
	/// </summary>
	public static int getWonHands()
	{
		int tmpWonHands = 0;
		if (PlayerPrefs.HasKey ("SAVED_wonHands")) {
			tmpWonHands = PlayerPrefs.GetInt ("SAVED_wonHands");
		} else {
			PlayerPrefs.SetInt ("SAVED_wonHands", 0);
			tmpWonHands = 0;
		}

		return tmpWonHands;
	}



}
