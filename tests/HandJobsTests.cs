/*
 * Drives the game through typed Session commands as a player would and checks what it printed, its
 * PlayerPrefs and its static helper state. ToHand clicks the lobby's 10K buy-in and both choice
 * panels, then waits for the hand's start popup. PlayHand repeats half-second waits, answering
 * bets, the discard and the help bubble, until the round-end panel is active. The helpers query
 * the live scene with GameObject.Find, so each check sees only what is active at that moment. Each
 * test builds its own Session first, which gives it a fresh data folder and reconfigures the host
 * with its seed.
 */
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using GallaDex.CardsUtility;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>A free hand from the lobby's buy-in to the showdown, through the start and the typed commands.</summary>
public class HandJobsTests
{
    /// <summary>
    /// The seed goes to Host.Configure, and LoggedIn writes the login prefs before the first Run
    /// boots the lobby.
    /// </summary>
    static Session NewSession(int seed) => new Session(seed: seed).LoggedIn();

    /// <summary>
    /// GameObject.Find returns only active objects, so this is false for a hidden panel as well as
    /// for one that does not exist.
    /// </summary>
    static bool Active(string name) => GameObject.Find(name) != null;

    /// <summary>
    /// Any missing link (inactive object or no Selectable) yields null, and null == true is false,
    /// so only a clickable control gives true.
    /// </summary>
    static bool Interactable(string name) => GameObject.Find(name)?.GetComponent<Selectable>()?.interactable == true;

    /// <summary>
    /// Matches the game's coin texts: the cast truncates toward zero and "#,0" groups thousands,
    /// e.g. 12345.9f gives "$12,345".
    /// </summary>
    static string Money(float value) => "$" + ((long)value).ToString("#,0", CultureInfo.InvariantCulture);

    /// <summary>The human seat's chips the hand's end saved (saveEndRoundData).</summary>
    static float HumanSeatCoins => GameControllerInHandsScene.RoundSavedDataContainer.playersCoins[2];

    /// <summary>Lobby -> 10K buy-in -> choice scene (avatar panel, then game type panel) -> hand scene's start panel.</summary>
    static string ToHand(Session s, params string[] choices)
    {
        string o = s.Run("wait 1", "click ButtonPlayFreePlay_10K", "wait 3");
        // Choices before the "|" marker go to the avatar panel; e.g. {"click Toggle_2", "|",
        // "click Toggle_321"} clicks Toggle_2 here and Toggle_321 later. With no marker every
        // choice runs here.
        o += s.Run(choices.TakeWhile(c => c != "|").ToArray());
        o += s.Run("click ButtonPlayFromPlayerAvatarChoice");
        // Skip(1) drops the marker itself; without a marker SkipWhile consumes everything, so
        // nothing runs on the game type panel.
        o += s.Run(choices.SkipWhile(c => c != "|").Skip(1).ToArray());
        // waitfor holds until the start popup's OK button exists, with 10 as its limit; the hand
        // is not started here.
        return o + s.Run("click ButtonPlayFromGameTypeChoice", "wait 3", "waitfor ButtonPopUpStartGameHandOK 10");
    }

    /// <summary>
    /// Plays the running hand to its end: SEE on each of the human's bets,
    /// one discard of card 1 at men overboard, and the men-overboard help bubble closed.
    /// Counts the human's bets the code executed and whether the discard was taken.
    /// </summary>
    static string PlayHand(Session s, out int humanBets, out bool discarded)
    {
        var o = new StringBuilder();
        humanBets = 0;
        discarded = false;
        // At most 300 passes of a 0.5 wait each, ending as soon as the round-end panel is active.
        for (int i = 0; i < 300 && !Active("PanelRoundEnds"); i++)
        {
            // Clicks SEE only while it is interactable, so bots' turns pass without clicking a
            // disabled button.
            if (Interactable("ButtonPopUpMakeNormalBetSEE"))
                o.Append(s.Run("click ButtonPopUpMakeNormalBetSEE"));
            if (Active("ButtonDiscard_1"))
            {
                o.Append(s.Run("click ButtonDiscard_1"));
                // Taken means the retrieve button for slot 0 now shows and card 1's button is
                // gone; |= keeps it true through later passes.
                discarded |= Active("ButtonDiscard_Retrive_0") && !Active("ButtonDiscard_1");
            }
            if (Active("ButtonHelp_MenOver")) o.Append(s.Run("click ButtonHelp_MenOver"));
            o.Append(s.Run("wait 0.5"));
        }
        // Bets are counted from the log rather than from clicks, so only bets the game executed
        // for seat index 2, the human seat that HumanSeatCoins also reads, count; the trailing #
        // keeps other indexes out.
        humanBets = Regex.Matches(o.ToString(), @"GotPlayerExecuteBet[ *#]+val : playerIdx=2#").Count;
        return o.ToString();
    }

    [Fact]
    public void BuyInGoesThroughLoadingToChoiceOrShowsNotEnoughCoins()
    {
        Session s = NewSession(7);
        // Set before the first Run, so the lobby boots with a 20,000 purse.
        PlayerPrefs.SetFloat("PLAYER_COINS", 20000);
        string lobby = s.Run("wait 1");
        // 100K exceeds the 20,000 purse, so the not-enough panel shows and no "[scene]" line is
        // printed.
        string poor = s.Run("click ButtonPlayFreePlay_100K", "wait 3");
        Assert.True(Active("ImagePanelNotEnoughCoins"));
        Assert.DoesNotContain("[scene]", poor);
        Assert.Equal("MainMenuScene", Host.CurrentScene);

        string bought = s.Run("click ButtonPlayFreePlay_10K", "wait 3");
        // [\s\S]* spans line breaks; the Loading scene must be printed before the choice scene.
        Assert.Matches(@"\[scene\] Loading[\s\S]*\[scene\] GameHandChoiceScene", bought);
        Assert.Equal("GameHandChoiceScene", Host.CurrentScene);
        Assert.Equal(10000f, GameControllerInHandsScene.RoundSavedDataContainer.playersCoinsAtStart);
        Assert.Equal((12f, 25f, 50f), (TennesseHandHelper.OpeningBet, TennesseHandHelper.SmallBlindBet, TennesseHandHelper.BigBlindBet));
        Assert.DoesNotContain("Exception:", lobby + poor + bought);
    }

    [Fact]
    public void TogglesChooseAvatarDifficultyAndHandTypeAndTheHandSeatsFourBots()
    {
        Session s = NewSession(7);
        // Both unlocks are written before the lobby boots, ahead of picking the 321 type and
        // Outlaw difficulty.
        PlayerPrefs.SetInt("CAN_PLAY_OUTLOW", 1);
        BBCommonStaticFunctions.saveFile("unlock_321", "_321");
        // Toggle_2 goes to the avatar panel; after the marker, 321 and Outlaw go to the game type
        // panel.
        string o = ToHand(s, "click Toggle_2", "|", "click Toggle_321", "click Toggle_Outlaw");
        string shown = s.Run("texts");

        Assert.Contains("[scene] GameHandScene", o);
        Assert.Equal(TennesseHandHelper.GameHandType._321, TennesseHandHelper.SharedGameHandType);
        Assert.Equal(TennesseHandHelper.GameHandDifficulty.Outlaw, TennesseHandHelper.SharedGameHandDifficulty);
        // The avatar toggle chosen on the (then hidden) avatar panel is what the code hands on.
        Assert.Equal(2, TennesseHandHelper.playerAvatarIdx);
        Assert.Equal(2, PlayerPrefs.GetInt("AVATAR_CODE"));
        Assert.Matches(@"TextGameType: Tennessee .* 321 : Hand 1", shown);
        Assert.Contains("TextHandDifficulty: Outlaw", shown);
        // The human sits in Player_2, the same index the bet regex and HumanSeatCoins use.
        Assert.Contains("Player_2/TextPlayerName: Tester", shown);
        var bots = TennesseHandHelper.botsNameOnGameHand;
        // Four distinct names, one per bot seat.
        Assert.Equal(4, bots.Distinct().Count());
        foreach (string bot in bots)
            Assert.Matches(@"Player_[0134]/TextPlayerName: " + Regex.Escape(bot) + "\n", shown.Replace("\r", ""));
        Assert.DoesNotContain("Exception:", o + shown);
    }

    [Fact]
    public void HandWithBetsAndDiscardShowsWinnerSavesCoinsPlaysAgainAndReturnsToLobby()
    {
        Session s = NewSession(5);
        // No choices, so the defaults hold; the second hand later shows them as Gambler 222.
        string o = ToHand(s);
        Assert.False(Active("CanvasUnlockCowBoyDifficulty") || Active("TextBotName") || Active("ImageDealerBouble")); // shown only on their events
        o += s.Run("click ButtonPopUpStartGameHandOK") + PlayHand(s, out int bets, out bool discarded);
        string end1 = s.Run("wait 2", "texts");
        Assert.DoesNotContain("TextCountDown", end1); // the men-overboard countdown hides with the dealer's bubble
        // At least three SEE bets had to be executed for the human in this hand.
        Assert.True(bets >= 3, "human bets executed: " + bets);
        Assert.True(discarded);
        // Trim removes a trailing "\r" so the names compare with the winner text.
        string[] names = Regex.Matches(end1, @"Player_\d/TextPlayerName: (.+)").Select(m => m.Groups[1].Value.Trim()).ToArray();
        // The lazy group stops at the first run of two or more whitespace characters, so padded
        // text after the name stays out.
        Match winner = Regex.Match(end1, @"PanelRoundEnds/TextInfo: Winner Hand 1 : (.+?)\s{2,}");
        Assert.True(winner.Success);
        Assert.Contains(winner.Groups[1].Value, names);
        float coins = PlayerPrefs.GetFloat("PLAYER_COINS");
        Assert.NotEqual(20000f, coins);
        // Worked example: the 20,000 purse minus the 10,000 buy-in plus a seat ending with 14,500
        // gives 24,500.
        Assert.Equal(20000f - 10000f + HumanSeatCoins, coins); // the purse minus the buy-in, plus the seat's chips
        Assert.Contains("CanvasGameHand/TextPlayerTotalCoins: " + Money(coins), end1);

        // Playing again stays in the loaded scene, so no "[scene]" line appears and the hand
        // counter moves to 2.
        string again = s.Run("click ButtonPopUpGameOverAgain", "wait 3", "texts");
        Assert.DoesNotContain("[scene]", again);
        Assert.Contains("TextGameType: Tennessee Gambler 222 : Hand 2", again);
        again += s.Run("click ButtonPopUpStartGameHandOK") + PlayHand(s, out int bets2, out _) + s.Run("wait 2", "texts");
        Assert.True(bets2 > 0);
        Assert.Matches(@"PanelRoundEnds/TextInfo: Winner Hand 2 : \S", again);

        // Quitting needs the confirm button before the lobby loads.
        string back = s.Run("click ButtonGoMainMenu", "click ButtonQuitHandYES", "wait 2", "texts");
        Assert.Contains("[scene] MainMenuScene", back);
        Assert.Contains("CanvasMainMenu/TextPlayerTotalCoins: " + Money(PlayerPrefs.GetFloat("PLAYER_COINS")), back);
        Assert.DoesNotContain("Exception:", o + end1 + again + back);
    }

    [Fact]
    public void CrazyHandsPlaysTheHumansBetsAndSpeedUpChangesTheTimings()
    {
        Session s = NewSession(10);
        // ToggleCrazyHands comes after the marker, so it is clicked on the game type panel.
        string o = ToHand(s, "|", "click ToggleCrazyHands") + s.Run("click ButtonPopUpStartGameHandOK");
        // With this flag the game places the human's bets itself; the loop below never clicks SEE.
        Assert.True(GameControllerInHandsScene.staticAutomateHumanPlayerBet);
        var o1 = new StringBuilder(o);
        bool countdownSpedUp = false;
        for (int i = 0; i < 300 && !Active("PanelRoundEnds"); i++)
        {
            // Clicked once, the first time it becomes interactable; the countdown speed is read
            // right after the click.
            if (!countdownSpedUp && Interactable("ButtonSpeedUp"))
            {
                o1.Append(s.Run("click ButtonSpeedUp"));
                Assert.Equal(0.25f, GameHandMenOverBoard.contDownSpeed); // the men-overboard countdown ticks faster
                countdownSpedUp = true;
            }
            if (Active("ButtonHelp_MenOver")) o1.Append(s.Run("click ButtonHelp_MenOver"));
            o1.Append(s.Run("wait 0.5"));
        }
        string end = s.Run("wait 2", "texts");
        Assert.True(countdownSpedUp);
        // Same log count as PlayHand; reaching three without any SEE click shows the bets were
        // automated.
        Assert.True(Regex.Matches(o1.ToString(), @"GotPlayerExecuteBet[ *#]+val : playerIdx=2#").Count >= 3);
        Assert.Matches(@"PanelRoundEnds/TextInfo: Winner Hand 1 : \S", end);
        // The 20,000 purse minus the 10,000 buy-in leaves 10,000, plus whatever the human seat
        // kept.
        Assert.Equal(10000f + HumanSeatCoins, PlayerPrefs.GetFloat("PLAYER_COINS"));

        // Next hand: a fold offer pauses the hand and enables the speed-up, which cuts the bots' think time.
        GameControllerInHandsScene game = UnityEngine.Object.FindObjectOfType<GameControllerInHandsScene>();
        // The controller is found before this, and playing again loads no scene, so game still
        // refers to the running hand.
        string o2 = s.Run("click ButtonPopUpGameOverAgain", "wait 3", "click ButtonPopUpStartGameHandOK");
        // Polls in 0.1 steps, at most 300 times, until the human can fold.
        for (int i = 0; i < 300 && !Interactable("ButtonPopUpMakeNormalBetFOLD"); i++) o2 += s.Run("wait 0.1");
        o2 += s.Run("click ButtonPopUpMakeNormalBetFOLD");
        // After the fold, the offer to skip to the next hand stays open, which holds the hand
        // while the speed-up is tested.
        Assert.True(Active("ButtonGoDirecltyToNextHandAfterFold_no"));
        float normal = game.BotsThinkingSeconds;
        Assert.NotEqual(0.01f, normal);
        // The first click sets 0.01 think time and 0.5 between selections; the second restores the
        // think time read before.
        o2 += s.Run("click ButtonSpeedUp");
        Assert.Equal(0.01f, game.BotsThinkingSeconds);
        Assert.Equal(0.5f, game.SecsBetweenSelection);
        o2 += s.Run("click ButtonSpeedUp");
        Assert.Equal(normal, game.BotsThinkingSeconds);
        // Declining the offer lets the hand go on.
        o2 += s.Run("click ButtonGoDirecltyToNextHandAfterFold_no", "wait 2");
        Assert.DoesNotContain("Exception:", o1 + end + o2);
    }
}
