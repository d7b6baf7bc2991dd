/*
 * Checks that values written through SaveImplementation and SaveState survive a simulated restart.
 * Each test points Application.persistentDataPath at its own temporary folder. NextRun clears
 * SaveImplementation's private static values by reflection and resets SaveState, so later reads
 * must come from the saved file. Numbers are expected back as float.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text.Json;
using MazeRunner;
using UnityEngine;
using Xunit;

public class SaveTests : SceneTest, IDisposable
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets its own empty folder.
    /// </summary>
    private readonly string folder = Directory.CreateTempSubdirectory().FullName;

    public SaveTests()
    {
        Application.persistentDataPath = folder;
        NextRun();
    }

    /// <summary>
    /// Since SaveTests lists IDisposable again, this method receives the Dispose call. It clears
    /// the scene, drops in-memory saves, then deletes the folder.
    /// </summary>
    public new void Dispose()
    {
        base.Dispose();
        NextRun();
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Forgets what the program holds in memory, as a new run of it starts.
    /// </summary>
    private static void NextRun()
    {
        typeof(SaveImplementation).GetField("values", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        SaveState.ResetAllData();
    }

    [Fact]
    public void SavedValuesComeBackNextRun()
    {
        Assert.Equal("none", SaveImplementation.Get("text", "none"));
        SaveImplementation.Set("table", new Hashtable { { "n", 3 } });
        SaveImplementation.Set("list", new ArrayList { "a", 2 });
        SaveImplementation.Set("text", "t");
        SaveImplementation.Save();
        NextRun();

        // Ints stored inside a Hashtable or ArrayList come back as float (3 → 3f, 2 → 2f), while
        // strings stay strings.
        Assert.Equal(3f, Assert.IsType<Hashtable>(SaveImplementation.Get("table", null))["n"]);
        Assert.Equal(new ArrayList { "a", 2f }, Assert.IsType<ArrayList>(SaveImplementation.Get("list", null)));
        Assert.Equal("t", SaveImplementation.Get("text", null));
    }

    [Fact]
    public void SaveStateKeepsLevelPlayerAndTimeAcrossRuns()
    {
        Level level = new Level { identifier = "forest" };
        LevelData levelData = SaveState.LoadLevelData("u", level);
        // Level data is cached per user and level, and its hashtable is the very object stored
        // under sv_u_forest, built from the user and level identifier.
        Assert.Same(levelData, SaveState.LoadLevelData("u", level));
        Assert.Same(levelData.ToHashtable(), SaveImplementation.Get("sv_u_forest", null));
        levelData.ToHashtable()["stars"] = 3;
        SaveState.SaveLevelData("u", level);
        SaveState.LoadPlayerData("u").ToHashtable()["coins"] = 12;
        SaveState.SavePlayerData("u");
        SaveState.SavePlayerTime("u", new SaveState.DailyProgress(1700000033, 2, 1699990007));
        SaveImplementation.Save();
        NextRun();

        // Numbers come back as float: the ints set above show that the caches were left.
        Assert.Equal(3f, SaveState.LoadLevelData("u", level).ToHashtable()["stars"]);
        Assert.Equal(12f, SaveState.LoadPlayerData("u").ToHashtable()["coins"]);
        SaveState.DailyProgress time = SaveState.LoadPlayerTime("u");
        Assert.Equal((1700000033, 2, 1699990007), (time.time, time.progress, time.claimTime));
    }

    [Fact]
    public void PlayerTimeNotOfThreeItemsIsInvalid()
    {
        SaveImplementation.Set("sv_short_pt", new ArrayList { "1", 2f });
        SaveImplementation.Set("sv_long_pt", new ArrayList { "1", 2f, "3", "4" });
        foreach (string user in new[] { "short", "long" })
        {
            SaveState.DailyProgress time = SaveState.LoadPlayerTime(user);
            // A stored list of any length but three reads as invalid, with time 0, progress 0 and
            // claimTime −10000.
            Assert.False(time.valid);
            Assert.Equal((0, 0, -10000), (time.time, time.progress, time.claimTime));
        }
    }

    [Fact]
    public void SyncFinishesAfterAFrameAndQuitSavesHereAndOnServer()
    {
        SyncSaveGame sync = new GameObject("sync").AddComponent<SyncSaveGame>();
        sync.Initialize();
        Assert.False(sync.Finished);
        Host.Play(1);
        Assert.True(sync.Finished);

        SaveImplementation.Set("coins", 7);
        // Quit must both save locally, which NextRun shows, and write server-save.json in the data
        // folder with coins as the integer 7.
        sync.gameObject.SendMessage("OnApplicationQuit");
        NextRun();
        Assert.Equal(7f, SaveImplementation.Get("coins", null));
        using JsonDocument server = JsonDocument.Parse(File.ReadAllText(Path.Combine(folder, "server-save.json")));
        Assert.Equal(7, server.RootElement.GetProperty("coins").GetInt32());
    }
}
