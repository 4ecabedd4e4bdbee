/*
 * Boots the lobby for a logged-in player and checks its startup texts.
 */
using Xunit;

public class LobbyTests
{
    [Fact]
    public void LobbyStartUpShowsVersionCoinsNameAndTodaysDailyButton()
    {
        Session s = new Session().LoggedIn("Tester");
        string shown = s.Run("wait 1", "texts");
        Assert.Contains("TextGameVersion: Release : 1.0", shown);
        Assert.Contains("TextPlayerTotalCoins: $20,000", shown);
        Assert.Contains("TextPlayerName: Tester", shown);
        // Long date format of the current culture, so this matches only on the day the test runs.
        Assert.Contains(System.DateTime.Now.ToLongDateString(), shown);
        Assert.Null(UnityEngine.GameObject.Find("canvasRoot")); // the one message canvas shows only with a message
    }
}
