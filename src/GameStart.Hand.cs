/*
 * BuildHand creates a hand scene in code, in a fixed order. It first adds the scene-wide helpers,
 * the main controller object with the twelve components listed in parts, the bot settings, the
 * seats, the cards container, the canvases and the coin shop. Next it runs Host.Fill on each
 * listed component and uses Gather to put their loose placeholders under the hand canvas. Only
 * after that does it lay out the panels and wire the buttons, because those steps read fields that
 * the fill step sets. kind sets the daily-challenge and tutorial flags, picks the bots' betting
 * tables and decides whether the tutorial objects are added.
 */
using System;
using System.Collections.Generic;
using GallaDex.CardsUtility;
using GallaDex.CoinsSystem;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start's hand scenes (free play, daily challenge, tutorial): one layout, different flags.
/// Panels the code shows are the scene's blank placeholders, moved under one canvas; the buttons
/// the player presses are put under the panel the code shows before they are needed.
/// </summary>
public static partial class GameStart
{
    enum HandKind { Free, Daily, Tutorial }

    static void BuildHand(HandKind kind)
    {
        Camera();
        Sound();
        Root<BankrollManager>("BankrollManager", "bankroll");
        new GameObject("BBChipController").AddComponent<BBChipController>();
        new GameObject("MoveObject").AddComponent<MoveObject>();
        GameObject events = new GameObject("EventManager");
        events.AddComponent<EventManager>();
        events.AddComponent<EventReceiver>();

        // The main object: every component the hand code reaches with GetComponent.
        GameObject main = new GameObject("_MainGameConroller") { tag = "GameController" };
        GameControllerInHandsScene game = main.AddComponent<GameControllerInHandsScene>();
        TennesseHandHelper helper = main.AddComponent<TennesseHandHelper>();
        LocalBotsAIHelper bots = main.AddComponent<LocalBotsAIHelper>();
        CardsCheckingController checking = main.AddComponent<CardsCheckingController>();
        CardsPointsCalculationFinal points = main.AddComponent<CardsPointsCalculationFinal>();
        // The components in parts are the ones the loop further down fills and gathers. The
        // AudioSource added next is left out of that loop.
        MonoBehaviour[] parts = { game, helper, bots, checking, points, main.AddComponent<GameHandShowDown>(), main.AddComponent<GameHandMenOverBoard>(),
            main.AddComponent<GameHandBoatController>(), main.AddComponent<GameHandTurnController>(), main.AddComponent<GameHandRiverController>(),
            main.AddComponent<BotsSpecialActionsController>(), main.AddComponent<GameHandRecorder>() };
        main.AddComponent<AudioSource>();
        // These links run both ways: the checking controller and the points calculation each hold
        // the other.
        helper.gameController = game;
        checking.cardsPointsCalculationFinal = points;
        points.cardsCheckingController = checking;
        // The array has one slot per CardsResultType value, so indexing it by any result type
        // stays in range.
        checking.CardsResultTypeSprite = new Sprite[Enum.GetValues(typeof(CardsCheckingController.CardsResultType)).Length];

        game.isDailyChallenge = kind == HandKind.Daily;
        game.isTutoriaScene = kind == HandKind.Tutorial;
        game.isSkillZGame = false;
        game.gamesTypeModeDataIdx = 0; // the gameIdx of Resources/DataContainerScriptable
        game.dataContainerScriptable = Resources.Load<DataContainerScriptable>("DataContainerScriptable");
        game.uiPositionsOnScreen = new List<GameControllerInHandsScene.UIPositionsOnScreen>();
        // There is one entry per seat, index 0 to 4. The seat loop further down sets each entry's
        // playerRoot.
        for (int i = 0; i < 5; i++) game.uiPositionsOnScreen.Add(new GameControllerInHandsScene.UIPositionsOnScreen());
        // medalsToHandType starts as seven empty sprite slots.
        game.bountyHunterPrizeData = new GameControllerInHandsScene.BountyHunterPrizeData { medalsToHandType = new List<Sprite>(new Sprite[7]) };
        game.allGameHandTextComponent = new GameControllerInHandsScene.AllGameHandTextComponent(default, "");

        // The bots' tables: the new-bots tables by default, the daily challenge's own betting tables.
        BotsSettings settings = new GameObject("BotsSettings").AddComponent<BotsSettings>();
        settings.gameController = game;
        settings.isDailyChallenge = kind == HandKind.Daily;
        // Both flags are true everywhere except in the daily challenge. The bots helper gets the
        // same value at the next use of the flag, so the settings and the bots read the same
        // tables.
        settings.useNewBotsSettings = kind != HandKind.Daily;
        bots.botSetting = settings;
        bots.useAIBasedOnRealCards = true;
        bots.useNewBotsSettings = kind != HandKind.Daily;
        // Each table is read from Resources/BotsBetting/<name>. Resources.Load returns null when
        // there is no such asset.
        settings.highCardsAsset = Table("highCard");
        settings.pairAsset = Table("pair");
        settings.twoPairAsset = Table("twoPair");
        settings.trisAsset = Table("tris");
        settings.straightAsset = Table("straight");
        settings.flushAsset = Table("flush");
        settings.fullHouseAsset = Table("fullHouse");
        settings.pokerAsset = Table("poker");
        settings.straightFlushAsset = Table("straightFlush");
        settings.royalFlushAsset = Table("royalFlush");
        settings.menOverboardDataFiveHoleAsset = Table("menOverboardFiveHole");
        settings.menOverboardDataFourHoleAsset = Table("menOverboardFourHole");
        // One entry per card count a bot can hold: 5 own cards + 4 on the table.
        settings.highCardCheckTypeHighCardBasedOncards = CardCountList();
        settings.pairCheckTypeHighCardBasedOncards = CardCountList();
        settings.twoPairCheckTypeHighCardBasedOncards = CardCountList();
        settings.trisCheckTypeHighCardBasedOncards = CardCountList();
        settings.straightCheckTypeHighCardBasedOncards = CardCountList();
        settings.flushCheckTypeHighCardBasedOncards = CardCountList();
        settings.fullHouseCheckTypeHighCardBasedOncards = CardCountList();
        settings.pokerCheckTypeHighCardBasedOncards = CardCountList();
        settings.straightFlushCheckTypeHighCardBasedOncards = CardCountList();
        settings.royalFlushCheckTypeHighCardBasedOncards = CardCountList();

        // Five seats, the human at index 2.
        LocalGamePlayerDataController seats = new GameObject("LocalGamePlayerDataController").AddComponent<LocalGamePlayerDataController>();
        seats.allPlayersPlayerDataList = new List<LocalGamePlayerDataController.AllPlayersPlayerData>();
        for (int i = 0; i < 5; i++)
            seats.allPlayersPlayerDataList.Add(new LocalGamePlayerDataController.AllPlayersPlayerData { _posOnTable = i, isHuman = i == 2 });

        BBCardsContainer cards = new GameObject("BBCardsContainer").AddComponent<BBCardsContainer>();
        cards.dataContainerScriptable = game.dataContainerScriptable;
        cards.gamesTypeModeDataIdx = game.gamesTypeModeDataIdx;
        new GameObject("LeaderBoardsController").AddComponent<LeaderBoardsController>();

        GameObject canvas = new GameObject("CanvasGameHand");
        canvas.AddComponent<Canvas>();
        // The labels and the image components below are added to children of the hand canvas,
        // looked up by name.
        Label(canvas, "TextTotalRemainingCards");
        game.musicData = new GameControllerInHandsScene.MusicData { buttonMusic = Child<Button>(canvas, "ButtonMusicOnOf") };
        Child<Image>(canvas, "ButtonMusicOnOf");
        game.speedUpHandData = new GameControllerInHandsScene.SpeedUpHandData { speedUpButton = Child<Button>(canvas, "ButtonSpeedUp") };
        Child<Image>(canvas, "ButtonSpeedUp");
        game.speedUpHandData.buttonAnim = Child<ImageAnimation>(canvas, "ButtonSpeedUp");
        game.ImageAnimDealer = Child<Image>(canvas, "ImageAnimDealer");
        game.ImageCroupieAnimation = Child<ImageAnimation>(canvas, "ImageAnimDealer");
        game.ImageCroupieAnimation.sprites = new List<Sprite>(new Sprite[2]); // the dealer's two frames

        GameObject jackpotRoot = new GameObject("CanvasOneMilionPrize");
        jackpotRoot.AddComponent<AudioSource>();
        OneMilionJackPot jackpot = jackpotRoot.AddComponent<OneMilionJackPot>();
        jackpot.mainCanvas = jackpotRoot.AddComponent<Canvas>();
        // The jackpot canvas starts disabled, so none of the jackpot screen shows until the hand
        // opens it.
        jackpot.mainCanvas.enabled = false;
        // The list has fourteen empty button slots.
        jackpot.startList = new List<Button>(new Button[14]);

        // The coin shop opened from the hand.
        GameObject shop = new GameObject("CanvasMainGetCoinsInApp");
        shop.transform.SetParent(canvas.transform, false);
        BBCoinsSystem coins = shop.AddComponent<BBCoinsSystem>();
        coins.IsGetCoinsDuringGameHand = true;
        coins.simulateGetCoins = false;
        Host.Fill(coins);
        // This line runs after Host.Fill(coins) and dereferences coins.iAPDemo, so the fill must
        // have given iAPDemo a value.
        coins.iAPDemo.purchaseReceiver = shop;
        game.CanvasMainGetCoinsInApp = shop;
        HelpController help = HandHelp(game, canvas);

        if (kind == HandKind.Tutorial)
        {
            TutorialController tutorial = Root<TutorialController>("TutorialController", "TutorialController");
            TutorialControllerNew goOn = tutorial.gameObject.AddComponent<TutorialControllerNew>();
            // Each step's hint, hidden until the controller shows it; the go-on button releases the phase the hand waits at.
            for (int i = 0; i < 14; i++) tutorial.MainTutorialObjectsList.Add(new TutorialController.MainTutorialObjects { tutorialPhasesList = new List<GameObject> { Panel(canvas, "TutorialStep_" + i, false) } });
            Buttons(canvas, goOn.gotGoOnButtonClick, "ButtonTutorialGoOn");
            tutorial.GoNextTutorialButton = Child<Button>(canvas, "ButtonTutorialNext");
            // A press on the next button calls the tutorial's GoyButtonClick first and then the
            // go-on handler, both with the button's own object.
            tutorial.GoNextTutorialButton.onClick.AddListener(() => { tutorial.GoyButtonClick(tutorial.GoNextTutorialButton.gameObject); goOn.gotGoOnButtonClick(tutorial.GoNextTutorialButton.gameObject); });
        }

        // Every scene object now exists: the rest of the inspector fields get the scene's
        // instances and blank placeholders, which the panels below are built on.
        foreach (MonoBehaviour part in parts)
        {
            // The fill comes before Gather, because Gather reads the objects that the fill has
            // just put into the fields.
            Host.Fill(part);
            Gather(canvas, part);
        }
        Host.Fill(seats);
        // variousUIComponents is read from the game controller after the loop above has filled it,
        // so this line has to stay below that loop.
        jackpot.playerTotCoinsText = game.variousUIComponents.TextPlayerTotalCoins; // the prize shows in the hand's total
        Host.Fill(jackpot);
        Host.Fill(game.allGameHandTextComponent); // no parameterless constructor: the fill skips it
        Gather(canvas, game.allGameHandTextComponent);
        // These text and UI holders are plain objects, not components, so they are gathered on
        // their own rather than through parts.
        Gather(canvas, game.variousUIComponents);
        // Each seat's UI under its root "Player_<i>", which is also where the cards container finds
        // the seat's card slots ("Player_<i>/Cards/card_<j>").
        cards.playersCardsRoot = canvas.transform;
        for (int i = 0; i < 5; i++)
        {
            LocalGamePlayerDataController.AllPlayersPlayerData seat = seats.allPlayersPlayerDataList[i];
            // Renaming the root to "Player_<i>" is what lets the cards container find the seat,
            // since its path starts at the canvas set just above.
            seat.playerRoot.name = "Player_" + i;
            Under(canvas, seat.playerRoot.gameObject);
            // Each seat's own loose placeholders go under that seat's root, not under the canvas.
            Gather(seat.playerRoot.gameObject, seat);
            seat.RankingIncrease.gameObject.SetActive(false); // shown for a while after a ranking rises
            game.uiPositionsOnScreen[i].playerRoot = seat.playerRoot;
        }

        // The dealer's bubbles show on their events; the men-overboard countdown is the one in the bubble.
        Panel(canvas, game.ImageDealerBouble, false);
        // The countdown becomes a child of the bubble, so it shows and hides with the bubble.
        Under(game.ImageDealerBouble, main.GetComponent<GameHandMenOverBoard>().TextCountDown.gameObject);
        Panel(canvas, game.ImageDealerBoubleWait, false);
        Panel(canvas, game.variousUIComponents.ImageDealerBoubleDoubleBlinds, false);
        // The unlock canvas shows for a few seconds when the human unlocks a difficulty or a game.
        GameObject unlock = Panel(Panel(canvas, main.GetComponent<GameHandShowDown>().CanvasUnlockCowBoyDifficulty, false), "Panel");
        Child<Image>(unlock, "ImageUnlockCowBoy");
        Child<Image>(unlock, "ImageUnlockGame");

        // gotButtonClick takes a GameObject, so one handler serves most buttons and is told which
        // one was pressed by the object passed in.
        Action<GameObject> click = game.gotButtonClick;
        Panel(canvas, game.PanelStartGame, false);
        Buttons(game.PanelStartGame, click, "ButtonPopUpStartGameHandOK", "ButtonPopUpStartGameHandExit");
        Panel(canvas, game.PanelMakeBlindBets, false);
        Buttons(game.PanelMakeBlindBets, click, "ButtonPopUpMakeBlindBetOk");
        Panel(canvas, game.ImageSecretOpenPanel, false);
        // The open and secret buttons that the game holds go under their panel, so they show and
        // hide with it.
        Under(game.ImageSecretOpenPanel, game.ButtonOpenHand, game.ButtonSecretHand);
        Buttons(game.ImageSecretOpenPanel, click, "ButtonOpenHand", "ButtonSecretHand");

        GameControllerInHandsScene.BettingPanelsData bets = game.bettingPanelsData;
        Panel(canvas, game.PanelMakeNormalBets, false);
        // The bet, fold, see and fixed-raise buttons and the two value texts move under the bets
        // panel, so the panel's visibility covers them.
        Under(game.PanelMakeNormalBets, bets.ButtonPopUpMakeNormalBetBET.gameObject, bets.ButtonPopUpMakeNormalBetFOLD.gameObject,
            bets.ButtonPopUpMakeNormalBetSEE.gameObject, bets.ButtonPopUpMakeNormalBetRAISE_20.gameObject, bets.ButtonPopUpMakeNormalBetRAISE_40.gameObject,
            bets.ButtonPopUpMakeNormalBetRAISE_60.gameObject, bets.ButtonPopUpMakeNormalBetRAISE_80.gameObject, bets.ButtonPopUpMakeNormalBetRAISE_100.gameObject,
            bets.TextBetValue.gameObject, bets.TextRaiseValue.gameObject);
        Buttons(game.PanelMakeNormalBets, click, "ButtonPopUpMakeNormalBetBET", "ButtonPopUpMakeNormalBetFOLD", "ButtonPopUpMakeNormalBetSEE",
            "ButtonPopUpMakeNormalBetRAISE_20", "ButtonPopUpMakeNormalBetRAISE_40", "ButtonPopUpMakeNormalBetRAISE_60",
            "ButtonPopUpMakeNormalBetRAISE_80", "ButtonPopUpMakeNormalBetRAISE_100", "ButtonPopUpMakeNormalBetRAISE", "ButtonPopUpMakeNormalBetSEEandCALL");

        // The human's discard buttons: the code shows and hides each one itself.
        GameObject discards = Panel(canvas, "HumanDiscardButtons");
        LocalGamePlayerDataController.HumanPlayersExtraData human = seats.humanPlayersExtraData;
        // There are five discard buttons, one per card the human holds, and two retrieve buttons.
        // DiscardButton makes each one hidden.
        human.discardButtonList = new Button[5];
        for (int i = 0; i < 5; i++) human.discardButtonList[i] = DiscardButton(discards, "ButtonDiscard_" + i, click);
        human.discardRetriveButtonList = new Button[2];
        for (int i = 0; i < 2; i++) human.discardRetriveButtonList[i] = DiscardButton(discards, "ButtonDiscard_Retrive_" + i, click);

        GameControllerInHandsScene.VariousUIComponents ui = game.variousUIComponents;
        Panel(canvas, game.PanelRoundEnds, false);
        // The again, lobby and medals buttons held in variousUIComponents go under the round-end
        // panel.
        Under(game.PanelRoundEnds, ui.ButtonPopUpGameOverAgain, ui.ButtonPopUpGameOverLobby, ui.ButtonPopUpGameOverGetMedals);
        Buttons(game.PanelRoundEnds, click, "ButtonPopUpGameOverAgain", "ButtonPopUpGameOverLobby", "ButtonPopUpGameOverGetMedals", "ButtonPopUpRoundEndsNewOne");
        Panel(canvas, ui.ImageGiftButtonRoot, false);
        Buttons(ui.ImageGiftButtonRoot, click, "ButtonGetExperienceGift");

        Buttons(canvas, click, "ButtonGoMainMenu");
        Panel(canvas, game.CanvasAskBeforeGoToLobby, false);
        Buttons(game.CanvasAskBeforeGoToLobby, click, "ButtonQuitHandYES", "ButtonQuitHandNO");
        Panel(canvas, game.CanvasGoToNestHandOnFold, false);
        Buttons(game.CanvasGoToNestHandOnFold, click, "ButtonGoDirecltyToNextHandAfterFold_yes", "ButtonGoDirecltyToNextHandAfterFold_no");
        Panel(canvas, game.CanvasHumanOutOfCoins, false);
        Buttons(game.CanvasHumanOutOfCoins, click, "ButtonNotEnoughTotalCoinsToPlay", "ButtonGoGetCoins");

        Buttons(canvas, click, "ButtonMusicOnOf");
        Buttons(canvas, game.GotSpeedUpButtonPressed, "ButtonSpeedUp");

        GameControllerInHandsScene.BountyHunterPrizeData bounty = game.bountyHunterPrizeData;
        Panel(canvas, bounty.MainCanvas, false);
        // The texts and images the code fills for the bounty panel show and hide with it; the unlock images with the medals canvas.
        Under(bounty.MainCanvas, bounty.TextBotName.gameObject, bounty.TextBotNameOnPoster.gameObject, bounty.TextBotPrize.gameObject, bounty.TextTitle.gameObject,
            bounty.TextTitleMessage.gameObject, bounty.animationsCoins, bounty.botImage.gameObject, bounty.botImage_1.gameObject, bounty.botImage_2.gameObject,
            bounty.TextPlayerWinnerName.gameObject, bounty.TextPlayerSecondName.gameObject);
        Child<Button>(bounty.MainCanvas, "ButtonCollectBountyHunter").onClick.AddListener(game.gotButtonCollectBountyHunter);
        Panel(canvas, bounty.CanvasGotSuperBonus, false);
        Under(bounty.CanvasGotSuperBonus, bounty.ImageUnLockOutLow.gameObject, bounty.ImageUnLockLegend.gameObject);
        Child<Button>(bounty.CanvasGotSuperBonus, "ButtonCollectSuperBonus").onClick.AddListener(game.gotButtonCollectSuperBonus);

        // Debug tools, shown by ToggleShowDebug.
        GameObject debug = Panel(canvas, "PanelDebug", false);
        // debugUIlist holds only the debug panel, which starts hidden. The toggle's change handler
        // is the game's OnShowDebugToggleChange.
        game.debugUIlist = new[] { debug };
        Buttons(debug, click, "ButtonDiscardDebug", "ButtonSendHandValueLog", "ButtonSetBotOut");
        // This line has to follow the Buttons call above. Transform.Find looks for the child
        // "ButtonSetBotOut" under the debug panel, and it returns null if that child does not
        // exist yet.
        Child<Dropdown>(debug.transform.Find("ButtonSetBotOut").gameObject, "DropdownSetBotOut");
        Toggle(canvas, "ToggleShowDebug", null, game.OnShowDebugToggleChange);

        // The shop's panels and its coin text are moved under the shop before Shop(coins) runs.
        // The shop then starts inactive.
        Under(shop, coins.PanelMainMenuGetCoins, coins.PanelGetCoinsByInApp, coins.PanelGetCoinsByRewardedVideo, coins.TextPlayerCoins.gameObject);
        // The shop writes the player's coins into the same text the hand shows as its total.
        coins.TextGlobalPlayerCoinsOnGameHandScene = ui.TextPlayerTotalCoins;
        Shop(coins);
        shop.SetActive(false);

        // The jackpot screen the hand opens on the seventh gold medal.
        Under(jackpotRoot, jackpot.mainPanelShowMedals, jackpot.mainPanelShowCongratulations);
        // Only the congratulations panel is hidden here. The medals panel stays active inside the
        // disabled jackpot canvas.
        jackpot.mainPanelShowCongratulations.SetActive(false);
        Buttons(jackpot.mainPanelShowCongratulations, jackpot.gotButtonClick, "ButtonCollectOneMilionJackPot");
        Buttons(jackpot.mainPanelShowMedals, jackpot.gotButtonClick, "ButtonCloseMedalsJackPot", "ButtonInsertMedal", "ButtonClenUpMedal");

        // The event receiver is filled last, once all the hand's objects and panels have been
        // built.
        Host.Fill(events.GetComponent<EventReceiver>());
    }

    /// <summary>Puts the loose scene objects (placeholders) that holder's fields name under parent.</summary>
    static void Gather(GameObject parent, object holder)
    {
        // Type.GetFields() with no binding flags returns only public fields. Non-public fields are
        // never gathered.
        foreach (System.Reflection.FieldInfo f in holder.GetType().GetFields())
        {
            // A GameObject value is used as it is. A component is used through its GameObject only
            // if it is not a MonoBehaviour, or if it is a UI Graphic or Selectable. Other
            // MonoBehaviour scripts, such as the controllers, are skipped and stay where they are.
            GameObject go = f.GetValue(holder) switch { GameObject g => g, Component c when !(c is MonoBehaviour) || c is Graphic || c is Selectable => c.gameObject, _ => null };
            // An object is moved only if it has no parent and is not the parent itself. Objects
            // that are already placed somewhere are never taken away from it.
            if (go != null && go != parent && go.transform.parent == null) Under(parent, go);
        }
    }

    static TextAsset Table(string name)
    {
        return Resources.Load<TextAsset>("BotsBetting/" + name);
    }

    static List<BotsSettings.HighCardCheckTypeHighCardBasedOncards> CardCountList()
    {
        // There are nine empty entries, one per possible card count.
        return new List<BotsSettings.HighCardCheckTypeHighCardBasedOncards>(new BotsSettings.HighCardCheckTypeHighCardBasedOncards[9]);
    }

    static Button DiscardButton(GameObject parent, string name, Action<GameObject> handler)
    {
        // Buttons is called before Child looks the button up by the same name. The button starts
        // hidden, and the hand code shows it when discards are allowed.
        Buttons(parent, handler, name);
        Button b = Child<Button>(parent, name);
        b.gameObject.SetActive(false);
        return b;
    }

    /// <summary>
    /// The hand's help: one entry per phase, each with a bubble whose root shows only in its
    /// phase; its button closes the bubble and resumes a game the help paused.
    /// </summary>
    static HelpController HandHelp(GameControllerInHandsScene game, GameObject canvas)
    {
        HelpController help = new GameObject("HelpController").AddComponent<HelpController>();
        help.currentScene = HelpController.HelpSceneList.GameHand;
        help.gameController = game;
        help.sceneHelpDatas = new List<HelpController.SceneHelpData>();
        // The fill has to come first, because componentsRoot and imageGreenRedOnEsttings are read
        // from the filled help controller.
        Host.Fill(help);
        Panel(canvas, help.componentsRoot, false);
        // The help on/off indicator image is placed directly under the hand canvas, outside
        // componentsRoot, so it stays visible when the help bubbles are hidden.
        Under(canvas, help.imageGreenRedOnEsttings.gameObject);
        Buttons(canvas, help.gotOnOffButton, "ButtonHelpOnOff");
        // One help entry is added for each value of SceneHandPhases. Its root is named
        // HelpPhase_<phase> and starts hidden under componentsRoot.
        foreach (HelpController.SceneHandPhases phase in Enum.GetValues(typeof(HelpController.SceneHandPhases)))
        {
            GameObject root = Panel(help.componentsRoot, "HelpPhase_" + phase, false);
            HelpController.BubblesData bubble = new HelpController.BubblesData { phase = phase, phaseRoot = root };
            // The button is named ButtonHelp_<phase> and is wired to gotButtonClick by that same
            // name. The image beside it is ImageHelp_<phase>.
            bubble.button = Child<Button>(root, "ButtonHelp_" + phase).gameObject;
            Buttons(root, help.gotButtonClick, bubble.button.name);
            bubble.helpImgContainer = Child<Image>(root, "ImageHelp_" + phase);
            // Each entry is tied to the hand scene and its phase. It has just one bubble and no
            // extra images.
            help.sceneHelpDatas.Add(new HelpController.SceneHelpData
            {
                helpScene = HelpController.HelpSceneList.GameHand, phase = phase,
                bubblesDtataList = new List<HelpController.BubblesData> { bubble }, extraImages = new List<GameObject>()
            });
        }
        return help;
    }
}
