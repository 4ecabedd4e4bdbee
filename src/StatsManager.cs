using System.Collections;
using UnityEngine;
using GallaDex.CardsUtility;

/// <summary>
/// Sends the usage statistics to the game server: a new player, and the moments counted
/// (choice scene opened, hand started and stopped, coins got). Each post names the player by the
/// saved PLAYER_NAME, PLAYER_MAIL and UNIQUE_IDENTIFIER; the replies are not used.
/// </summary>
public static class StatsManager
{
    public enum StatsUpdateType
    {
        getCoins,
        handStart,
        handStop,
        choiceScene
    }

    public static IEnumerator updateStats(StatsUpdateType type)
    {
        yield return postStats("update", type.ToString());
    }

    public static IEnumerator insertNewPlayer()
    {
        yield return postStats("insert", "");
    }

    static IEnumerator postStats(string action, string type)
    {
        WWWForm form = new WWWForm();
        form.AddField("action", action);
        form.AddField("type", type);
        form.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
        form.AddField("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
        form.AddField("uniqueId", PlayerPrefs.GetString("UNIQUE_IDENTIFIER"));
        form.AddField("platform", BBCommonStaticFunctions.getPlatformCode());
        WWW www = new WWW("https://game-server.example/scripts/stats.php", form);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("StatsManager " + action + " : " + www.error);
        }
    }
}
