/*
 * Drives the example end to end: each test clears the shared scene, redirects the console so that
 * input lines become frames, calls Program.Main with a scene name and a data directory, then
 * checks the printed output or the save file. Because the scene and the console are process-wide,
 * tests run one at a time.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs each job through the example, as a user would: a scene, then one input line a frame.
/// </summary>
public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test works in its own fresh temporary
    /// directory.
    /// </summary>
    private readonly string data = Directory.CreateTempSubdirectory().FullName;

    private string Save
    {
        // Creates the Data folder on every read, so a test can write the save file before calling
        // Run.
        get { return Directory.CreateDirectory(data + "/Data").FullName + "/Save.dards"; }
    }

    private string Run(string scene, params string[] frames)
    {
        GameObject.Scene.Clear();
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // Frames are joined one per line, so ("", "Space") becomes "\nSpace\n".
        Console.SetIn(new StringReader(String.Join("\n", frames) + "\n"));
        Program.Main(new[] { scene, data });
        return output.ToString();
    }

    [Theory]
    [InlineData("camp", "Camp", "Interstitial")]
    [InlineData("camp", "Camp", "Video")]
    [InlineData("menu", "MainMenu", "Interstitial")]
    [InlineData("menu", "MainMenu", "Video")]
    public void AFetchShowsItsAdOnceOverSeveralFrames(string scene, string buttons, string kind)
    {
        string output = Run(scene, "", buttons + " Fetch" + kind, "", "", "");
        Assert.Single(Regex.Matches(output, "HZ" + kind + "Ad shown"));
    }

    [Fact]
    public void ACompletedRewardedAdInTheCampKeepsFourLinesAddsALifeAndOpensTheEndPanel()
    {
        // The third line is x#4#y, and the camp leaves four lines with x#5, while the menu test
        // below keeps all five lines and gets x#5#y.
        File.WriteAllText(Save, "a\nb\nx#4#y\nd\ne\n");
        string output = Run("camp", "", "Camp FetchIncentivized", "", "");
        Assert.Equal(new[] { "a", "b", "x#5", "d" }, File.ReadAllLines(Save));
        Assert.EndsWith("Scene: EndPanel, Camp", output.Trim());
    }

    [Fact]
    public void ACompletedRewardedAdInTheMainMenuAddsALifeThroughMainMenu()
    {
        File.WriteAllText(Save, "a\nb\nx#4#y\nd\ne\n");
        Run("menu", "", "MainMenu FetchIncentivized", "", "");
        Assert.Equal(new[] { "a", "b", "x#5#y", "d", "e" }, File.ReadAllLines(Save));
    }

    [Theory]
    [InlineData("camp", "Camp", "t", "top")]
    [InlineData("camp", "Camp", "b", "bottom")]
    [InlineData("camp", "Camp", "x", "bottom")]
    [InlineData("menu", "MainMenu", "t", "top")]
    [InlineData("menu", "MainMenu", "b", "bottom")]
    [InlineData("menu", "MainMenu", "x", "bottom")]
    public void TheBannerGoesTopForTBottomForBAndToTheDefaultOtherwise(string scene, string buttons, string pos, string position)
    {
        Assert.Contains("banner shown at " + position + ",", Run(scene, "", buttons + " ShowBanner " + pos));
    }

    [Fact]
    public void SpaceSpawnsOneScoreEffectAndAFrameWithoutItNone()
    {
        // One output line per frame: empty, Space, then empty again, and the third must equal the
        // second because no new clone appears.
        string[] frames = Run("effects", "", "Space", "").Trim().Split('\n');
        Assert.Equal("Scene: Effect Score 0, DelMe", frames[0]);
        Match clone = Regex.Match(frames[1], @"^Scene: Effect Score 0, DelMe, Effect\(Clone\) Score (\d+)$");
        Assert.InRange(int.Parse(clone.Groups[1].Value), 0, 998);
        Assert.Equal(frames[1], frames[2]);
    }
}
