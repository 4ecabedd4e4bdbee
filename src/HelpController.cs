/*
 * Shows or hides a help overlay of speech bubbles and counts wins that unlock extra hand types. A
 * marker file named by helpCheckFileName is the shared switch: gotOnOffButton creates or deletes
 * it, and OnEnable, gotMainMenuEnabled and gotHandScenePhase check it to decide whether
 * componentsRoot is visible. OnEnable loads the SceneHelpData entry for currentScene. During a
 * hand, gotHandScenePhase swaps that entry for each phase string and activates the matching bubble
 * roots, and gotButtonClick then opens or closes single bubbles. setHandTypeUnlock counts wins in
 * PlayerPrefs and writes unlock_ files, which setLockUnlockHands turns into enabled toggles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GallaDex.CardsUtility;

/// <summary>
/// OnEnable reads currentScene and sceneHelpDatas as soon as the component is enabled, so both must
/// be set before then.
/// </summary>
public class HelpController : MonoBehaviour
{
    /// <summary>
    /// Name of the marker file. When it exists, the overlay is hidden and the indicator is red.
    /// When it is missing, the overlay is shown (except in GameHand before a phase arrives) and the
    /// indicator is green.
    /// </summary>
    private const string helpCheckFileName = "helpCheck";

    /// <summary>
    /// Read only in the MENOVER phase, to check the table state of the entry at index 2 of
    /// allPlayersPlayerDataList before time is frozen.
    /// </summary>
    public GameControllerInHandsScene gameController;

	/// <summary>
	/// Parent of all help visuals; every show or hide decision in this class is a SetActive call on
	/// this object.
	/// </summary>
	public GameObject componentsRoot;

    /// <summary>
    /// Indicator that is set red whenever the marker file is found or created, and green whenever
    /// it is missing or deleted.
    /// </summary>
    public Image imageGreenRedOnEsttings;
    /// <summary>
    /// Lock overlays for hand types, each matched by a name substring such as _123;
    /// setLockUnlockHands hides the first match when that hand is unlocked.
    /// </summary>
    public Image[] ImagesForUnlockHandsType;
    /// <summary>
    /// Hand-type toggles matched by the same substrings; only the first toggle whose name contains
    /// a suffix is made interactable or locked.
    /// </summary>
    public Toggle[] ToglesForUnlockHandsType;


    /// <summary>
    /// Selects which sceneHelpDatas entry OnEnable loads and which branch gotButtonClick runs;
    /// gotHandScenePhase does not change it.
    /// </summary>
    public HelpSceneList currentScene;
    /// <summary>
    /// Lookup table keyed by helpScene and, for GameHand entries, also by phase. List.Find returns
    /// the first match, so a duplicate key after the first is never used.
    /// </summary>
    public List<SceneHelpData> sceneHelpDatas;
    /// <summary>
    /// Entry whose bubbles are currently handled. OnEnable sets it, and each recognized phase in
    /// gotHandScenePhase replaces it. It becomes null when a lookup finds nothing, and any later
    /// member access then throws.
    /// </summary>
    public SceneHelpData currentSceneHelpData;

    /// <summary>
    /// Syncs the overlay and indicator with the marker file: if the file is present, componentsRoot
    /// is hidden and the indicator painted red; if absent, it is shown and painted green. Unlike
    /// OnEnable, it applies no special case for GameHand and does not refresh hand locks.
    /// </summary>
    private void gotMainMenuEnabled()
    {
		Debug.Log ("HelpController->gotMainMenuEnabled");
		if (BBCommonStaticFunctions.fileExists (helpCheckFileName)) {
			imageGreenRedOnEsttings.color = Color.red;
			componentsRoot.SetActive (false);
		} else {
			imageGreenRedOnEsttings.color = Color.green;
			componentsRoot.SetActive (true);
		}
    }
    /// <summary>
    /// Writes a log line and changes no state.
    /// </summary>
    private void gotActivateSettings()
    {
		Debug.Log ("HelpController->gotActivateSettings");
    }

	/// <summary>
	/// Flips the marker file and updates the visuals to match the new state at once, without
	/// waiting for OnEnable. Calls therefore alternate between hidden with red and shown with
	/// green.
	/// </summary>
	public void gotOnOffButton(GameObject _go)
	{
		if (BBCommonStaticFunctions.fileExists (helpCheckFileName)) {
			BBCommonStaticFunctions.fileDelete (helpCheckFileName);
			imageGreenRedOnEsttings.color = Color.green;
			componentsRoot.SetActive(true);
		} else {
			// The contents are never read back in this class; only the file's existence is tested
			// elsewhere.
			List<string> list = new List<string>();
			list.Add("activate\n");
			BBCommonStaticFunctions.saveStringList(list, helpCheckFileName, false);
			imageGreenRedOnEsttings.color = Color.red;
			componentsRoot.SetActive (false);
		}
	}



	/// <summary>
	/// Toggles the help bubble whose button name equals the clicked object's name. Opening a bubble
	/// closes every bubble with a different image name and hides extraImages; closing the open
	/// bubble shows extraImages again. Example: bubbles A, B and C with A open. Clicking B's button
	/// enables B, disables A and C, and hides the extras. Clicking B again disables B and shows the
	/// extras.
	/// </summary>
	public void gotButtonClick(GameObject _go)
	{
        // Clears any freeze set by freezeFor before anything else, so any click on a bubble
        // resumes a paused hand, even one that matches no bubble.
        Time.timeScale = 1;

		// Branches on currentScene rather than on currentSceneHelpData.helpScene. The GameHand
		// branch adds a phaseRoot check; the other branches apply the same toggle rule.
		switch (currentScene)
		{
			case HelpSceneList.MainMenu:
                    for(int i = 0; i < currentSceneHelpData.bubblesDtataList.Count; i++)
                    {
                        // Matching is by GameObject name, so buttons with equal names in different
                        // bubbles all match. They are processed in list order, and a later match
                        // can close an image that an earlier match just opened.
                        if (currentSceneHelpData.bubblesDtataList[i].button.name == _go.name)
                        {
                            if (currentSceneHelpData.bubblesDtataList[i].helpImgContainer.enabled == true)
                            {
                                // Closing the open bubble leaves the other bubbles untouched and
                                // brings the extra images back.
                                currentSceneHelpData.bubblesDtataList[i].helpImgContainer.enabled = false;
                                if (currentSceneHelpData.extraImages.Count > 0)
                                {
                                    foreach (GameObject _exGo in currentSceneHelpData.extraImages)
                                    {
                                        _exGo.SetActive(true);
                                    }
                                }
                            }
                            else
                            { 
                                currentSceneHelpData.bubblesDtataList[i].helpImgContainer.enabled = true;
                                for (int j = 0; j < currentSceneHelpData.bubblesDtataList.Count; j++)
                                {
                                    // Compares image names, not references, so bubbles sharing the
                                    // clicked bubble's image name are left as they are.
                                    if (currentSceneHelpData.bubblesDtataList[j].helpImgContainer.name != currentSceneHelpData.bubblesDtataList[i].helpImgContainer.name)
                                    {
                                        currentSceneHelpData.bubblesDtataList[j].helpImgContainer.enabled = false;
                                    }
                                }
                                if (currentSceneHelpData.extraImages.Count > 0)
                                {
                                    foreach (GameObject _exGo in currentSceneHelpData.extraImages)
                                    {
                                        _exGo.SetActive(false);
                                    }
                                }
                            }
                        }
                    }
				break;
            // Uses whichever entry gotHandScenePhase loaded last, which may differ from the one
            // OnEnable found.
            case HelpSceneList.GameHand:
                    for (int i = 0; i < currentSceneHelpData.bubblesDtataList.Count; i++)
                    {
                        // Only bubbles whose phaseRoot is active can be toggled here, so buttons
                        // of another phase are ignored even if their names collide. activeSelf
                        // ignores parent objects, so an inactive ancestor does not block the
                        // match.
                        if (currentSceneHelpData.bubblesDtataList[i].phaseRoot.activeSelf == true && currentSceneHelpData.bubblesDtataList[i].button.name == _go.name)
                        {
                            if (currentSceneHelpData.bubblesDtataList[i].helpImgContainer.enabled == true)
                            {
                                currentSceneHelpData.bubblesDtataList[i].helpImgContainer.enabled = false;
                                if (currentSceneHelpData.extraImages.Count > 0)
                                {
                                    foreach (GameObject _exGo in currentSceneHelpData.extraImages)
                                    {
                                        _exGo.SetActive(true);
                                    }
                                }
                            }
                            else
                            {
                                currentSceneHelpData.bubblesDtataList[i].helpImgContainer.enabled = true;
                                for (int j = 0; j < currentSceneHelpData.bubblesDtataList.Count; j++)
                                {
                                    if (currentSceneHelpData.bubblesDtataList[j].helpImgContainer.name != currentSceneHelpData.bubblesDtataList[i].helpImgContainer.name)
                                    {
                                        currentSceneHelpData.bubblesDtataList[j].helpImgContainer.enabled = false;
                                    }
                                }
                                if (currentSceneHelpData.extraImages.Count > 0)
                                {
                                    foreach (GameObject _exGo in currentSceneHelpData.extraImages)
                                    {
                                        _exGo.SetActive(false);
                                    }
                                }
                            }
                        }
                    }
                    break;
            // Same rule as MainMenu, with no phaseRoot check.
            case HelpSceneList.ConfigureHand:
                    for (int i = 0; i < currentSceneHelpData.bubblesDtataList.Count; i++)
                    {
                        if (currentSceneHelpData.bubblesDtataList[i].button.name == _go.name)
                        {
                            if (currentSceneHelpData.bubblesDtataList[i].helpImgContainer.enabled == true)
                            {
                                currentSceneHelpData.bubblesDtataList[i].helpImgContainer.enabled = false;
                                if (currentSceneHelpData.extraImages.Count > 0)
                                {
                                    foreach (GameObject _exGo in currentSceneHelpData.extraImages)
                                    {
                                        _exGo.SetActive(true);
                                    }
                                }
                            }
                            else
                            {
                                currentSceneHelpData.bubblesDtataList[i].helpImgContainer.enabled = true;
                                for (int j = 0; j < currentSceneHelpData.bubblesDtataList.Count; j++)
                                {
                                    if (currentSceneHelpData.bubblesDtataList[j].helpImgContainer.name != currentSceneHelpData.bubblesDtataList[i].helpImgContainer.name)
                                    {
                                        currentSceneHelpData.bubblesDtataList[j].helpImgContainer.enabled = false;
                                    }
                                }
                                if (currentSceneHelpData.extraImages.Count > 0)
                                {
                                    foreach (GameObject _exGo in currentSceneHelpData.extraImages)
                                    {
                                        _exGo.SetActive(false);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case HelpSceneList.ConfigureHandAvatarChoice:
                        for (int i = 0; i < currentSceneHelpData.bubblesDtataList.Count; i++)
                        {
                            if (currentSceneHelpData.bubblesDtataList[i].button.name == _go.name)
                            {
                                if (currentSceneHelpData.bubblesDtataList[i].helpImgContainer.enabled == true)
                                {
                                    currentSceneHelpData.bubblesDtataList[i].helpImgContainer.enabled = false;
                                    if (currentSceneHelpData.extraImages.Count > 0)
                                    {
                                        foreach (GameObject _exGo in currentSceneHelpData.extraImages)
                                        {
                                            _exGo.SetActive(true);
                                        }
                                    }
                                }
                                else
                                {
                                    currentSceneHelpData.bubblesDtataList[i].helpImgContainer.enabled = true;
                                    for (int j = 0; j < currentSceneHelpData.bubblesDtataList.Count; j++)
                                    {
                                        if (currentSceneHelpData.bubblesDtataList[j].helpImgContainer.name != currentSceneHelpData.bubblesDtataList[i].helpImgContainer.name)
                                        {
                                            currentSceneHelpData.bubblesDtataList[j].helpImgContainer.enabled = false;
                                        }
                                    }
                                    if (currentSceneHelpData.extraImages.Count > 0)
                                    {
                                        foreach (GameObject _exGo in currentSceneHelpData.extraImages)
                                        {
                                            _exGo.SetActive(false);
                                        }
                                    }
                                }
                            }
                        }
                        break;
        }
	}

    /// <summary>
    /// One bubble's settings. helpImgContainer is the image turned on and off, and button supplies
    /// the name that clicks are matched on. phase is the GameHand phase the bubble belongs to
    /// (Blinds unless set), and phaseRoot is the object activated for that phase.
    /// </summary>
    [System.Serializable]
    public class BubblesData
    {
        public Image helpImgContainer;
        public GameObject button;
        public SceneHandPhases phase = SceneHandPhases.Blinds;
        public GameObject phaseRoot;
    }

    /// <summary>
    /// One help configuration. helpScene and phase are the keys that OnEnable and gotHandScenePhase
    /// search on, and bubblesDtataList holds the toggleable bubbles. extraImages are shown whenever
    /// a bubble closes and hidden whenever one opens.
    /// </summary>
    [System.Serializable]
    public class SceneHelpData
    {
        public HelpSceneList helpScene;
        public SceneHandPhases phase;
        public List<BubblesData> bubblesDtataList;
        public List<GameObject> extraImages;
    }

    /// <summary>
    /// Scene keys; currentScene must name one of these, and sceneHelpDatas must contain an entry
    /// for it.
    /// </summary>
    public enum HelpSceneList
    {
        MainMenu,
        ConfigureHand,
        GameHand,
        ConfigureHandAvatarChoice
    }
    /// <summary>
    /// Phases of a hand; gotHandScenePhase maps its upper-case phase strings onto these values,
    /// both for the entry lookup and for the bubble filter.
    /// </summary>
    public enum SceneHandPhases
    {
        Blinds,
        Hole,
        Launch,
        Boat,
        MenOver,
        Turn,
        River,
        Showdown
    }

    /// <summary>
    /// Loads the entry for currentScene and sets the initial visibility. With the marker file
    /// present, all four scenes hide the overlay. Without it, all are shown except GameHand, which
    /// stays hidden until gotHandScenePhase shows it. ConfigureHand refreshes the hand locks in
    /// both cases.
    /// </summary>
    private void OnEnable()
    {
        // Find returns the first entry for currentScene, or null. A null result makes the
        // following log line throw, so sceneHelpDatas needs an entry for every scene this
        // component is enabled in.
        currentSceneHelpData = sceneHelpDatas.Find(item => item.helpScene == currentScene);

        Debug.Log("HELP System OnEnable file : " + BBCommonStaticFunctions.fileExists(helpCheckFileName) + " : " + currentSceneHelpData.helpScene.ToString());


        if (BBCommonStaticFunctions.fileExists(helpCheckFileName))
        {
            switch(currentSceneHelpData.helpScene)
            {
                case HelpSceneList.GameHand:
                    componentsRoot.SetActive(false);
                    break;
                case HelpSceneList.MainMenu:
                    componentsRoot.SetActive(false);
                    break;
                case HelpSceneList.ConfigureHand:
                    componentsRoot.SetActive(false);
                    setLockUnlockHands();
                    break;
                case HelpSceneList.ConfigureHandAvatarChoice:
                    componentsRoot.SetActive(false);
                    break;
            }
        }
        else
        {
            switch (currentSceneHelpData.helpScene)
            {
                case HelpSceneList.ConfigureHand:
                    componentsRoot.SetActive(true);
                    setLockUnlockHands();
                    break;
                case HelpSceneList.MainMenu:
                    componentsRoot.SetActive(true);
                    break;
                case HelpSceneList.GameHand:
                    componentsRoot.SetActive(false);
                    break;
                case HelpSceneList.ConfigureHandAvatarChoice:
                    componentsRoot.SetActive(true);
                    break;
            }
        }
    }

    void Start()
    {
    }

    /// <summary>
    /// Counts one win and returns true when the count lands on an unlock threshold. The very first
    /// call only stores 1 and returns false. Later calls increment the stored count and unlock on
    /// exactly 3, 6, 9, 12, 15 or 18. Example: a stored 5 becomes 6, unlock_123 is saved and true
    /// is returned; a stored 18 becomes 19 and nothing unlocks. Because the thresholds are equality
    /// tests, each unlock fires once as the count reaches it, and none fires after 18.
    /// </summary>
    public static bool setHandTypeUnlock()
    {
        bool unlockImageFlag = false;
        // PlayerPrefs keeps the count between sessions; with no key yet, the else branch seeds it
        // at 1, which counts this win.
        if (PlayerPrefs.HasKey("WIN_COUNTER"))
        {
            int winCounter = PlayerPrefs.GetInt("WIN_COUNTER");
            winCounter++;
            PlayerPrefs.SetInt("WIN_COUNTER", winCounter);
            switch (winCounter)
            {
                case 3:
                    // These unlock_ names are the same names setLockUnlockHands tests with
                    // fileExists. The same name, with the value 1, is also passed to
                    // PlayerWebDataManagement.SetFielsValue.
                    BBCommonStaticFunctions.saveFile("unlock_321", "_321");
                    unlockImageFlag = true;
                    PlayerWebDataManagement.SetFielsValue("unlock_321", "1");
                    break;
                case 6:
                    BBCommonStaticFunctions.saveFile("unlock_123", "_123");
                    unlockImageFlag = true;
                    PlayerWebDataManagement.SetFielsValue("unlock_123", "1");
                    break;
                case 9:
                    BBCommonStaticFunctions.saveFile("unlock_223", "_223");
                    unlockImageFlag = true;
                    PlayerWebDataManagement.SetFielsValue("unlock_223", "1");
                    break;
                case 12:
                    BBCommonStaticFunctions.saveFile("unlock_322", "_322");
                    unlockImageFlag = true;
                    PlayerWebDataManagement.SetFielsValue("unlock_322", "1");
                    break;
                case 15:
                    BBCommonStaticFunctions.saveFile("unlock_124", "_124");
                    unlockImageFlag = true;
                    PlayerWebDataManagement.SetFielsValue("unlock_124", "1");
                    break;
                case 18:
                    BBCommonStaticFunctions.saveFile("unlock_421", "_421");
                    unlockImageFlag = true;
                    PlayerWebDataManagement.SetFielsValue("unlock_421", "1");
                    break;
            }
        }
        else
        {
            PlayerPrefs.SetInt("WIN_COUNTER", 1);
        }
        return unlockImageFlag;
    }
    /// <summary>
    /// Applies saved unlocks to the ConfigureHand UI, handling the suffixes _123, _124, _223, _321,
    /// _322 and _421 in that order. If a suffix's unlock_ file exists, the first image whose name
    /// contains the suffix is hidden and the first such toggle becomes interactable; otherwise the
    /// image is shown and the toggle locked. An object whose name contains two suffixes ends up in
    /// the state of the later one.
    /// </summary>
    private void setLockUnlockHands()
    {
        if (BBCommonStaticFunctions.fileExists("unlock_123"))
        {
            foreach (Image image in ImagesForUnlockHandsType)
            {
                // Contains is a substring test and break stops at the first hit, so only one image
                // per suffix changes, and others with the same suffix keep their state.
                if (image.name.Contains("_123"))
                {
                    image.enabled = false;
                    break;
                }
            }
            foreach (Toggle toggle in ToglesForUnlockHandsType)
            {
                if (toggle.name.Contains("_123"))
                {
                    toggle.interactable = true;
                    break;
                }
            }
        }
        else
        {
            // When the file is missing the hand is locked again, so each call rewrites the full
            // state rather than only adding unlocks.
            foreach (Image image in ImagesForUnlockHandsType)
            {
                if (image.name.Contains("_123"))
                {
                    image.enabled = true;
                    break;
                }
            }
            foreach (Toggle toggle in ToglesForUnlockHandsType)
            {
                if (toggle.name.Contains("_123"))
                {
                    toggle.interactable = false;
                    break;
                }
            }
        }


        if (BBCommonStaticFunctions.fileExists("unlock_124"))
        {
            foreach (Image image in ImagesForUnlockHandsType)
            {
                if (image.name.Contains("_124"))
                {
                    image.enabled = false;
                    break;
                }
            }
            foreach (Toggle toggle in ToglesForUnlockHandsType)
            {
                if (toggle.name.Contains("_124"))
                {
                    toggle.interactable = true;
                    break;
                }
            }
        }
        else
        {
            foreach (Image image in ImagesForUnlockHandsType)
            {
                if (image.name.Contains("_124"))
                {
                    image.enabled = true;
                    break;
                }
            }
            foreach (Toggle toggle in ToglesForUnlockHandsType)
            {
                if (toggle.name.Contains("_124"))
                {
                    toggle.interactable = false;
                    break;
                }
            }
        }

        if (BBCommonStaticFunctions.fileExists("unlock_223"))
        {
            foreach (Image image in ImagesForUnlockHandsType)
            {
                if (image.name.Contains("_223"))
                {
                    image.enabled = false;
                    break;
                }
            }
            foreach (Toggle toggle in ToglesForUnlockHandsType)
            {
                if (toggle.name.Contains("_223"))
                {
                    toggle.interactable = true;
                    break;
                }
            }
        }
        else
        {
            foreach (Image image in ImagesForUnlockHandsType)
            {
                if (image.name.Contains("_223"))
                {
                    image.enabled = true;
                    break;
                }
            }
            foreach (Toggle toggle in ToglesForUnlockHandsType)
            {
                if (toggle.name.Contains("_223"))
                {
                    toggle.interactable = false;
                    break;
                }
            }
        }

        if (BBCommonStaticFunctions.fileExists("unlock_321"))
        {
            foreach (Image image in ImagesForUnlockHandsType)
            {
                if (image.name.Contains("_321"))
                {
                    image.enabled = false;
                    break;
                }
            }
            foreach (Toggle toggle in ToglesForUnlockHandsType)
            {
                if (toggle.name.Contains("_321"))
                {
                    toggle.interactable = true;
                    break;
                }
            }
        }
        else
        {
            foreach (Image image in ImagesForUnlockHandsType)
            {
                if (image.name.Contains("_321"))
                {
                    image.enabled = true;
                    break;
                }
            }
            foreach (Toggle toggle in ToglesForUnlockHandsType)
            {
                if (toggle.name.Contains("_321"))
                {
                    toggle.interactable = false;
                    break;
                }
            }
        }

        if (BBCommonStaticFunctions.fileExists("unlock_322"))
        {
            foreach (Image image in ImagesForUnlockHandsType)
            {
                if (image.name.Contains("_322"))
                {
                    image.enabled = false;
                    break;
                }
            }
            foreach (Toggle toggle in ToglesForUnlockHandsType)
            {
                if (toggle.name.Contains("_322"))
                {
                    toggle.interactable = true;
                    break;
                }
            }
        }
        else
        {
            foreach (Image image in ImagesForUnlockHandsType)
            {
                if (image.name.Contains("_322"))
                {
                    image.enabled = true;
                    break;
                }
            }
            foreach (Toggle toggle in ToglesForUnlockHandsType)
            {
                if (toggle.name.Contains("_322"))
                {
                    toggle.interactable = false;
                    break;
                }
            }
        }

        if (BBCommonStaticFunctions.fileExists("unlock_421"))
        {
            foreach (Image image in ImagesForUnlockHandsType)
            {
                if (image.name.Contains("_421"))
                {
                    image.enabled = false;
                    break;
                }
            }
            foreach (Toggle toggle in ToglesForUnlockHandsType)
            {
                if (toggle.name.Contains("_421"))
                {
                    toggle.interactable = true;
                    break;
                }
            }
        }
        else
        {
            foreach (Image image in ImagesForUnlockHandsType)
            {
                if (image.name.Contains("_421"))
                {
                    image.enabled = true;
                    break;
                }
            }
            foreach (Toggle toggle in ToglesForUnlockHandsType)
            {
                if (toggle.name.Contains("_421"))
                {
                    toggle.interactable = false;
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Coroutine started in the MENOVER phase: after 3 seconds it sets Time.timeScale to 0, pausing
    /// the game until gotButtonClick restores it to 1. WaitForSeconds counts scaled time, so if
    /// time is already stopped when it starts, it waits until time resumes.
    /// </summary>
    private IEnumerator freezeFor()
    {
        yield return new WaitForSeconds(3);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Shows the bubbles for a phase string during a hand. With the marker file present, it only
    /// hides componentsRoot. Otherwise it shows componentsRoot and deactivates every phaseRoot of
    /// the current entry. For a recognized phase, it then swaps currentSceneHelpData to the
    /// GameHand entry for that phase and activates the roots of its bubbles whose own phase
    /// matches. Example: "HOLE" hides the previous entry's roots, loads the GameHand/Hole entry and
    /// activates its Hole bubbles.
    /// </summary>
    public void gotHandScenePhase(string phase)
    {

        if (BBCommonStaticFunctions.fileExists(helpCheckFileName))
        {
            componentsRoot.SetActive(false);
            return;
        }

        componentsRoot.SetActive(true);

		Debug.Log ("******HELP****** gotHandScenePhase-------> : " + phase);

        
        // Hides the previous entry's roots before the swap, so only bubbles of the entry being
        // replaced are cleared; roots listed only in other entries keep their state.
        foreach (BubblesData _b in currentSceneHelpData.bubblesDtataList)
        {
            _b.phaseRoot.SetActive(false);
        }


        // Strings are matched exactly and case-sensitively. MENOVER_DONE and any unrecognized
        // string leave currentSceneHelpData unchanged, and because its roots were just hidden, no
        // bubble is shown.
        switch (phase)
        {
            case "BLINDS":
                // Find returns null when no GameHand entry exists for this phase, and the next
                // line then throws. FindAll also filters bubbles by their own phase field, so
                // bubbles in the entry that are tagged with another phase stay hidden.
                currentSceneHelpData = sceneHelpDatas.Find(item => item.helpScene == HelpSceneList.GameHand && item.phase == SceneHandPhases.Blinds);
                foreach (BubblesData _b in currentSceneHelpData.bubblesDtataList.FindAll(item => item.phase == SceneHandPhases.Blinds))
                {
                    _b.phaseRoot.SetActive(true);
                }
            break;
            case "HOLE":
                currentSceneHelpData = sceneHelpDatas.Find(item => item.helpScene == HelpSceneList.GameHand && item.phase == SceneHandPhases.Hole);
                foreach (BubblesData _b in currentSceneHelpData.bubblesDtataList.FindAll(item => item.phase == SceneHandPhases.Hole))
                {
                    Debug.Log("******HELP****** gotHandScenePhase----2---> : " + phase);
                    _b.phaseRoot.SetActive(true);
                }
            break;
            case "LAUNCH":
                currentSceneHelpData = sceneHelpDatas.Find(item => item.helpScene == HelpSceneList.GameHand && item.phase == SceneHandPhases.Launch);
                foreach (BubblesData _b in currentSceneHelpData.bubblesDtataList.FindAll(item => item.phase == SceneHandPhases.Launch))
                {
                    Debug.Log("******HELP****** gotHandScenePhase----2---> : " + phase);
                    _b.phaseRoot.SetActive(true);
                }
            break;
            case "BOAT":
                currentSceneHelpData = sceneHelpDatas.Find(item => item.helpScene == HelpSceneList.GameHand && item.phase == SceneHandPhases.Boat);
                foreach (BubblesData _b in currentSceneHelpData.bubblesDtataList.FindAll(item => item.phase == SceneHandPhases.Boat))
                {
                    Debug.Log("******HELP****** gotHandScenePhase----2---> : " + phase);
                    _b.phaseRoot.SetActive(true);
                }
            break;
            case "MENOVER":

                currentSceneHelpData = sceneHelpDatas.Find(item => item.helpScene == HelpSceneList.GameHand && item.phase == SceneHandPhases.MenOver);
                foreach (BubblesData _b in currentSceneHelpData.bubblesDtataList.FindAll(item => item.phase == SceneHandPhases.MenOver))
                {
                    Debug.Log("******HELP****** gotHandScenePhase----2---> : " + phase);
                    _b.phaseRoot.SetActive(true);
                }

                // If the entry at index 2 has folded, the bubbles stay shown but time is not
                // frozen; the list must hold at least three entries for this check.
                if(gameController.playerDataController.allPlayersPlayerDataList[2].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.Fold)
                {
                    break;
                }

                // Freezes the game 3 seconds later through freezeFor; the reset of Time.timeScale
                // in gotButtonClick is what unfreezes it.
                StartCoroutine(freezeFor());
                
                break;
            case "MENOVER_DONE":
                Debug.Log("******HELP****** gotHandScenePhase----2---> : " + phase);

                break;
            case "TURN":
                Debug.Log("******HELP****** gotHandScenePhase----2---> : " + phase);

                currentSceneHelpData = sceneHelpDatas.Find(item => item.helpScene == HelpSceneList.GameHand && item.phase == SceneHandPhases.Turn);
                foreach (BubblesData _b in currentSceneHelpData.bubblesDtataList.FindAll(item => item.phase == SceneHandPhases.Turn))
                {
                    Debug.Log("******HELP****** gotHandScenePhase----2---> : " + phase);
                    _b.phaseRoot.SetActive(true);
                }
            break;
            case "RIVER":
                Debug.Log("******HELP****** gotHandScenePhase----2---> : " + phase);
                currentSceneHelpData = sceneHelpDatas.Find(item => item.helpScene == HelpSceneList.GameHand && item.phase == SceneHandPhases.River);
                foreach (BubblesData _b in currentSceneHelpData.bubblesDtataList.FindAll(item => item.phase == SceneHandPhases.River))
                {
                    Debug.Log("******HELP****** gotHandScenePhase----2---> : " + phase);
                    _b.phaseRoot.SetActive(true);
                }
            break;
            case "SHOWDOWN":
                Debug.Log("******HELP****** gotHandScenePhase----2---> : " + phase);
                currentSceneHelpData = sceneHelpDatas.Find(item => item.helpScene == HelpSceneList.GameHand && item.phase == SceneHandPhases.Showdown);
                foreach (BubblesData _b in currentSceneHelpData.bubblesDtataList.FindAll(item => item.phase == SceneHandPhases.Showdown))
                {
                    Debug.Log("******HELP****** gotHandScenePhase----2---> : " + phase);
                    _b.phaseRoot.SetActive(true);
                }
            break;
        }
    }
}
