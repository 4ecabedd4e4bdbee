using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Jobs that talk to the game server stand-in, which .ci/run starts (TEST_GAME_SERVER_URL).</summary>
public class ServerJobsTests
{
    /// <summary>
    /// "P" plus the first eight hex digits of a new GUID, for example a nine-character nick, so
    /// each call registers a player the server has not seen.
    /// </summary>
    static string NewNick() => "P" + Guid.NewGuid().ToString("N").Substring(0, 8);

    /// <summary>
    /// Rereads the whole log on every try, up to 51 reads 100 ms apart. After the last one it
    /// returns the failed match's empty group value instead of throwing, and the PIN entry that
    /// uses it then meets the later assertion.
    /// </summary>
    static string MailedPin(string mail)
    {
        // The game does not wait for the mail request, so the server may print it a moment later.
        for (int tries = 0; ; tries++)
        {
            string log = File.ReadAllText(Environment.GetEnvironmentVariable("TEST_GAME_SERVER_LOG"));
            // The address is escaped so its dot matches only a dot. The PIN must sit on the line
            // right after the "MAIL to=" line for this address, and the first such pair in the log
            // wins.
            Match pin = Regex.Match(log, "MAIL to=" + Regex.Escape(mail) + @"[^\n]*\n[^\n]*PIN is : (\d{4})");
            if (pin.Success || tries == 50) return pin.Groups[1].Value;
            System.Threading.Thread.Sleep(100);
        }
    }

    [Fact]
    public void LoginWithNicknameOnlyOpensTheLobbyWithTheName()
    {
        string nick = NewNick();
        // No data folder is given, so a new temp folder is made and the game runs as a first
        // install.
        Session first = new Session(online: true);
        Assert.Contains("Login Success : " + nick, first.Run("wait 1", "type InputFieldNickName " + nick, "click ButtonSaveNick", "wait 2", "texts"));
        Assert.Equal(nick, PlayerPrefs.GetString("PLAYER_NAME"));
        // First install: the video ends, and the lobby goes on to the first buy-in by itself.
        Assert.Contains("VideoPlayer: playing", first.Run("wait 4"));
        Assert.Contains("[scene] GameHandChoiceScene", first.Run("wait 10"));

        // LOGIN_TYPE is removed while the same data folder is reused. The second run then asks for
        // a nickname again, and the lobby must show the newly typed name ending in "b".
        PlayerPrefs.DeleteKey("LOGIN_TYPE");
        Session again = new Session(online: true, dataFolder: first.DataFolder);
        string shown = again.Run("wait 1", "type InputFieldNickName " + nick + "b", "click ButtonSaveNick", "wait 6", "texts");
        Assert.Contains("MainMenuPanel/CanvasMainMenu/TextPlayerName: " + nick + "b", shown);
    }

    [Fact]
    public void LoginWithMailNeedsTheMailedPinAndRefusesATakenNick()
    {
        string nick = NewNick(), mail = nick.ToLower() + "@mail.example";
        // A throwaway session registers the nick first, so the next attempt with it meets a taken
        // name.
        new Session(online: true).Run("wait 1", "type InputFieldNickName " + nick, "click ButtonSaveNick", "wait 3");

        Session s = new Session(online: true);
        Assert.Contains("Nick Already Exsists", s.Run("wait 1", "type InputFieldNickName " + nick, "click ButtonSaveNick", "wait 2", "texts"));
        // The session is already booted, so Run skips Boot and the commands go to the scene still
        // showing, with no opening wait.
        Assert.Contains("eMail Format NOT Valid", s.Run("type InputFieldNickName " + nick + "x", "type InputFieldEMail not-a-mail", "click ButtonSaveNick", "wait 2", "texts"));

        s = new Session(online: true);
        s.Run("wait 1", "type InputFieldNickName " + nick + "m", "type InputFieldEMail " + mail, "click ButtonSaveNick", "wait 2");
        // Five digits cannot equal a four-digit mailed PIN.
        Assert.Contains("Invalid PIN", s.Run("type inputFieldPIN 99999", "click ButtonOKGotPIN", "texts"));
        Assert.Contains("Login Success : " + nick + "m", s.Run("type inputFieldPIN " + MailedPin(mail), "click ButtonOKGotPIN", "wait 2", "texts"));
        Assert.Equal(mail, PlayerPrefs.GetString("PLAYER_MAIL"));
        Assert.Equal("VERIFIED", PlayerPrefs.GetString("PLAYER_TYPE_ID"));
    }

    [Fact]
    public void HighRollerBoardListsTheBankrollsTheLobbySaved()
    {
        string nick = NewNick();
        // LoggedIn sets the prefs a finished login leaves, so the run starts past the login form.
        Session s = new Session(online: true).LoggedIn(nick);
        string shown = s.Run("wait 1", "click ButtonViewLeaderboardHighRoller", "wait 1", "texts");
        // Assert.Matches takes a regex, so the dollar sign is escaped.
        Assert.Matches(nick + "/TextValue: \\$20,000", shown);
        Assert.DoesNotContain(nick + "/TextValue", s.Run("click ButtonBackToMainFromLBBankroll", "texts")); // the rows close with the board
    }

    [Fact]
    public void MessageOfTheDayShowsOncePerWeekday()
    {
        Session s = new Session(online: true).LoggedIn();
        Assert.Contains("textMessage: Welcome to the table", s.Run("wait 1", "texts"));
        // Same data folder on the same day, so the message already counts as shown.
        Session later = new Session(online: true, dataFolder: s.DataFolder);
        Assert.DoesNotContain("Welcome to the table", later.Run("wait 1", "texts"));
    }

    [Fact]
    public void LeaderBoardListsWhatAPlayedHandPosted()
    {
        string nick = NewNick();
        Session s = new Session(online: true, seed: 1).LoggedIn(nick);
        PlayerPrefs.SetInt("SAVED_playedHands", 3);   // a player with earlier hands: the percentage is a number
        s.Run("wait 1", "click ButtonPlayFreePlay_10K", "wait 3", "click ButtonPlayFromPlayerAvatarChoice", "click ToggleCrazyHands",
              "click ButtonPlayFromGameTypeChoice", "wait 3", "click ButtonPopUpStartGameHandOK");
        // Up to 60 rounds of these moves, stopping as soon as the output gathered so far contains
        // the first hand's winner.
        s.PlayUntil(o => o.Contains("Winner Hand 1"), 60, "click ButtonDiscard_1", "click ButtonHelp_MenOver", "wait 2", "texts");
        string shown = s.Run("click ButtonGoMainMenu", "click ButtonQuitHandYES", "wait 3", "click ButtonViewLeaderboard", "wait 3",
                             "click ButtonGetPercentage", "wait 1", "texts");
        Assert.Contains("TextLeaderboardType: Hands Won % (On Min. 10 Hands)", shown);
        Assert.Matches(nick + "/TextValue: \\d+\\.\\d\\d%", shown);
        Assert.DoesNotContain("Exception:", s.Output);
        Assert.Contains("[scene] MainMenuScene", s.Run("click ButtonBackToMainFromLeaderBoard", "click ButtonExit", "wait 3"));
    }

    [Fact]
    public void AWinAtTheTopTablePostsItsBestTotalWinning()
    {
        Session s = new Session(online: true, seed: 3).LoggedIn(NewNick());
        // Set before the first Run, so the lobby reads this bankroll when the 10000K table is
        // chosen.
        PlayerPrefs.SetFloat("PLAYER_COINS", 20000000);
        s.Run("wait 1", "click ButtonPlayFreePlay_10000K", "wait 3", "click ButtonPlayFromPlayerAvatarChoice", "click ToggleCrazyHands",
              "click ButtonPlayFromGameTypeChoice", "wait 3", "click ButtonPopUpStartGameHandOK");
        string played = s.PlayUntil(o => o.Contains("TotalWinning)ie_saveLeaderBoardData"), 60,
                                    "click ButtonPopUpMakeNormalBetSEE", "click ButtonDiscard_1", "click ButtonHelp_MenOver", "wait 2");
        float best = PlayerPrefs.GetFloat("BEST_TOTAL_WINNING_10000");
        Assert.True(best > 0);
        // The expected text is built from the float's default string form, which must match how
        // the game printed it. The trailing space keeps a longer number from matching by prefix.
        Assert.Contains("table : tot_Winning_4 valueToInsert : " + best + " ", played);
    }

    [Fact]
    public void LeaderBoardWithoutServerSaysItCannotConnect()
    {
        // Offline: the session gets an empty server URL.
        Session s = new Session().LoggedIn();
        string shown = s.Run("wait 1", "click ButtonViewLeaderboard", "wait 3", "click ButtonWorlRank", "texts");
        Assert.Contains("TextMessageOnMainleaderboard: Can Not Connect To Internet...", shown);
    }

    [Fact]
    public void DailyBoardListsTheChallengeAndZoomsOnItsDay()
    {
        string nick = NewNick();
        Session s = new Session(online: true, seed: 2).LoggedIn(nick);
        s.Run("wait 1", "set SliderDailyChallengeHandsLenght 1", "click ButtonPlayDaylyChallengeFromMainLobby", "wait 3",
              "click ButtonPlayFromPlayerAvatarChoice", "wait 3", "click ButtonPopUpStartGameHandOK");
        s.PlayUntil(o => o.Contains("Challenge Ends"), 80, "click ButtonPopUpMakeNormalBetSEE", "click ButtonDiscard_1", "click ButtonHelp_MenOver", "wait 2", "texts");
        // The zoom button's name ends with today's UTC date in year-month-day form.
        string day = DateTime.UtcNow.ToString("yyyy-MM-dd");
        string shown = s.Run("wait 5", "click ButtonGoMainMenu", "click ButtonQuitHandYES", "wait 3", "click ButtonViewLeaderboard", "wait 3",
                             "click ButtonDailyChallengeWinningsLB", "wait 1", "click ButtonZoom_" + day, "wait 1", "texts");
        Assert.Contains("gotZoomButton : ButtonZoom_" + day, shown);
        Assert.Matches("PlayersRankingItemDate\\(Clone\\)/TextName: " + nick, shown);
        Assert.DoesNotContain("Exception:", s.Output);
    }
}
