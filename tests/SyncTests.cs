/*
 * Checks sign-in and background sync against the server at TEST_GAME_SERVER_URL by starting
 * several Sessions over one data folder, each a later start on the same device. Prefs set between
 * starts stand for what a previous run left. The Facebook call is run directly as a coroutine on
 * the lobby's login object.
 */
using System;
using GallaDex.LoginSystem;
using UnityEngine;
using Xunit;

/// <summary>Background sync and the Facebook sign-in call, against the server stand-in.</summary>
public class SyncTests
{
    [Fact]
    public void FacebookSignInRegistersThePlayerAndTheLobbyReadsTheServerBankroll()
    {
        // A fresh nick each run keeps earlier server records from matching.
        string nick = "F" + Guid.NewGuid().ToString("N").Substring(0, 8);
        Session s = new Session(online: true);
        s.Run("wait 1");
        BBHostingLogin login = (BBHostingLogin)UnityEngine.Object.FindObjectOfType(typeof(BBHostingLogin));
        login.StartCoroutine(login.saveFacebookPlayer(nick, "fb" + nick, nick + "@mail.example"));
        // wait 3 gives the coroutine time to finish.
        s.Run("wait 3");
        Assert.Equal("FACEBOOK", PlayerPrefs.GetString("FINAL_LOGIN_TYPE"));
        Assert.Equal(nick, PlayerPrefs.GetString("PLAYER_NAME"));

        // Next start: the lobby waits for the server's bankroll (none yet: it saves the install value).
        Session next = new Session(online: true, dataFolder: s.DataFolder);
        // Same data folder, so this is the same device's next start.
        Assert.Contains("TextPlayerTotalCoins: $20,000", next.Run("wait 2", "texts"));
        // The saved bankroll now comes back from the server and replaces the local one.
        PlayerPrefs.SetFloat("PLAYER_COINS", 5);
        Session third = new Session(online: true, dataFolder: s.DataFolder);
        // The local purse was set to 5 before this start; the lobby shows 20,000 from the server
        // instead.
        Assert.Contains("TextPlayerTotalCoins: $20,000", third.Run("wait 2", "texts"));
    }

    [Fact]
    public void FacebookPlayerWithoutServerCannotPlay()
    {
        Session s = new Session(online: false).LoggedIn();
        PlayerPrefs.SetString("FINAL_LOGIN_TYPE", "FACEBOOK");
        Session offline = new Session(online: false, dataFolder: s.DataFolder);
        // Offline, a Facebook player's lobby shows the cannot-play canvas and the play button is
        // not active.
        string shown = offline.Run("wait 2", "click ButtonPlayFreePlay_10K");
        Assert.Contains("no active Selectable named ButtonPlayFreePlay_10K", shown);
        Assert.True(GameObject.Find("CanvasCantPlay") != null);
    }

    [Fact]
    public void FacebookPlayerGetsWhatTheServerHoldsUnlockedOnAnotherDevice()
    {
        string nick = "D" + Guid.NewGuid().ToString("N").Substring(0, 8);
        Session first = new Session(online: true).LoggedIn(nick);
        PlayerPrefs.SetString("PLAYER_MAIL", nick + "@mail.example");
        // Values are written to the server for this player, not locally.
        PlayerWebDataManagement.SetFielsValue("CAN_PLAY_COWBOY", "1");
        PlayerWebDataManagement.SetFielsValue("unlock_321", "1");

        Session other = new Session(online: true).LoggedIn(nick);
        PlayerPrefs.SetString("PLAYER_MAIL", nick + "@mail.example");
        PlayerPrefs.SetString("FINAL_LOGIN_TYPE", "FACEBOOK");
        // A new start on the second device's folder reads the server's values; unlock_123 was
        // never set and stays absent.
        Session next = new Session(online: true, dataFolder: other.DataFolder);
        next.Run("wait 3");
        Assert.True(PlayerPrefs.HasKey("CAN_PLAY_COWBOY"));
        Assert.True(GallaDex.CardsUtility.BBCommonStaticFunctions.fileExists("unlock_321"));
        Assert.False(GallaDex.CardsUtility.BBCommonStaticFunctions.fileExists("unlock_123"));
    }
}
