/*
 * Drives the game through scripted sessions and checks three features against what each session
 * prints, the objects left in its scenes and the saved player data: the daily challenge, the
 * tutorial hand and the help system. Each test builds its own Session and sets PlayerPrefs or
 * files before its first command. It then reads the text returned by Run and PlayUntil with
 * Assert.Contains and regular expressions. DeckCards reads the deck files placed beside the tests,
 * and DealtCards pulls the cards dealt after a round's set-up out of the log, so the two lists can
 * be compared in order. NoErrors fails a test on any exception text.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GallaDex.CardsUtility;
using GallaDex.CoinsSystem;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Daily challenge, tutorial and help: each job typed through the start, from the lobby.
/// </summary>
public class DailyTutorialHelpTests
{
    // ---- helpers ---------------------------------------------------------------------------------

    static readonly string[] HandMoves = { "click ButtonPopUpMakeNormalBetSEE", "click ButtonDiscard_1", "click ButtonHelp_MenOver", "wait 2" };

    /// <summary>
    /// Shows up to 3000 characters of output starting 1500 before the first "Exception:". With the
    /// mark at 200 in a 1000-character output, the window starts at 0 and takes all 1000
    /// characters.
    /// </summary>
    static void NoErrors(string output)
    {
        int at = output.IndexOf("Exception:");
        Assert.True(at < 0, "error in the run:\n" + (at < 0 ? "" : output.Substring(Math.Max(0, at - 1500), Math.Min(3000, output.Length - Math.Max(0, at - 1500)))));
    }

    /// <summary>
    /// The tests click lobby buttons right after this, so each one begins from a fresh logged-in
    /// session.
    /// </summary>
    static Session NewRun() => new Session().LoggedIn();

    /// <summary>The deck file's cards as the game names them ("rank_suit"), in deck order.</summary>
    static string[] DeckCards(int round, int day)
    {
        // One folder per round and one file per day. For example, round 2 and day 3 read
        // Resources/DailyChallenge/CardsDeck_2/3_deck.txt under the test output folder.
        string file = Path.Combine(AppContext.BaseDirectory, "Resources", "DailyChallenge", "CardsDeck_" + round, day + "_deck.txt");
        // Trim keeps a final newline from adding an empty entry. Each line goes through
        // StringToVector2, and the name puts y before x, so a line giving x 12 and y 3 becomes
        // "3_12".
        return File.ReadAllText(file).Trim().Split('\n').Select(BBCommonStaticFunctions.StringToVector2).Select(v => (int)v.y + "_" + (int)v.x).ToArray();
    }

    /// <summary>The first n cards dealt after the daily set-up of the given round.</summary>
    static string[] DealtCards(string output, int round, int n)
    {
        // The newline after the round number keeps round 1 from also matching "currentRound : 10".
        // With no set-up line for the round, the test fails here.
        Match setUp = Regex.Match(output, @"setdataForDalyChallenge >+ : \d+_deck\ncurrentRound : " + round + "\n");
        Assert.True(setUp.Success, "no set-up of round " + round);
        // Searches only from that set-up onward and keeps the first n card names in log order.
        return Regex.Matches(output.Substring(setUp.Index), @"GotGiveCardToPlayer [*#]+ val : name=(\d+_\d+)#").Take(n).Select(m => m.Groups[1].Value).ToArray();
    }

    /// <summary>
    /// Today's day value from getCurrentDayWeekValue. It chooses both the deck file read and the
    /// hand type expected in the game-type text.
    /// </summary>
    static int Today => BBCommonStaticFunctions.getCurrentDayWeekValue(DateTime.Today.DayOfWeek.ToString(), true);

    // ---- daily challenge ------------------------------------------------------------------------

    [Fact]
    public void DailyChallengePlaysTodaysDecksForTheChosenRoundsThenOnlyTomorrow()
    {
        Session s = NewRun();
        // A player who has won before: offline, the first win's unlock post throws.
        PlayerPrefs.SetInt("CAN_PLAY_COWBOY", 1);
        PlayerPrefs.SetInt("WIN_COUNTER", 20);
        // The slider at 2 asks for a two-round challenge. The dropdown at 1 is expected to give
        // the AGRESSIVE shared bot style checked below.
        string start = s.Run("wait 1", "set SliderDailyChallengeHandsLenght 2", "set DropdownDailyBotsType 1",
            "click ButtonPlayDaylyChallengeFromMainLobby", "wait 3", "click ButtonPlayFromPlayerAvatarChoice", "wait 3",
            "waitfor ButtonPopUpStartGameHandOK 10", "click ButtonPopUpStartGameHandOK", "texts");
        Assert.Contains("[scene] GameHandChoiceScene", start);
        Assert.Contains("[scene] GameHandSceneDailyChallenge", start);
        // The hand type's name loses its leading underscore before it is matched. "Hand 1/2"
        // reflects the two rounds set on the slider.
        string handType = BBCommonStaticFunctions.getDailyHandType(Today).ToString().TrimStart('_');
        Assert.Matches("TextGameType: .* " + handType + " : Hand 1/2", start);
        Assert.Equal(LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE, LocalBotsAIHelper.sharedBotsStyle);

        // Two rounds: the round-end button leads to round 2; the last round names the winner.
        string played = start + s.PlayUntil(o => o.Contains("Challenge Ends, The Winner : "), 200,
            HandMoves.Concat(new[] { "click ButtonPopUpGameOverAgain", "texts" }).ToArray());
        // The further three seconds run after the winner line, so exceptions thrown while the
        // challenge closes are caught too.
        NoErrors(played + s.Run("wait 3"));
        Assert.Null(GameObject.Find("ButtonPopUpGameOverAgain")); // the last round offers no next one
        // In each round, the first ten cards dealt must be the first ten of that round's deck file
        // for today, in the same order.
        Assert.Equal(DeckCards(1, Today).Take(10), DealtCards(played, 1, 10));
        Assert.Equal(DeckCards(2, Today).Take(10), DealtCards(played, 2, 10));
        Assert.Contains("gotLeaderBoardMessage >>> messageType : DailyChallengeWinning", played);
        // Winning stores a best daily result and uses up today's play, so canPlayDailyChallenge
        // turns false.
        Assert.True(PlayerPrefs.HasKey("BEST_DAILY_CHALLENGE_WINNING"));
        Assert.False(BBCommonStaticFunctions.canPlayDailyChallenge());

        // Back in the lobby the daily button stays off for today.
        string lobby = s.Run("click ButtonGoMainMenu", "click ButtonQuitHandYES", "wait 2", "click ButtonPlayDaylyChallengeFromMainLobby", "wait 3");
        Assert.Contains("[scene] MainMenuScene", lobby);
        // The click only prints that the button is not interactable, so no hand-choice scene may
        // load.
        Assert.Contains("ButtonPlayDaylyChallengeFromMainLobby is not interactable", lobby);
        Assert.DoesNotContain("[scene] GameHandChoiceScene", lobby);
    }

    [Fact]
    public void DailyChallengeDoesNotStartWithFewerThanTenThousandCoins()
    {
        Session s = NewRun();
        // 9999 sits one coin under the ten thousand the test holds as the entry price.
        PlayerPrefs.SetFloat("PLAYER_COINS", 9999);
        string shown = s.Run("wait 1", "click ButtonPlayDaylyChallengeFromMainLobby", "wait 3", "waitfor ImagePanelNotEnoughCoins 1");
        // The absence of "did not come" shows the not-enough-coins panel appeared within the
        // one-second waitfor, and the absence of a Loading scene shows the challenge never
        // started.
        Assert.DoesNotContain("did not come", shown);
        Assert.DoesNotContain("[scene] Loading", shown);
        // Being refused for coins does not use up today's challenge.
        Assert.True(BBCommonStaticFunctions.canPlayDailyChallenge());
    }

    [Fact]
    public void EveryDailyDeckHoldsAFullDeckOfDistinctCards()
    {
        for (int round = 1; round <= 10; round++) // the lobby slider's range
            for (int day = 0; day <= 7; day++)
            {
                // Days 0 to 7 are all read, so all eight day files must exist for every round; a
                // missing one throws from File.ReadAllText.
                string[] cards = DeckCards(round, day);
                // The regex allows ranks 1 to 13 and suits 1 to 4, so 52 distinct matching names
                // are one of each card.
                Assert.Equal(52, cards.Distinct().Count());
                Assert.All(cards, c => Assert.Matches(@"^([1-9]|1[0-3])_[1-4]$", c));
            }
        Assert.NotEqual(DeckCards(1, 1), DeckCards(2, 1)); // each round deals its own order
    }

    // ---- tutorial -------------------------------------------------------------------------------

    [Fact]
    public void TutorialHandWaitsAtEachPhaseForTheTutorialsButtonsAndLeavesCoinsAlone()
    {
        Session s = NewRun();
        string start = s.Run("wait 1", "click ButtonTutorial", "wait 3", "click ButtonPlayFromPlayerAvatarChoice",
            "click ButtonPlayFromGameTypeChoice", "wait 3", "waitfor ButtonPopUpStartGameHandOK 10", "click ButtonPopUpStartGameHandOK");
        Assert.Contains("[scene] TutorialSceneNewInteract", start);
        Assert.Contains("[scene] GameHandSceneTutorial", start);
        // Coins are read once the tutorial hand has started. They are compared again at the end,
        // so nothing in the hand may change them.
        float coins = CoinsSystemScriptable.static_getPlayerCoins();

        // After the first cards the hand waits: time passes, the next phase does not come.
        string first = start + s.PlayUntil(o => o.Contains("GivenFirstCards tutorialPhaseCounter : 2"), 60, HandMoves);
        // Ten seconds pass with no click, and then TutorialStep_2 has one second to be found.
        string waiting = s.Run("wait 10", "waitfor TutorialStep_2 1");
        Assert.DoesNotContain("gotHandScenePhase-------> : HOLE", waiting);
        Assert.DoesNotContain("did not come", waiting); // the step's hint shows
        // The tutorial's next button moves on (it is usable at this step, then turns itself off).
        string next = s.Run("click ButtonTutorialNext", "wait 1", "click ButtonTutorialNext");
        Assert.Contains("gotHandScenePhase-------> : HOLE", next);
        Assert.Contains("ButtonTutorialNext is not interactable", next);

        // ButtonTutorialGoOn is clicked ahead of the hand moves on each round of play, which gets
        // past later tutorial pauses. Play stops when the showdown reports counter 12.
        string rest = s.PlayUntil(o => o.Contains("ShowDownPhaseDone tutorialPhaseCounter : 12"), 200,
            new[] { "click ButtonTutorialGoOn" }.Concat(HandMoves).ToArray());
        string all = first + waiting + next + rest;
        NoErrors(all);
        // Only matches at index 1, 3, 5 and so on are kept; from matches m0, m1, m2, m3 the list
        // is m1, m3. The twelve names kept must then follow the expected order exactly.
        string[] phases = Regex.Matches(all, @"TutorialController \*+ : (\w+) tutorialPhaseCounter : \d+\n").Select(m => m.Groups[1].Value).Where((_, i) => i % 2 == 1).ToArray();
        Assert.Equal(new[] { "BigBlind", "GivenFirstCards", "HolePhaseDone", "LaunchPhaseDone", "BoatCardsDone", "BoatPhaseDone", "MenOverBoardDiscarted",
            "MenOverBoardCountDownEnds", "MenOverBoardPhaseDone", "TurnPhaseDone", "RiverPhaseDone", "ShowDownPhaseDone" }, phases);
        // The coin count must be unchanged from its value after the start.
        Assert.Equal(coins, CoinsSystemScriptable.static_getPlayerCoins());
    }

    // ---- help -----------------------------------------------------------------------------------

    [Fact]
    public void HelpButtonFlipsHelpAndBubblesToggleInLobbyAndChoice()
    {
        Session s = NewRun();
        // The first click on bubble 1 leaves its image disabled, and the second click enables it.
        s.Run("wait 1", "click ButtonHelpBubble_1");
        Image first = GameObject.Find("ImageHelpBubble_1").GetComponent<Image>(), second = GameObject.Find("ImageHelpBubble_2").GetComponent<Image>();
        Assert.False(first.enabled);
        s.Run("click ButtonHelpBubble_1");
        Assert.True(first.enabled);
        Assert.False(second.enabled); // opening one bubble closes the others

        // With help off, the helpCheck file exists and bubble 1's button is no longer an active
        // Selectable, so clicking it only prints that.
        string off = s.Run("click ButtonHelpOnOff", "click ButtonHelpBubble_1");
        Assert.True(BBCommonStaticFunctions.fileExists("helpCheck"));
        Assert.True(off.Contains("no active Selectable named ButtonHelpBubble_1"), off);
        // Off lasts into the next scene (the hand-set-up scene keeps its bubbles, as the code has it).
        string choice = s.Run("click ButtonPlayFreePlay_10K", "wait 3");
        // The help system's OnEnable in ConfigureHand finds the file present.
        Assert.Contains("HELP System OnEnable file : True : ConfigureHand", choice);

        // Turning help back on removes helpCheck. A single click on bubble 2 then leaves its image
        // disabled, as the first click on bubble 1 did in the lobby.
        string on = s.Run("click ButtonHelpOnOff", "click ButtonHelpBubble_2");
        Assert.False(BBCommonStaticFunctions.fileExists("helpCheck"));
        Assert.DoesNotContain("no active", on);
        Assert.False(GameObject.Find("ImageHelpBubble_2").GetComponent<Image>().enabled);
        // Checks the session's whole Output rather than the text of a single step.
        NoErrors(s.Output);
    }

    [Fact]
    public void HandShowsEachPhasesHelpAndPausesAtMenOverboardUntilTheBubbleIsClicked()
    {
        Session s = new Session(seed: 5).LoggedIn();
        string start = s.Run("wait 1", "click ButtonPlayFreePlay_10K", "wait 3", "click ButtonPlayFromPlayerAvatarChoice",
            "click ButtonPlayFromGameTypeChoice", "wait 3", "waitfor ButtonPopUpStartGameHandOK 10", "click ButtonPopUpStartGameHandOK", "waitfor HelpPhase_Blinds 10");
        Assert.DoesNotContain("did not come", start);
        Assert.Contains("gotHandScenePhase-------> : BLINDS", start);

        // The newline after MENOVER makes the match end with the phase name.
        string toMenOver = s.PlayUntil(o => o.Contains("gotHandScenePhase-------> : MENOVER\n"), 60, "click ButtonPopUpMakeNormalBetSEE", "click ButtonDiscard_1", "wait 1");
        // Four more seconds give the men-overboard help time to appear. A time scale of 0 shows
        // the game held until that bubble is clicked, and 1 after the click shows it running
        // again.
        s.Run("wait 4");
        Assert.Equal(0f, Time.timeScale); // paused with the men-overboard help on screen
        Assert.NotNull(GameObject.Find("HelpPhase_MenOver"));
        s.Run("click ButtonHelp_MenOver");
        Assert.Equal(1f, Time.timeScale);

        // Help off in the hand: the next phases show no help.
        string later = s.Run("click ButtonHelpOnOff") + s.PlayUntil(o => o.Contains("SHOW DOWN EXECUTION"), 60, HandMoves);
        // The check uses only the line's prefix, so no phase at all may report itself while play
        // runs on to the showdown.
        Assert.DoesNotContain("gotHandScenePhase-------> : ", later);
        Assert.Null(GameObject.Find("HelpPhase_Turn"));
        NoErrors(start + toMenOver + later);
    }

    [Fact]
    public void HandTypeTogglesFollowTheUnlockFiles()
    {
        Session s = NewRun();
        // Only type 321 gets an unlock file, and it is saved before the hand set-up scene opens.
        BBCommonStaticFunctions.saveFile("unlock_321", "_321");
        string shown = s.Run("wait 1", "click ButtonPlayFreePlay_10K", "wait 3", "click ButtonPlayFromPlayerAvatarChoice",
            "click Toggle_123", "click Toggle_321");
        // Toggle_123 has no unlock file, so its click is refused. Toggle_321's click goes through,
        // and the choice is kept in PlayerPrefs as 1.
        Assert.Contains("Toggle_123 is not interactable", shown);
        Assert.DoesNotContain("Toggle_321 is not interactable", shown);
        Assert.Equal(1, PlayerPrefs.GetInt("Toggle_321")); // the unlocked type is chosen and kept
        // The lock images follow the same files: hidden for 321 and shown for 123.
        Assert.False(GameObject.Find("ImageLock_321").GetComponent<Image>().enabled);
        Assert.True(GameObject.Find("ImageLock_123").GetComponent<Image>().enabled);
        NoErrors(shown);
    }
}
