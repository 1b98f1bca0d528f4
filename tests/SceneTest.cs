using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game in a fresh data folder through the player's own calls, and fails on
/// a missing object or an exception that a script logged.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly string dataPath = Directory.CreateTempSubdirectory().FullName;
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected SceneTest()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dataPath);
        Console.SetOut(output);
    }

    protected string DataFile => Path.Combine(dataPath, "SDKGData.gd");

    protected SDKGData SavedData => JsonUtility.FromJson<SDKGData>(File.ReadAllText(DataFile));

    protected string Output => output.ToString();

    protected void Save(SDKGData data) => File.WriteAllText(DataFile, JsonUtility.ToJson(data));

    /// <summary>Starts the game; with agree, goes on to Home.</summary>
    protected string Start(bool agree = true)
    {
        Player.LoadMain();
        return agree ? Run("click Button Agree") : Player.Show();
    }

    /// <summary>Runs the commands and returns the screen after them.</summary>
    protected string Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Player.Run(command);
            Assert.DoesNotContain("No active object", Output);
            Assert.DoesNotContain("Exception:", Output);
        }
        return Player.Show();
    }

    protected static string CurrentPanel => CanvasManager.Instance.currentPanel.name;

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(dataPath, true);
    }
}
