/*
 * Drives the menu scene where the player picks difficulty, hand type and avatar before a hand
 * scene is loaded. Awake writes first-run defaults into PlayerPrefs and makes interactable only
 * the difficulty toggles that saved unlock keys allow. Start resets the static round values on
 * GameControllerInHandsScene. Button clicks are routed by the clicked object's name; a play button
 * copies the chosen toggles into static fields on TennesseHandHelper, draws four random bots, and
 * loads the "Loading" scene with BBLoading.sceneToLoad set. A daily challenge skips the hand type
 * panel and uses the saved daily hand type with Cowboy difficulty.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GallaDex.CardsUtility;

public class GameTypeChoiceContreller : MonoBehaviour
{
    /// <summary>
    /// When set, Start skips the stats update, and the game type play button loads the tutorial
    /// hand scene instead of sceneHandPlayToLoad.
    /// </summary>
    public bool isTutorialScene = false;
    /// <summary>
    /// Static fields keep their values across scene loads; this class only reads these two.
    /// </summary>
    public static string sceneHandPlayToLoad = "";
    public static bool loadingDailyChallenge = false;
    public GameObject PanelGameTypeChoice;
    public GameObject PanelPlayerAvatarChoice;
    public GameObject ImageCredits;
    public GameObject PanelInfoGameType;
    public GameObject GameTypeToggleRoot;
    public GameObject GameTypeDifficultToggleRoot;
    public Toggle Toggle_Advanced;
    public Transform togglePlayerAvatarRoot;
    public DataContainerScriptable scriptableData;
    public Toggle ToggleCrazyHands;

    void Awake()
    {
        // GOT_HAND_TYPE records that the defaults were written, so this block runs once and later
        // choices are not overwritten. The 222 hand type starts selected.
        if (!PlayerPrefs.HasKey("GOT_HAND_TYPE"))
        {
            PlayerPrefs.SetInt("Toggle_124", 0);
            PlayerPrefs.SetInt("Toggle_222", 1);
            PlayerPrefs.SetInt("Toggle_223", 0);
            PlayerPrefs.SetInt("Toggle_321", 0);
            PlayerPrefs.SetInt("Toggle_322", 0);
            PlayerPrefs.SetInt("Toggle_421", 0);
            PlayerPrefs.SetInt("Toggle_123", 0);
            PlayerPrefs.SetInt("GOT_HAND_TYPE", 1);
        }

        if (!PlayerPrefs.HasKey("GOT_DIFFICULT_TYPE"))
        {
            // Greenhorn starts as the only selected difficulty, guarded by GOT_DIFFICULT_TYPE in
            // the same way.
            PlayerPrefs.SetInt("Toggle_Greenhorn", 1);
            PlayerPrefs.SetInt("Toggle_Outlaw", 0);
            PlayerPrefs.SetInt("Toggle_Legend", 0);
            PlayerPrefs.SetInt("GOT_DIFFICULT_TYPE", 1);
            PlayerPrefs.SetInt("Toggle_Cowboy", 0);
        }

        // An unlocked Cowboy level replaces Greenhorn: the Greenhorn toggle becomes
        // non-interactable, and a saved Greenhorn choice is moved to Cowboy so the stored choice
        // does not stay on the disabled toggle.
        if (PlayerPrefs.HasKey("CAN_PLAY_COWBOY"))
        {
            // transform.Find with a plain name searches only direct children by exact name.
            // Renaming a toggle in the scene makes Find return null and GetComponent throw.
            GameTypeDifficultToggleRoot.transform.Find("Toggle_Cowboy").GetComponent<Toggle>().interactable = true;
            GameTypeDifficultToggleRoot.transform.Find("Toggle_Greenhorn").GetComponent<Toggle>().interactable = false;

            if (PlayerPrefs.GetInt("Toggle_Greenhorn") == 1)
            {
                PlayerPrefs.SetInt("Toggle_Cowboy", 1);
                PlayerPrefs.SetInt("Toggle_Greenhorn", 0);
            }
        }
        else
            GameTypeDifficultToggleRoot.transform.Find("Toggle_Cowboy").GetComponent<Toggle>().interactable = false;

        // Outlaw and Legend become interactable only when their unlock keys exist; only the key's
        // presence is checked, not its value.
        if (PlayerPrefs.HasKey("CAN_PLAY_OUTLOW"))
            GameTypeDifficultToggleRoot.transform.Find("Toggle_Outlaw").GetComponent<Toggle>().interactable = true;
        else
            GameTypeDifficultToggleRoot.transform.Find("Toggle_Outlaw").GetComponent<Toggle>().interactable = false;


        if (PlayerPrefs.HasKey("CAN_PLAY_LEGEND"))
            GameTypeDifficultToggleRoot.transform.Find("Toggle_Legend").GetComponent<Toggle>().interactable = true;
        else
            GameTypeDifficultToggleRoot.transform.Find("Toggle_Legend").GetComponent<Toggle>().interactable = false;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Both branches reset the same static round values: blinds of 0, 1 and 2, dealer seat 0,
        // last player seat 4. They also turn off automated human betting, which the Crazy Hands
        // toggle may have turned on earlier. Only the normal scene also runs the stats update.
        if (isTutorialScene)
        {
            GameControllerInHandsScene.staticAutomateHumanPlayerBet = false;
            GameControllerInHandsScene.RoundSavedDataContainer.openingBlind = 0;
            GameControllerInHandsScene.RoundSavedDataContainer.smallBlind = 1;
            GameControllerInHandsScene.RoundSavedDataContainer.bigBlind = 2;
            GameControllerInHandsScene.RoundSavedDataContainer.currentDealer = 0;
            GameControllerInHandsScene.RoundSavedDataContainer.currentLastPlayer = 4;
            GameControllerInHandsScene.RoundSavedDataContainer.lastCoinsForWinner = 0;
        }
        else
        {
            StartCoroutine(StatsManager.updateStats(StatsManager.StatsUpdateType.choiceScene));
            GameControllerInHandsScene.staticAutomateHumanPlayerBet = false;
            GameControllerInHandsScene.RoundSavedDataContainer.openingBlind = 0;
            GameControllerInHandsScene.RoundSavedDataContainer.smallBlind = 1;
            GameControllerInHandsScene.RoundSavedDataContainer.bigBlind = 2;
            GameControllerInHandsScene.RoundSavedDataContainer.currentDealer = 0;
            GameControllerInHandsScene.RoundSavedDataContainer.currentLastPlayer = 4;
            GameControllerInHandsScene.RoundSavedDataContainer.lastCoinsForWinner = 0;
        }
    }

    #region BUTTONS EVENTS
    /// <summary>
    /// action when a button has been cliked
    /// <param setup="_go">the clicked gameobject button</param>
    /// </summary>
    public void gotButtonClick(GameObject _go)
    {
        // The clicked object's name picks the action, so each button's GameObject name must match
        // a case exactly. Unknown names do nothing.
        switch (_go.name)
        {
            case "ButtonExitFromGameTypeChoice":
                PanelPlayerAvatarChoice.SetActive(true);
                PanelGameTypeChoice.SetActive(false);
                break;
            case "ButtonPlayFromPlayerAvatarChoice":
                PanelPlayerAvatarChoice.SetActive(false);
                // A daily challenge goes straight from the avatar panel to loading. It uses Cowboy
                // difficulty and the saved daily hand type instead of the game type toggles.
                if (loadingDailyChallenge)
                {
                    setGameDifficulty();
                    TennesseHandHelper.SharedGameHandType = GameControllerInHandsScene.RoundSavedDataContainer.dailyHandType;
                    setPlayerAvatar();
                    SetBotsAvatar();
                    if (Toggle_Advanced.isOn)
                        TennesseHandHelper.IsAdvancedView = true;
                    else
                        TennesseHandHelper.IsAdvancedView = false;
                    // Crazy Hands can only switch automated betting on; Start is what switches it
                    // back off.
                    if (ToggleCrazyHands.isOn)
                        GameControllerInHandsScene.staticAutomateHumanPlayerBet = true;
                    BBLoading.sceneToLoad = sceneHandPlayToLoad;
                    SceneManager.LoadSceneAsync("Loading");
                }
                else
                    PanelGameTypeChoice.SetActive(true);
                break;
            case "ButtonExitFromPlayerAvatarChoice":
                // Loads the scene at build index 0.
                SceneManager.LoadScene(0);
                break;
            case "ButtonPlayFromGameTypeChoice":
                // All shared settings are written before LoadSceneAsync starts the loading scene.
                setGameDifficulty();
                setGameTypeMode();
                setPlayerAvatar();
                SetBotsAvatar();

                if (Toggle_Advanced.isOn)
                    TennesseHandHelper.IsAdvancedView = true;
                else
                    TennesseHandHelper.IsAdvancedView = false;

                if (ToggleCrazyHands.isOn)
                    GameControllerInHandsScene.staticAutomateHumanPlayerBet = true;

                BBLoading.sceneToLoad = sceneHandPlayToLoad;
                // The tutorial overrides the scene to load and reads the bot timing settings.
                // PlayerPrefs.GetFloat gives 0 for a key that was never saved.
                if (isTutorialScene)
                {
                    GameControllerInHandsScene.RoundSavedDataContainer.BotsThinkingSeconds = PlayerPrefs.GetFloat("SliderBotsThinking");
                    GameControllerInHandsScene.RoundSavedDataContainer.SecsBetweenSelection = PlayerPrefs.GetFloat("SecsBetweenSelection");
                    GameControllerInHandsScene.isContinuingTheHand = false;
                    BBLoading.sceneToLoad = "GameHandSceneTutorial";
                }
                SceneManager.LoadSceneAsync("Loading");
                break;
            case "ButtonInfo_321":
            case "ButtonInfo_124":
            case "ButtonInfo_222":
            case "ButtonInfo_223":
            case "ButtonInfo_123":
            case "ButtonInfo_322":
            case "ButtonInfo_421":

                break;
            case "ButtonCredits":
                // Each click flips the credits image between shown and hidden.
                if (ImageCredits.activeSelf)
                {
                    ImageCredits.SetActive(false);
                }
                else
                {
                    ImageCredits.SetActive(true);
                }
                break;

        }
    }
    #endregion
    #region UTILS
    void setGameDifficulty()
    {
        // Daily challenges use Cowboy regardless of which toggle is on.
        if (loadingDailyChallenge)
            TennesseHandHelper.SharedGameHandDifficulty = TennesseHandHelper.GameHandDifficulty.Cowboy;
        else
        {
            // GetComponentsInChildren skips inactive toggles by default. If no toggle is on, the
            // shared difficulty keeps its previous value; if several are on, the last one in
            // hierarchy order wins; unrecognised names are ignored.
            foreach (Toggle toggle in GameTypeDifficultToggleRoot.GetComponentsInChildren<Toggle>())
            {
                if (toggle.isOn)
                {
                    switch (toggle.gameObject.name)
                    {
                        case "Toggle_Greenhorn":
                            TennesseHandHelper.SharedGameHandDifficulty = TennesseHandHelper.GameHandDifficulty.Greenhorn;
                            break;
                        case "Toggle_Cowboy":
                            TennesseHandHelper.SharedGameHandDifficulty = TennesseHandHelper.GameHandDifficulty.Cowboy;
                            break;
                        case "Toggle_Outlaw":
                            TennesseHandHelper.SharedGameHandDifficulty = TennesseHandHelper.GameHandDifficulty.Outlaw;
                            break;
                        case "Toggle_Legend":
                            TennesseHandHelper.SharedGameHandDifficulty = TennesseHandHelper.GameHandDifficulty.Legend;
                            break;
                    }

                }
            }
        }

    }
    /// <summary>
    /// Set the game type mode, calls before open next scene
    /// </summary>
    void setGameTypeMode()
    {
        // Follows the same rules as setGameDifficulty: the last toggle that is on wins, none on
        // leaves SharedGameHandType unchanged, and unrecognised names are ignored.
        foreach (Toggle toggle in GameTypeToggleRoot.GetComponentsInChildren<Toggle>())
        {
            if (toggle.isOn)
            {
                switch (toggle.gameObject.name)
                {
                    case "Toggle_123":
                        TennesseHandHelper.SharedGameHandType = TennesseHandHelper.GameHandType._123;
                        break;
                    case "Toggle_124":
                        TennesseHandHelper.SharedGameHandType = TennesseHandHelper.GameHandType._124;
                        break;
                    case "Toggle_222":
                        TennesseHandHelper.SharedGameHandType = TennesseHandHelper.GameHandType._222;
                        break;
                    case "Toggle_223":
                        TennesseHandHelper.SharedGameHandType = TennesseHandHelper.GameHandType._223;
                        break;
                    case "Toggle_321":
                        TennesseHandHelper.SharedGameHandType = TennesseHandHelper.GameHandType._321;
                        break;
                    case "Toggle_322":
                        TennesseHandHelper.SharedGameHandType = TennesseHandHelper.GameHandType._322;
                        break;
                    case "Toggle_421":
                        TennesseHandHelper.SharedGameHandType = TennesseHandHelper.GameHandType._421;
                        break;
                }

            }
        }
    }
    /// <summary>
    /// Set the player Avatar, calls before open next scene
    /// </summary>
    void setPlayerAvatar()
    {
        foreach (Toggle toggle in togglePlayerAvatarRoot.GetComponentsInChildren<Toggle>())
        {
            if (toggle.isOn)
            {

                // The avatar index is the number after the first underscore; for example, a toggle
                // named Toggle_3 gives 3. A name with no numeric part there makes this throw.
                int avatarIdx = int.Parse(toggle.gameObject.name.Split('_')[1]);
                TennesseHandHelper.playerAvatarIdx = avatarIdx;

                // Saved to PlayerPrefs so the choice lasts beyond this session, in addition to the
                // static field.
                PlayerPrefs.SetInt("AVATAR_CODE", avatarIdx);
            }

        }
    }
    /// <summary>
    /// Set the bots Avatar, calls before open next scene
    /// </summary>
    void SetBotsAvatar()
    {
        List<int> currentBotsAvatarIndex = new List<int>();
        List<string> currentBotsAvatarName = new List<string>();
        List<int> botsListTemp = new List<int>();
        // Builds a pool of every avatar index, then draws from it without replacement.
        for (int i = 0; i < scriptableData.BotsAvatarList.Count; i++)
        {
            botsListTemp.Add(i);
        }
        int randomValue;
        // Exactly four bots are drawn, so the avatar list needs at least four entries, and
        // BotsNames needs an entry for every avatar index.
        for (int i = 0; i < 4; i++)
        {
            // The integer Random.Range excludes its upper bound, so randomValue is a valid
            // position in the shrinking pool whenever the pool is not empty.
            randomValue = UnityEngine.Random.Range(0, botsListTemp.Count);
            currentBotsAvatarIndex.Add(botsListTemp[randomValue]);
            currentBotsAvatarName.Add(scriptableData.BotsNames[botsListTemp[randomValue]]);
            // Removing the drawn entry keeps the four bots distinct. For example, with six
            // avatars, drawing position 2 takes index 2 and leaves 0, 1, 3, 4 and 5.
            botsListTemp.RemoveAt(randomValue);
        }
        // New lists are assigned on each call, replacing any earlier selection rather than adding
        // to it.
        TennesseHandHelper.botsOnGameHand = currentBotsAvatarIndex;
        TennesseHandHelper.botsNameOnGameHand = currentBotsAvatarName;
    }
    #endregion

}
