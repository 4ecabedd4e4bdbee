using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program's own loop: the start's scenes, a fresh data folder, then typed commands.
/// Returns what the game printed.
/// </summary>
public sealed class Session
{
    public readonly string DataFolder;
    private readonly StringWriter output = new StringWriter();

    /// <summary>A new run; given a data folder, a later run on the same device.</summary>
    public Session(bool online = false, int seed = 7, string dataFolder = null)
    {
        DataFolder = dataFolder ?? Directory.CreateTempSubdirectory("game-test-").FullName;
        GameStart.RegisterScenes();
        Host.Out = output;
        Host.Configure(DataFolder, online ? ServerUrl : "", seed);
    }

    /// <summary>The server stand-in .ci/run starts.</summary>
    public static string ServerUrl => Environment.GetEnvironmentVariable("TEST_GAME_SERVER_URL");

    /// <summary>Logs a player in by prefs, as a finished login leaves them.</summary>
    public Session LoggedIn(string name = "Tester")
    {
        PlayerPrefs.SetString("PLAYER_NAME", name);
        PlayerPrefs.SetString("LOGIN_TYPE", "HOSTING");
        PlayerPrefs.SetInt("AlreadyInstalled", 1);
        return this;
    }

    public string Run(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        if (Host.CurrentScene == null) Host.Boot();
        foreach (string c in commands) Host.Execute(c);
        return output.ToString().Substring(from);
    }

    /// <summary>Repeats the player's moves until what the game printed meanwhile shows done; fails if it never does.</summary>
    public string PlayUntil(Func<string, bool> done, int rounds, params string[] moves)
    {
        string all = "";
        for (int i = 0; i < rounds && !done(all); i++) all += Run(moves);
        Assert.True(done(all), "the game never got there; last output:\n" + all.Substring(Math.Max(0, all.Length - 3000)));
        return all;
    }

    public string Output => output.ToString();
}
