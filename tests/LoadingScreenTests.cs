/*
 * Checks GameChangeScene, the loading screen between scenes: its background and tip, tip rotation
 * through GamingTipData, the window size it leaves, and when the target opens. Load enters
 * TGameChange from a starting scene; tests then run frames and read Global.Instance, Screen and
 * the active scene.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static StartTests;

public class LoadingScreenTests
{
    /// <summary>From the scene `from`, loads target through the loading screen, up to TGameChange's Start.</summary>
    static GameChangeScene Load(string target, string from = "TGameMenu")
    {
        Open(from);
        GameChangeScene.LoadLevel(target);
        // One frame both opens TGameChange and runs Start on its components, as Engine.Frame does.
        Run(1);
        return Scenes.change;
    }

    [Fact]
    public void TheLoadingScreenShowsATipThenOpensTheScene()
    {
        Assert.StartsWith("Tip", Load("FishPool").Sprite_Tip.spriteName);
        // Two more frames are enough for FishPool to open.
        Run(2);
        Assert.Equal("FishPool", Active);
    }

    [Theory]
    [InlineData("TGameGate", "TGameMenu", true, "bg01_obj")]
    [InlineData("TGameMenu", "TGameMenu", true, "bg01_obj")]
    [InlineData("TGameMenu", "TGameMenu", false, "bg_obj")]
    [InlineData("TGameMenu", "FishPool", true, "bg_obj")]
    [InlineData("FishPool", "TGameMenu", true, "bg_obj")]
    [InlineData("TFightScene", "TGameMenu", true, "bg_obj")]
    public void TheBackgroundFollowsTheTargetAndTheSceneLeft(string target, string from, bool firstVisit, string shown)
    {
        Global.Instance.IsFristGoinScene = firstVisit;
        GameChangeScene change = Load(target, from);
        // Single also fails if neither or both of the two backgrounds are active.
        Assert.Equal(shown, new[] { change.bg_obj, change.bg01_obj }.Single(bg => bg.activeSelf).name);
        // Only a first visit whose target is not TGameMenu leaves the flag set.
        Assert.Equal(firstVisit && target != "TGameMenu", Global.Instance.IsFristGoinScene);
    }

    [Theory]
    [InlineData("TFightScene", GameModelType.GameModelType_Normal, "Tip1 Tip2 Tip3 Tip4 Tip5 Tip6 Tip1")]
    [InlineData("TFightScene", GameModelType.GameModelType_Level, "Tip7 Tip2 Tip1 Tip7")]
    [InlineData("FishPool", GameModelType.GameModelType_Normal, "Tip1 Tip2 Tip7 Tip1")]
    public void TipsRotateAndWrap(string target, GameModelType mode, string tips)
    {
        Global.Instance.getGamingTipData = new GamingTipData();
        Global.Instance.currentGameModelType = mode;
        // One Load per expected tip; in normal mode the fight list runs Tip1 to Tip6, then wraps
        // to Tip1.
        string shown = string.Join(" ", tips.Split(' ').Select(_ => Load(target).Sprite_Tip.spriteName));
        // Restored before the assert, so a failure does not leave level mode set for later tests.
        Global.Instance.currentGameModelType = GameModelType.GameModelType_Normal;
        Assert.Equal(tips, shown);
        Assert.Equal(Scenes.change.Sprite_Tip.spriteName, Global.Instance.getSceneTipName);
    }

    [Fact]
    public void TheTeachingLevelAlwaysShowsTip1AndLeavesTheRotationAlone()
    {
        // A nonzero start index shows that the rotation is not touched.
        Global.Instance.getGamingTipData = new GamingTipData { indexNormal = 2 };
        Global.Instance.getIsGoInTeachLevel = true;
        string shown = Load("TFightScene").Sprite_Tip.spriteName + " " + Load("TFightScene").Sprite_Tip.spriteName;
        Global.Instance.getIsGoInTeachLevel = false;
        Assert.Equal("Tip1 Tip1", shown);
        Assert.Equal(2, Global.Instance.getGamingTipData.indexNormal);
    }

    [Theory]
    [InlineData("TGameMenu", false, "960x540")]
    [InlineData("TGameMenu", true, "1280x720")]
    [InlineData("TFightScene", true, "1920x1080")]
    [InlineData("TFightScene", false, "1280x720")]
    public void LowQualityHalvesTheWindowForTheMenuOrMakesItWholeForTheFight(string target, bool good, string window)
    {
        Global.Instance.getCurrentScreenSize = new Vector2(1920, 1080);
        Global.Instance.getIsGameQualityGood = good;
        // 1280x720 marks the cases where the load leaves the window alone; 960x540 is the kept
        // 1920x1080 halved.
        Screen.SetResolution(1280, 720, false);
        Load(target);
        Global.Instance.getIsGameQualityGood = false;
        Assert.Equal(window, Screen.width + "x" + Screen.height);
    }

    [Fact]
    public void WithBg02TheSceneOpensOnlyWhenTheBarIsFullAndSecondLoadingWasCalled()
    {
        Open("TGameMenu");
        Action build = Engine.scenes["TGameChange"];
        // Wraps the builder to turn bg02_obj on; the next Open calls Scenes.Register, which puts
        // the plain builder back.
        Engine.scenes["TGameChange"] = () => { build(); Scenes.change.bg02_obj.SetActive(true); };
        GameChangeScene.LoadLevel("TFightScene");
        // Without secondLoading the scene stays in TGameChange, even after 1100 frames.
        Run(1100);
        Assert.Equal("TGameChange", Active);
        Scenes.change.secondLoading();
        Run(2);
        Assert.Equal("TFightScene", Active);

        GameChangeScene.LoadLevel("TFightScene");
        Run(2);
        Scenes.change.secondLoading();
        // secondLoading came early here, so 20 frames do not yet fill the bar and the scene waits.
        Run(20);
        Assert.Equal("TGameChange", Active);
        Run(20);
        Assert.Equal("TFightScene", Active);
    }
}
