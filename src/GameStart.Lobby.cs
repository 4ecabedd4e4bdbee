/*
 * Builds the lobby, hand set-up, leaderboard and coin-shop scenes. Each builder adds a camera and
 * a sound object, then creates root components with Root, which fills their inspector fields. It
 * then moves the placeholder objects the fill made under the right canvas with Under or Panel, and
 * wires named controls to the components' handlers. The move must come before any Child, Buttons
 * or Toggle call for the same name. Child takes an unparented object of that name as it is,
 * otherwise it looks only among the parent's direct children, so the field and the wired control
 * end up as one object.
 */
using System.Collections.Generic;
using GallaDex.CardsUtility;
using GallaDex.CoinsSystem;
using GallaDex.LoginSystem;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The start's scenes outside the hand: lobby with login, hand set-up, leaderboard, coin shop.</summary>
public static partial class GameStart
{
    /// <summary>
    /// Builds the main menu scene: the lobby canvas with its sub-panels, plus a separate login
    /// canvas, with only one of the two active at start.
    /// </summary>
    static void BuildLobby()
    {
        Camera();
        Sound();
        Root<BankrollManager>("BankrollManager", "bankroll");
        // Kept so the login component can be handed this same data manager before its own fill.
        PlayerWebDataManagement webData = Root<PlayerWebDataManagement>("PlayerWebDataManagement");

        // The login shows until a player has logged in; then the lobby shows at once.
        bool loggedIn = PlayerPrefs.HasKey("LOGIN_TYPE");
        GameObject lobby = new GameObject("MainMenuPanel");
        lobby.AddComponent<Canvas>();
        TennesseeMainMenuController menu = lobby.AddComponent<TennesseeMainMenuController>();
        // Help makes its own root object, so the lobby only holds a reference to it rather than
        // parenting it.
        menu.PanelHelpRoot = Help(HelpController.HelpSceneList.MainMenu).gameObject;
        MassagesController messages = Root<MassagesController>("MassagesController"); // before the fill, so the menu gets this one
        menu.massagesController = messages;
        // Moving the text under the hidden canvas makes message text and canvas show and hide
        // together.
        messages.canvasRoot.SetActive(false);
        messages.textMessage.transform.SetParent(messages.canvasRoot.transform);
        Child<Button>(messages.canvasRoot, "ButtonCloseMessage").onClick.AddListener(messages.gotExitButton);
        Host.Fill(menu);
        // The login canvas is set to the opposite value further down, so exactly one of lobby and
        // login is active at start.
        lobby.SetActive(loggedIn);

        // Under returns its first argument, so main is the main-menu canvas, now a child of the
        // lobby.
        GameObject main = Under(lobby, menu.CanvasMainMenu);
        // The daily controls are fields (placeholders): under the canvas, so the wired one is the one used.
        Under(main, menu.ButtonPlayDaylyChallengeFromMainLobby.gameObject, menu.ButtonForcePlayAgainDailyChallenge, menu.SliderDailyChallengeHandsLenght.gameObject);
        // Each name resolves to a child of main, and its click passes the button's own GameObject
        // to gotButtonClick. "ButtonGetCoins" and "ButtongetCoins" differ in case, so they are two
        // separate buttons.
        Buttons(main, menu.gotButtonClick, "ButtonPlayFreePlay_10K", "ButtonPlayFreePlay_100K", "ButtonPlayFreePlay_1000K",
            "ButtonPlayFreePlay_10000K", "ButtonPlayDaylyChallengeFromMainLobby", "ButtonGetCoins", "ButtonForcePlayAgainDailyChallenge",
            "ButtonViewLeaderboard", "ButtongetCoins", "ButtonLogOut", "ButtonViewSettings", "ButtonDealerChoice", "ButtonTutorial",
            "ButtonOneMillionJackPot", "ButtonResetJackPot", "ButtonInviteAFriend", "ButtonSummary", "ButtonViewLeaderboardHighRoller",
            "ButtonTournaments", "ButtonNewAndPizes");
        // The field was moved under main just above, so Child finds that same object among main's
        // children and the field keeps the button that got the click listener.
        menu.ButtonPlayDaylyChallengeFromMainLobby = Child<Button>(main, "ButtonPlayDaylyChallengeFromMainLobby");
        Label(menu.ButtonPlayDaylyChallengeFromMainLobby.gameObject, "TextDailyChallenge", "Daily Challenge ");
        // This field holds a GameObject, not a Button, hence the .gameObject.
        menu.ButtonForcePlayAgainDailyChallenge = Child<Button>(main, "ButtonForcePlayAgainDailyChallenge").gameObject;
        menu.TextPlayerName = Label(main, "TextPlayerName");
        menu.TextPlayerTotalCoins = Label(main, "TextPlayerTotalCoins");
        menu.gameVersion = Label(main, "TextGameVersion");
        // The hands-length slider runs from 1 to 10 and passes itself to the handler on every
        // change.
        menu.SliderDailyChallengeHandsLenght = Slider(main, "SliderDailyChallengeHandsLenght", 1, 10, menu.onSliderHandsLenghtChange);
        Label(menu.SliderDailyChallengeHandsLenght.gameObject, "TextHandsLenght");
        // The dropdown is only created or resolved here; nothing stores it or listens to it.
        Child<Dropdown>(main, "DropdownDailyBotsType");
        Under(main, menu.ToggleSimulateGiveMedal.gameObject, menu.ToggleSaveScreenShotShowDown.gameObject); // fields: the wired ones are these
        menu.ToggleSimulateGiveMedal = Toggle(main, "ToggleSimulateGiveMedal");
        menu.ToggleSaveScreenShotShowDown = Toggle(main, "ToggleSaveScreenShotShowDown");
        // This panel hides under main, so it disappears whenever the main canvas does.
        Panel(main, menu.ImagePanelNotEnoughCoins, false);
        GameObject newVersion = Panel(main, menu.ImagePanelNewVersion, false);
        Buttons(newVersion, menu.gotButtonClick, "ButtonNewVersionDownload", "ButtonNewVersionSkip");
        Label(newVersion, "TextPlatformLink");

        // Settings hangs under the lobby, beside main rather than inside it, so it can show while
        // main is hidden.
        GameObject settings = Panel(lobby, menu.CanvasSettings, false);
        // The settings controls are fields (placeholders): under the panel, so the wired one is the one used.
        Under(settings, menu.ToggleSafari_0.gameObject, menu.ToggleTribal_1.gameObject, menu.ToggleAlpine_2.gameObject, menu.ToggleMusic.gameObject,
            menu.ToggleSoundsFX.gameObject, menu.ToggleSpeed_slow.gameObject, menu.ToggleSpeed_medium.gameObject, menu.ToggleSpeed_fast.gameObject,
            menu.SliderMusicVolume.gameObject, menu.audioSourceListenMusic.gameObject);
        // Settings buttons go to gotGettingsClick, a different handler from the lobby's
        // gotButtonClick.
        Buttons(settings, menu.gotGettingsClick, "ButtonPlaySafari_0", "ButtonPlayTribal_1", "ButtonPlayAlpine_2",
            "ButtonPauseSafari_0", "ButtonPauseTribal_1", "ButtonPauseAlpine_2", "ButtonCloseSettings");
        // The three music toggles share one group and the three speed toggles another, so turning
        // one on turns the others in its group off. The music and sound-effect toggles have no
        // group and stay independent.
        ToggleGroup music = Child<ToggleGroup>(settings, "MusicGroup"), speed = Child<ToggleGroup>(settings, "SpeedGroup");
        menu.ToggleSafari_0 = Toggle(settings, "ToggleSafari_0", music, menu.onToggleChange);
        menu.ToggleTribal_1 = Toggle(settings, "ToggleTribal_1", music, menu.onToggleChange);
        menu.ToggleAlpine_2 = Toggle(settings, "ToggleAlpine_2", music, menu.onToggleChange);
        menu.ToggleMusic = Toggle(settings, "ToggleMusic", null, menu.onToggleChange);
        menu.ToggleSoundsFX = Toggle(settings, "ToggleSoundsFX", null, menu.onToggleChange);
        menu.ToggleSpeed_slow = Toggle(settings, "ToggleSpeed_slow", speed, menu.onToggleChange);
        menu.ToggleSpeed_medium = Toggle(settings, "ToggleSpeed_medium", speed, menu.onToggleChange);
        menu.ToggleSpeed_fast = Toggle(settings, "ToggleSpeed_fast", speed, menu.onToggleChange);
        menu.SliderMusicVolume = Slider(settings, "SliderMusicVolume", 0, 1, menu.OnSliderMusicVolumeChange);
        // Each of these two sliders runs from 0.5 to 3 and gets its own TextSecs label. The first
        // label already has a parent, so Child does not reuse it for the second slider.
        Label(Slider(settings, "SliderBotsThinking", 0.5f, 3, menu.OnBotThinkingSecondsChange).gameObject, "TextSecs");
        Label(Slider(settings, "SecsBetweenSelection", 0.5f, 3, menu.OnSelectionPlayerChange).gameObject, "TextSecs");
        // The audio source placeholder was moved under settings above, so this resolves to that
        // same object.
        menu.audioSourceListenMusic = Child<AudioSource>(settings, "AudioSourceListenMusic");

        GameObject dealer = Panel(lobby, menu.CanvasDealer, false);
        Buttons(dealer, menu.gotButtonClick, "ButtonCloseDealerChoice");
        // The dealer toggle root gets its own group, which makes the dealer toggles exclusive.
        GameObject dealers = Under(dealer, menu.DealersToggleRoot);
        ToggleGroup dealerGroup = dealers.AddComponent<ToggleGroup>();
        // Creates one toggle per dealersData entry, named from zero: three dealers give
        // ToggleDealer_0 to ToggleDealer_2, and none gives no toggles. These toggles are neither
        // stored nor given a handler.
        for (int i = 0; i < menu.dataContainerScriptable.dealersData.Count; i++) Toggle(dealers, "ToggleDealer_" + i, dealerGroup);

        // This canvas belongs to inviteManagement, and the three toggles below are stored on that
        // object, not on the menu.
        GameObject invite = Panel(lobby, menu.inviteManagement.MainCanvas, false);
        Buttons(invite, menu.gotButtonClick, "ButtonInviteFriendExecute", "ButtonCloseInvite");
        menu.inviteManagement.toggleMAIL = Toggle(invite, "ToggleMAIL");
        menu.inviteManagement.toggleSMS = Toggle(invite, "ToggleSMS");
        menu.inviteManagement.toggleWApp = Toggle(invite, "ToggleWApp");

        Panel(lobby, menu.CanvasCantPlay, false);
        Panel(lobby, menu.CanvasAdvancedHelp, false);
        GameObject tournaments = Panel(lobby, menu.CanvasTournamentAdvice, false);
        Buttons(tournaments, menu.gotButtonClick, "ButtonBackOnTournamentAdvice");

        GameObject jackpotCanvas = Panel(lobby, menu.CanvasOneMilionPrize, false);
        // The jackpot component sits on its own canvas object, and its fields are filled only
        // after mainCanvas is set just below.
        OneMilionJackPot jackpot = jackpotCanvas.AddComponent<OneMilionJackPot>();
        jackpot.mainCanvas = jackpotCanvas.GetComponent<Canvas>(); // the close button hides this canvas
        Host.Fill(jackpot);
        Gather(jackpotCanvas, jackpot); // the medal buttons and panels belong to the jackpot screen
        // The congratulations panel starts hidden; its collect button is wired separately below.
        jackpot.mainPanelShowCongratulations.SetActive(false);
        Buttons(jackpotCanvas, jackpot.gotButtonClick, "ButtonInsertMedal", "ButtonClenUpMedal", "ButtonCloseMedalsJackPot");
        Buttons(jackpot.mainPanelShowCongratulations, jackpot.gotButtonClick, "ButtonCollectOneMilionJackPot");
        // Adds stars 1 to 14 in order, so startList[0] is ButtonStar_1 and startList[13] is
        // ButtonStar_14.
        for (int i = 1; i <= 14; i++) jackpot.startList.Add(Child<Button>(jackpotCanvas, "ButtonStar_" + i));

        GameObject bankrollCanvas = Panel(lobby, menu.CanvasbankRollRanking, false);
        LeaderboardExtended highRollers = bankrollCanvas.AddComponent<LeaderboardExtended>();
        // CanvasMain is set to the lobby's main canvas before the fill.
        highRollers.CanvasMain = main;
        Host.Fill(highRollers);
        Under(bankrollCanvas, highRollers.PanelViewleaderBoard); // the board's rows show and hide with its canvas
        // Builds the chain board panel, then scroll view, then content root, so the rows sit
        // inside the scroll view.
        highRollers.ScrollViewRanking.transform.SetParent(highRollers.PanelViewleaderBoard.transform);
        highRollers.leaderBoardContenRoot.SetParent(highRollers.ScrollViewRanking.transform);
        // The scrollbar is found or created by the name "Scrollbar Vertical" directly under the
        // scroll view.
        highRollers.ScrollViewRanking.verticalScrollbar = Child<Scrollbar>(highRollers.ScrollViewRanking.gameObject, "Scrollbar Vertical");
        Buttons(bankrollCanvas, highRollers.gotButtonClick, "ButtonBackToMainFromLBBankroll");

        // The login canvas is its own root, so deactivating the lobby leaves it unaffected.
        GameObject loginCanvas = new GameObject("CanvasLogin");
        loginCanvas.AddComponent<Canvas>();
        BBHostingLogin login = loginCanvas.AddComponent<BBHostingLogin>();
        // These references are set before the fill, so the login works with this lobby, this menu
        // and this data manager.
        login.MainMenuPanel = lobby;
        login.TennesseeMainMenu = menu;
        login.playerWebDataManagement = webData;
        Host.Fill(login);
        loginCanvas.SetActive(!loggedIn);
        Under(loginCanvas, login.TextMessage.gameObject, login.InputFieldNickName.gameObject, login.InputFieldEMail.gameObject, login.ButtonSaveNick.gameObject);
        // The new text value is dropped, and the handler receives the input field itself.
        login.InputFieldNickName.onValueChanged.AddListener(_ => login.onNickEditChange(login.InputFieldNickName));
        Buttons(loginCanvas, login.GotButtonClick, "ButtonSaveNick", "ButtonPrivacyPolicy");
        GameObject policy = Panel(loginCanvas, login.PanelPrivetePolicy, false);
        Buttons(policy, login.GotButtonClick, "ButtonClosePrivacyPolicy");
        // The PIN panel starts hidden, and its buttons go to gotButtonOnValidatePIN instead of
        // GotButtonClick.
        GameObject pin = Panel(loginCanvas, login.PanelInsertPIN, false);
        Under(pin, login.inputFieldPIN.gameObject, login.PINPanelMessage.gameObject, login.ButtonOKGotPIN.gameObject);
        Buttons(pin, login.gotButtonOnValidatePIN, "ButtonOKGotPIN", "ButtonExitFromGetPIN");
    }

    /// <summary>
    /// Builds the hand set-up scene; the tutorial scene and the normal one differ only in
    /// isTutorialScene.
    /// </summary>
    static void BuildChoice(bool tutorial)
    {
        Camera();
        Sound();
        GameTypeChoiceContreller choice = Root<GameTypeChoiceContreller>("GameTypeChoiceContreller");
        choice.isTutorialScene = tutorial;
        HelpController help = Help(HelpController.HelpSceneList.ConfigureHand);

        // The avatar choice comes first; its play button opens the game type choice.
        GameObject types = choice.PanelGameTypeChoice;
        types.SetActive(false);
        Buttons(types, choice.gotButtonClick, "ButtonExitFromGameTypeChoice", "ButtonPlayFromGameTypeChoice", "ButtonCredits",
            "ButtonInfo_321", "ButtonInfo_124", "ButtonInfo_222", "ButtonInfo_223", "ButtonInfo_123", "ButtonInfo_322", "ButtonInfo_421");
        // These roots and toggles start as placeholders, so they must sit under the game-type
        // panel before anything resolves them by name.
        Under(types, choice.GameTypeToggleRoot, choice.GameTypeDifficultToggleRoot, choice.Toggle_Advanced.gameObject, choice.ToggleCrazyHands.gameObject);
        ToggleGroup handGroup = choice.GameTypeToggleRoot.AddComponent<ToggleGroup>();
        List<Toggle> handToggles = new List<Toggle>();
        List<Image> handImages = new List<Image>();
        // Seven hand codes. Each one gets an exclusive, saved toggle "Toggle_<code>" with a child
        // lock image "ImageLock_<code>".
        foreach (string hand in new[] { "123", "124", "222", "223", "321", "322", "421" })
        {
            Toggle t = SavedToggle(choice.GameTypeToggleRoot, "Toggle_" + hand, handGroup);
            handToggles.Add(t);
            handImages.Add(Child<Image>(t.gameObject, "ImageLock_" + hand));
        }
        // Both arrays are filled in the same loop, so index i pairs a toggle with its lock image:
        // index 0 is Toggle_123 with ImageLock_123.
        help.ToglesForUnlockHandsType = handToggles.ToArray();
        help.ImagesForUnlockHandsType = handImages.ToArray();
        // The difficulty toggles form their own exclusive group, separate from the hand toggles,
        // and are also saved.
        ToggleGroup difficultyGroup = choice.GameTypeDifficultToggleRoot.AddComponent<ToggleGroup>();
        foreach (string level in new[] { "Greenhorn", "Cowboy", "Outlaw", "Legend" })
            SavedToggle(choice.GameTypeDifficultToggleRoot, "Toggle_" + level, difficultyGroup);
        Panel(types, choice.ImageCredits, false);
        Panel(types, choice.PanelInfoGameType, false);

        GameObject avatars = choice.PanelPlayerAvatarChoice;
        Buttons(avatars, choice.gotButtonClick, "ButtonPlayFromPlayerAvatarChoice", "ButtonExitFromPlayerAvatarChoice");
        // The avatar is read after its panel hides (setPlayerAvatar finds active toggles only), so
        // the toggles stay outside that panel.
        ToggleGroup avatarGroup = choice.togglePlayerAvatarRoot.gameObject.AddComponent<ToggleGroup>();
        // Creates one toggle per avatar in one exclusive group, with only the first one, Toggle_0,
        // switched on.
        for (int i = 0; i < choice.scriptableData.PlayerAvatarList.Count; i++)
            Toggle(choice.togglePlayerAvatarRoot.gameObject, "Toggle_" + i, avatarGroup).isOn = i == 0;
    }

    /// <summary>A toggle that keeps its state in PlayerPrefs under its own name (SaveToggle).</summary>
    static Toggle SavedToggle(GameObject parent, string name, ToggleGroup group)
    {
        Toggle t = Toggle(parent, name, group);
        // The SaveToggle is added on the toggle itself and is called with that toggle on every
        // change.
        SaveToggle saver = t.gameObject.AddComponent<SaveToggle>();
        t.onValueChanged.AddListener(_ => saver.onToggleChange(t));
        // Gives the toggle a BlinkImage on a child named "Background".
        Child<BlinkImage>(t.gameObject, "Background");
        return t;
    }

    static void BuildLeaderBoard()
    {
        Camera();
        Sound();
        LeaderBoardsController board = Root<LeaderBoardsController>("LeaderBoardsController");
        board.setTextValuesAtStart = true;
        board.isleaderBoardScene = true;
        // The rank title array gets ten empty slots before the fill.
        board.rankTitleList = new Sprite[10];
        Host.Fill(board);
        GameObject root = board.PanelManLeaderboard;
        Buttons(root, board.gotButtonClick, "ButtonExit", "ButtonBackToMainFromLeaderBoard", "ButtonTestSave", "ButtonBountyHunterLB",
            "ButtonDailyChallengeWinningsLB", "ButtonExperiencesPointsLB", "ButtonTotalWinningLB", "ButtonTotalWinningLB_100",
            "ButtonTotalWinningLB_1000", "ButtonTotalWinningLB_10000", "ButtonBountyHunterBonus", "ButtonGetPercentage",
            "ButtonGetMedalsrewards", "ButtonWorlRank");
        Label(root, "TextMessageOnMainleaderboard");
        // The ranking view starts hidden and gets the same panel, scroll view and content chain as
        // the high-roller board.
        board.PanelViewleaderBoard.SetActive(false);
        board.ScrollViewRanking.transform.SetParent(board.PanelViewleaderBoard.transform);
        board.leaderBoardContenRoot.SetParent(board.ScrollViewRanking.transform);
        board.ScrollViewRanking.verticalScrollbar = Child<Scrollbar>(board.ScrollViewRanking.gameObject, "Scrollbar Vertical");
        // This second "ButtonBackToMainFromLeaderBoard" is a new button under the view panel,
        // because the one under the main panel already has a parent. Both go to gotButtonClick.
        Buttons(board.PanelViewleaderBoard, board.gotButtonClick, "ButtonBackToMainFromLeaderBoard");
    }

    static void BuildGetCoins()
    {
        Camera();
        Sound();
        BBCoinsSystem coins = Root<BBCoinsSystem>("BBCoinsSystem");
        coins.simulateGetCoins = false;
        // Purchase results are sent to the shop's own GameObject.
        coins.iAPDemo.purchaseReceiver = coins.gameObject;
        // The same Shop wiring serves this scene and the coin shop inside the hand.
        Shop(coins);
    }

    /// <summary>The coin shop's panels and buttons, in its own scene or inside the hand.</summary>
    static void Shop(BBCoinsSystem coins)
    {
        Buttons(coins.PanelMainMenuGetCoins, coins.gotButtonClick, "ButtonGetCoinsByInAppPurchase", "ButtonExit");
        // The rewarded-video placeholder is moved under the main panel first, so the listener
        // below lands on that field's object.
        Under(coins.PanelMainMenuGetCoins, coins.ButtonGetCoinsByRewardedVideo);
        Buttons(coins.PanelMainMenuGetCoins, coins.gotButtonClick, "ButtonGetCoinsByRewardedVideo");
        // Both sub-panels start hidden; only the main get-coins panel shows at first.
        coins.PanelGetCoinsByInApp.SetActive(false);
        Buttons(coins.PanelGetCoinsByInApp, coins.gotButtonClick, "ButtonGetCoins_10k", "ButtonGetCoins_24k", "ButtonGetCoins_96k",
            "ButtonGetCoins_250k", "ButtonGetCoins_600k", "ButtonGetCoins_1100k", "ButtonGetCoins_3000k", "ButtonGetCoins_10000k",
            "ButtonExitFromGetInAppPurchase");
        coins.PanelGetCoinsByRewardedVideo.SetActive(false);
        Buttons(coins.PanelGetCoinsByRewardedVideo, coins.gotButtonClick, "ButtonExitFromGetRewardedVideo");
    }

    /// <summary>The help overlay of a scene: one help entry with two bubbles and the on/off button.</summary>
    static HelpController Help(HelpController.HelpSceneList scene)
    {
        HelpController help = new GameObject("PanelHelpRoot").AddComponent<HelpController>();
        help.currentScene = scene;
        // For every scene except the hand, the fill leaves gameController empty.
        if (scene != HelpController.HelpSceneList.GameHand) Host.LeaveEmpty(help, "gameController");
        Host.Fill(help);
        // Moves the bubbles' root and the settings indicator under this help object, so they show
        // and hide with it.
        Under(help.gameObject, help.componentsRoot, help.imageGreenRedOnEsttings.gameObject);
        Buttons(help.gameObject, help.gotOnOffButton, "ButtonHelpOnOff");
        HelpController.SceneHelpData data = new HelpController.SceneHelpData { helpScene = scene };
        Host.Fill(data);
        // Makes two bubbles, numbered 1 and 2, each with a button and an image directly under
        // componentsRoot.
        for (int i = 1; i <= 2; i++)
        {
            HelpController.BubblesData bubble = new HelpController.BubblesData();
            bubble.button = Child<Button>(help.componentsRoot, "ButtonHelpBubble_" + i).gameObject;
            // The button already sits under componentsRoot, so Buttons resolves that same object
            // by name and wires it to gotButtonClick.
            Buttons(help.componentsRoot, help.gotButtonClick, bubble.button.name);
            bubble.helpImgContainer = Child<Image>(help.componentsRoot, "ImageHelpBubble_" + i);
            bubble.phaseRoot = help.componentsRoot;
            data.bubblesDtataList.Add(bubble);
        }
        // The help gets a single scene entry, for the scene it was built for.
        help.sceneHelpDatas.Add(data);
        return help;
    }

    /// <summary>
    /// Each scene gets a fresh object carrying an AudioSource and the sound controller.
    /// </summary>
    static void Sound()
    {
        GameObject sound = new GameObject("BBSoundController");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<BBSoundController>();
    }

    /// <summary>Puts scene objects under parent; returns the first.</summary>
    static GameObject Under(GameObject parent, params GameObject[] children)
    {
        // Passing false keeps each child's local position, rotation and scale instead of its world
        // placement.
        foreach (GameObject child in children) child.transform.SetParent(parent.transform, false);
        // At least one child is needed, because the first one is returned.
        return children[0];
    }
}
