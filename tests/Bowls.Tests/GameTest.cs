using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game through the host's own commands; statics shared between levels start afresh.</summary>
public abstract class GameTest
{
    protected readonly StringWriter output = new StringWriter();
    readonly Host host;

    protected GameTest()
    {
        host = new Host(output);
        Application.quitting = false;
        Screen.width = 1200;
        Screen.height = 600;
        Input.mousePosition = new Vector3(0, 0, 0);
        NextButtonClick.bowlNo = 1;
        BowlButtonClick.BowlButtonClicked = false;
        DragTarget.crosshairX = 0;
        DragTarget.crosshairY = 100;
    }

    protected void Run(params string[] commands)
    {
        foreach (var command in commands) host.Execute(command);
    }

    protected static GameObject Find(string name) => Engine.Named(name);

    /// <summary>Starts a match on the green: P1 green, P2 blue, the given ends, first bowl on the mat.</summary>
    protected void StartGreen(int ends = 1, int firstBowl = 1)
    {
        PlayerPrefs.SetInt("P1Colour", 1);
        PlayerPrefs.SetInt("P2Colour", 3);
        PlayerPrefs.SetInt("FirstBowl", firstBowl);
        PlayerPrefs.SetInt("TotalFrames", ends);
        PlayerPrefs.SetInt("FrameNumber", 1);
        PlayerPrefs.SetInt("P1Score", 0);
        PlayerPrefs.SetInt("P2Score", 0);
        Run("load 1", "frames 2");
    }
}
