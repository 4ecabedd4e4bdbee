/*
 * Covers the lobby's side actions with the same typed commands: coin shop, jackpot medals and
 * stars, bounties, tournaments, settings, dealer choice, invites and log-out. Three tests need the
 * server at TEST_GAME_SERVER_URL; they start a hand in crazy-hands mode and let PlayOn's rounds of
 * discard, help-close and a 2-second wait run it. Medal and star state is seeded by writing the
 * jackpot files before boot, and the tests check those files and PlayerPrefs afterwards. Join
 * concatenates command lists so one Run sends a whole script.
 */
using System.Collections.Generic;
using System.Linq;
using GallaDex.CardsUtility;
using UnityEngine;
using Xunit;

/// <summary>Coin shop, jackpot and medals, bounty hunter, settings and the other lobby actions.</summary>
public class ShopJackpotSettingsTests
{
    /// <summary>
    /// Buy-in, crazy hands on the game type panel and the start click; the final wait lets the hand
    /// begin. PlayOn below gives each round a discard try, a help close and a 2-second wait.
    /// </summary>
    static readonly string[] StartFreeHandWithCrazyHands =
    {
        "wait 1", "click ButtonPlayFreePlay_10K", "wait 3", "click ButtonPlayFromPlayerAvatarChoice", "click ToggleCrazyHands",
        "click ButtonPlayFromGameTypeChoice", "wait 3", "waitfor ButtonPopUpStartGameHandOK 10", "click ButtonPopUpStartGameHandOK", "wait 2",
    };

    /// <summary>The human's bets are clicked by the game (crazy hands); the player only discards and closes help.</summary>
    static string[] PlayOn(int rounds) =>
        Enumerable.Range(0, rounds).SelectMany(_ => new[] { "click ButtonDiscard_1", "click ButtonHelp_MenOver", "wait 2" }).ToArray();

    /// <summary>
    /// Flattens the lists in the order given.
    /// </summary>
    static string[] Join(params IEnumerable<string>[] parts) => parts.SelectMany(p => p).ToArray();

    [Fact]
    public void CoinShopAnswersUnpaidAndOnlyAConfirmedPurchaseCredits()
    {
        Session s = new Session().LoggedIn();
        // Lobby's coin button adds 10,000 to the 20,000 start purse, giving 30,000.
        Assert.Contains("TextPlayerTotalCoins: $30,000", s.Run("wait 1", "click ButtonGetCoins", "texts"));

        // Opens the shop scene, visits the rewarded-video screen, then clicks the eight purchase
        // buttons.
        string shop = s.Run("click ButtongetCoins", "wait 3", "click ButtonGetCoinsByRewardedVideo", "click ButtonExitFromGetRewardedVideo",
            "click ButtonGetCoinsByInAppPurchase", "click ButtonGetCoins_10k", "click ButtonGetCoins_24k", "click ButtonGetCoins_96k",
            "click ButtonGetCoins_250k", "click ButtonGetCoins_600k", "click ButtonGetCoins_1100k", "click ButtonGetCoins_3000k",
            "click ButtonGetCoins_10000k", "texts");
        Assert.Contains("[scene] GetCoinsScene", shop);
        // Counts one not-paid line for each of the eight purchase buttons; none credits coins.
        Assert.Equal(8, shop.Split('\n').Count(l => l.StartsWith("IAPDemo: purchase of us.ixvotor.tennesseeholdem") && l.Contains("not paid")));
        Assert.Contains("TextPlayerCoins: $30,000", shop);
        Assert.Equal(30000f, PlayerPrefs.GetFloat("PLAYER_COINS"));

        // Confirming the 96,000 pack credits it: 30,000 + 96,000 = 126,000.
        UnityEngine.Object.FindObjectOfType<IAPDemo>().ConfirmPurchaseForTest("us.ixvotor.tennesseeholdem96000chips");
        Assert.Equal(126000f, PlayerPrefs.GetFloat("PLAYER_COINS"));
        // The first texts shows the shop's own coin label before leaving for the lobby.
        string back = s.Run("texts", "click ButtonExitFromGetInAppPurchase", "wait 3", "texts");
        Assert.Contains("TextPlayerCoins: $126,000", back);
        Assert.Contains("[scene] MainMenuScene", back);
        Assert.Contains("TextPlayerTotalCoins: $126,000", back);
        Assert.DoesNotContain("Exception:", s.Output);
    }

    [Fact]
    public void JackpotScreenIsLitFromTheFilesAndResetClearsThem()
    {
        Session s = new Session().LoggedIn();
        // Written before the first Run, so the jackpot screen reads them when opened.
        BBCommonStaticFunctions.saveStringList(new List<string> { "123_gold", "222_silver" }, OneMilionJackPot.fileContainer);
        BBCommonStaticFunctions.saveStringList(new List<string> { "star_1", "star_2" }, OneMilionJackPot.fileContainerStars);
        // The last click comes after closing, when the medal buttons are no longer active.
        string shown = s.Run("wait 1", "click ButtonOneMillionJackPot", "click Button_123_silver", "click Button_222_gold",
            "click Button_124_gold", "click ButtonStar_2", "click ButtonStar_3", "click ButtonCloseMedalsJackPot", "click Button_123_silver");
        // A medal lights both buttons of its set; stars light in order; the rest stay dark.
        Assert.DoesNotContain("Button_123_silver is not interactable", shown);
        Assert.DoesNotContain("Button_222_gold is not interactable", shown);
        // 124 has no entry in the medal file, so its buttons stay dark.
        Assert.Contains("Button_124_gold is not interactable", shown);
        Assert.DoesNotContain("ButtonStar_2 is not interactable", shown);
        Assert.Contains("ButtonStar_3 is not interactable", shown);
        Assert.Contains("no active Selectable named Button_123_silver", shown); // closed

        // Reset deletes both files rather than writing empty ones.
        s.Run("click ButtonResetJackPot");
        Assert.False(BBCommonStaticFunctions.fileExists(OneMilionJackPot.fileContainer));
        Assert.False(BBCommonStaticFunctions.fileExists(OneMilionJackPot.fileContainerStars));
        Assert.DoesNotContain("Exception:", s.Output);
    }

    // In a hand, the lobby's medal toggle adds the missing medal at the hand's end; the full set
    // offers the prize. The star and medal reports go to the server (synchronous calls that throw
    // offline), so this runs against the server stand-in.
    [Fact]
    public void LastMedalOffersTheMillionAndCollectCreditsIt()
    {
        // Fails at once with a clear message when the server URL is not set.
        Assert.False(string.IsNullOrEmpty(Session.ServerUrl), "needs the server stand-in (TEST_GAME_SERVER_URL)");
        Session s = new Session(online: true).LoggedIn();
        string[] medals = { "123", "124", "222", "223", "321", "322", "421" };
        // Seven types give 14 names; Take(13) drops the last, 421_silver, so one medal is missing.
        BBCommonStaticFunctions.saveStringList(medals.SelectMany(m => new[] { m + "_gold", m + "_silver" }).Take(13).ToList(), OneMilionJackPot.fileContainer);
        // The lobby already waited and clicked the medal toggle, so the hand's script skips its
        // own first wait; 60 PlayOn rounds then up to 120 for the collect button.
        string offer = s.Run(Join(new[] { "wait 1", "click ToggleSimulateGiveMedal" }, StartFreeHandWithCrazyHands.Skip(1), PlayOn(60),
            new[] { "waitfor ButtonCollectOneMilionJackPot 120", "texts" }));
        Assert.Contains("mainPanelShowCongratulations/TextBotPrize: $1,000,000", offer);
        Assert.Contains("mainPanelShowCongratulations/TextBotName: Tester", offer);
        // Completing the set recorded star_1 and removed the medal file.
        Assert.Equal(new List<string> { "star_1" }, BBCommonStaticFunctions.getStringList(OneMilionJackPot.fileContainerStars, true));
        Assert.False(BBCommonStaticFunctions.fileExists(OneMilionJackPot.fileContainer)); // a star starts a new set

        float before = PlayerPrefs.GetFloat("PLAYER_COINS");
        // wait 11 lets the congratulations canvas close on its own.
        string collected = s.Run("click ButtonCollectOneMilionJackPot", "wait 11", "texts");
        Assert.Equal(before + 1000000f, PlayerPrefs.GetFloat("PLAYER_COINS"));
        // Uses the game's own cash formatter for the expected label.
        Assert.Contains("CanvasGameHand/TextPlayerTotalCoins: " + BBChipController.getCashValueFromFloatStatic(before + 1000000f), collected);
        Assert.DoesNotContain("mainPanelShowCongratulations/TextBotPrize", collected); // the canvas closes after the wait
        Assert.DoesNotContain("Exception:", s.Output);
    }

    [Fact]
    public void KnockedOutBotPaysItsBountyToTheHandsWinner()
    {
        Session s = new Session().LoggedIn();
        // The debug toggle exposes the bot-out controls; seat 0 is chosen and knocked out
        // mid-hand.
        string knocked = s.Run(Join(StartFreeHandWithCrazyHands, new[] { "click ToggleShowDebug", "set DropdownSetBotOut 0", "click ButtonSetBotOut", "texts" }));
        // Seat 0 holds bot 3 of DataContainerScriptable: Clay Barlow, bounty 2,500.
        DataContainerScriptable data = Resources.Load<DataContainerScriptable>("DataContainerScriptable");
        Assert.Equal(2500f, data.BotsRewards[3]);
        Assert.Contains("TextBotName: " + data.BotsNames[3], knocked);
        Assert.Contains("TextBotPrize: $2,500", knocked);
        Assert.Contains("Player_0/TextLastAction: Out", knocked);

        float before = PlayerPrefs.GetFloat("PLAYER_COINS");
        // Collecting closes the bounty popup before play resumes.
        string end = s.Run(Join(new[] { "click ButtonCollectBountyHunter" }, PlayOn(60), new[] { "waitfor PanelRoundEnds 30", "texts" }));
        Assert.Contains("PanelRoundEnds/TextInfo: Winner Hand 1 : Tester", end);
        Assert.Contains("TextTitleMessage: CONGRATULATIONS,YOU win a BOUNTY BONUS", end);
        Assert.Contains("valToGive : 2500", end);
        // At least the bounty, since the hand's winnings may add more.
        Assert.True(PlayerPrefs.GetFloat("PLAYER_COINS") >= before + 2500f);
        Assert.DoesNotContain("Exception:", s.Output);
    }

    // A tournament won to its end records the hand type's gold medal (needs the server: medals are reported to it)
    [Fact]
    public void TournamentWonToItsEndRecordsItsGoldMedal()
    {
        Session s = new Session(online: true, seed: 3).LoggedIn("Medalist");
        PlayerPrefs.SetString("PLAYER_MAIL", "medalist@mail.example");
        // Prefs set before boot so the Cowboy unlock is in place.
        PlayerPrefs.SetInt("CAN_PLAY_COWBOY", 1);
        // Knocks out seats 0, 1 and 3, collecting each bounty, leaving the human in seat 2 and one
        // bot in seat 4.
        s.Run(Join(StartFreeHandWithCrazyHands, new[] { "click ToggleShowDebug" },
            new[] { "0", "1", "3" }.SelectMany(seat => new[] { "set DropdownSetBotOut " + seat, "click ButtonSetBotOut", "click ButtonCollectBountyHunter" })));
        // s.Output holds the whole session's output; at most 80 single rounds are played.
        for (int i = 0; i < 80 && !s.Output.Contains("End Of Tournament"); i++) s.Run(PlayOn(1));
        string shown = s.Run("click ButtonPopUpGameOverGetMedals", "wait 8", "texts");
        Assert.Contains("PanelRoundEnds/TextInfo: Winner Hand 1 : Medalist    End Of Tournament", shown);
        Assert.Contains("ImageGoldWinner/Text: Medalist", shown);
        Assert.Equal(1, PlayerPrefs.GetInt("GOLD_MEDALS"));
        // The enum name without its leading underscore, e.g. _321 becomes "321_gold".
        Assert.Contains(TennesseHandHelper.SharedGameHandType.ToString().TrimStart('_') + "_gold", BBCommonStaticFunctions.getStringList("ckjp", true));
        Assert.DoesNotContain("Exception:", s.Output);
    }

    [Fact]
    public void SettingsAndDealerChoiceAreSavedOnClose()
    {
        Session s = new Session().LoggedIn();
        // "set" gives slider values; settings are not closed yet.
        string shown = s.Run("wait 1", "click ButtonViewSettings", "click ButtonPlayTribal_1", "click ButtonPauseTribal_1",
            "click ToggleTribal_1", "click ToggleMusic", "click ToggleSoundsFX", "click ToggleSpeed_fast",
            "set SliderMusicVolume 0.25", "set SliderBotsThinking 2.5", "set SecsBetweenSelection 1.25", "texts");
        Assert.Contains("SliderBotsThinking/TextSecs: 2.5", shown);
        // Sliders are saved at once, before the close.
        Assert.Equal(2.5f, PlayerPrefs.GetFloat("SliderBotsThinking"));
        Assert.Equal(1.25f, PlayerPrefs.GetFloat("SecsBetweenSelection"));

        // Closing writes the remaining toggles and the volume.
        s.Run("click ButtonCloseSettings");
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("MUSIC_VOLUME"));
        Assert.Equal(1, PlayerPrefs.GetInt("MUSIC_SELECTED"));
        Assert.Equal(1, PlayerPrefs.GetInt("MUSIC_ENABLED"));
        Assert.Equal(1, PlayerPrefs.GetInt("SOUND_ENABLED")); // inverted: effects off
        // The fast speed toggle stores 2.
        Assert.Equal(2, PlayerPrefs.GetInt("HAND_SPEED"));
        Assert.Equal(0.7f, PlayerPrefs.GetFloat("SliderBotsThinking")); // the speed toggle decides
        // The value is mirrored into the shared round data.
        Assert.Equal(0.7f, GameControllerInHandsScene.RoundSavedDataContainer.BotsThinkingSeconds);

        string lobby = s.Run("click ButtonDealerChoice", "click ToggleDealer_1", "click ButtonCloseDealerChoice", "texts");
        Assert.Equal(1, PlayerPrefs.GetInt("CURRENT_DEALER"));
        Assert.Contains("CanvasMainMenu/TextPlayerName: Tester", lobby);
        Assert.DoesNotContain("Exception:", s.Output);
    }

    [Fact]
    public void InviteTournamentsNewsAndLogOut()
    {
        Session s = new Session().LoggedIn();
        // Each toggle followed by the execute click prints one OpenURL line.
        string invite = s.Run("wait 1", "click ButtonInviteAFriend", "click ToggleMAIL", "click ToggleSMS", "click ToggleWApp",
            "click ButtonInviteFriendExecute", "click ButtonCloseInvite");
        Assert.Contains("OpenURL: mailto:?subject=Tennessee%20Hold%27Em%20Invitation&body=I%20recommend%20this%20game", invite);
        Assert.Contains("OpenURL: sms:?body=Tennessee%20Hold%27Em%20Game%20Invitation", invite);
        Assert.Contains("OpenURL: https://api.whatsapp.com/send?text=Tennessee%20Hold%27Em%20Invitation%0AI%20recommend", invite);

        s.Run("click ButtonTournaments");
        // activeSelf is read on the object found, which Find returns only while it is active.
        Assert.True(GameObject.Find("CanvasTournamentAdvice").activeSelf);
        string more = s.Run("click ButtonBackOnTournamentAdvice", "click ButtonNewAndPizes", "click ButtonNewVersionSkip");
        // The back button hid the advice canvas.
        Assert.Null(GameObject.Find("CanvasTournamentAdvice"));
        Assert.Contains("OpenURL: https://www.cardgames.example/tennessee-hold-em", more);
        // Nothing shows the new-version panel (the code has no version check), so its buttons are out of reach.
        Assert.Contains("no active Selectable named ButtonNewVersionSkip", more);

        // A medal file written just before logging out, to check it is removed.
        BBCommonStaticFunctions.saveStringList(new List<string> { "123_gold" }, OneMilionJackPot.fileContainer);
        string login = s.Run("click ButtonLogOut", "wait 1");
        Assert.Contains("[scene] MainMenuScene", login);
        Assert.False(PlayerPrefs.HasKey("PLAYER_NAME"));
        Assert.False(BBCommonStaticFunctions.fileExists(OneMilionJackPot.fileContainer));
        // The login canvas replaces the lobby panel.
        Assert.True(GameObject.Find("CanvasLogin").activeInHierarchy);
        Assert.Null(GameObject.Find("MainMenuPanel"));
        Assert.DoesNotContain("Exception:", s.Output);
    }
}
