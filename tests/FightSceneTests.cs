/*
 * Checks the fight scene: the camera tracking the hero, its pause, tunnel and zoom modes, the FPS
 * label and the panel buttons. Each test reopens TFightScene through StartTests.Open, which
 * rebuilds its objects, then acts and runs frames.
 */
using UnityEngine;
using Xunit;
using static StartTests;

public class FightSceneTests
{
    static CameraSmoothFollow Follow => Scenes.follow;

    static string Camera
    {
        get
        {
            Vector3 p = Follow.transform.position;
            return $"{p.x:0.###} {p.y:0.###} {p.z:0.###}";
        }
    }

    /// <summary>
    /// One frame after the move lets the camera take exactly one step toward the hero.
    /// </summary>
    static void MoveHero(float x, float y, float z)
    {
        Scenes.hero.transform.position = new Vector3(x, y, z);
        Run(1);
    }

    [Fact]
    public void TheCameraSnapsToItsTargetThenClosesFortyPercentOfTheGapOnYAndZ()
    {
        Open("TFightScene");
        Scenes.hero.transform.position = new Vector3(3, -1, 1);
        Follow.target = Scenes.hero.transform;
        // With no frame run, setting target snaps the camera to hero plus offset: y -1 + 7.994 =
        // 6.994, z 1 - 2 = -1.
        Assert.Equal("0 6.994 -1", Camera);
        MoveHero(5, 0, 6);
        // One frame closes 40% of each gap: y 6.994 + 0.4 × 1 = 7.394, z -1 + 0.4 × 5 = 1.
        Assert.Equal("0 7.394 1", Camera);
    }

    [Fact]
    public void TheCameraStaysBelow8Point5AndStillWhilePausedOrNotStarted()
    {
        Open("TFightScene");
        MoveHero(0, 10, 0);
        // y would head for 17.994 but is held at 8.5.
        Assert.Equal("0 8.5 -2", Camera);
        Global.Instance.IsGamePause = true;
        MoveHero(0, 0, 5);
        Global.Instance.IsGamePause = false;
        Follow.IsStartMoveCamera = false;
        MoveHero(0, 0, 5);
        Assert.Equal("0 8.5 -2", Camera);
    }

    [Fact]
    public void InTheTunnelOnlyDepthFollowsAndLeavingSnapsBack()
    {
        Open("TFightScene");
        Follow.SetCameraGoInSuidao();
        MoveHero(0, 4, 10);
        // Only z follows, 40% of the way from -2 toward 8, reaching 2; y is held at 2.
        Assert.Equal("0 2 2", Camera);
        Assert.Equal(26.1f, Follow.transform.localRotation.eulerAngles.x);
        Follow.SetCameraGoOutSuidao();
        Assert.Equal("0 11.994 8", Camera);
        Assert.Equal(51.7f, Follow.transform.localRotation.eulerAngles.x);
    }

    [Theory]
    [InlineData(1, 0, 0)]
    [InlineData(2, 0, 0)]
    [InlineData(0, 1, -4)]
    [InlineData(0, 2, -4)]
    public void ZoomMovesTheDepthOffsetInStepsOfTwoBetweenItsEnds(int ups, int downs, int offset)
    {
        Open("TFightScene");
        for (int i = 0; i < ups; i++) Follow.UpAcion();
        for (int i = 0; i < downs; i++) Follow.DownAcion();
        Follow.SetCameraGoOutSuidao();
        // Steps from -2 stop at 0 and -4; leaving the tunnel snaps the camera so the offset shows
        // at once.
        Assert.Equal("0 7.994 " + offset, Camera);
    }

    [Fact]
    public void TheFpsLabelReadsTheFrameRate()
    {
        Engine.frameTime = 1f / 30;
        Open("TFightScene", 40);
        // Engine is static, so the frame time is restored before the assert can fail.
        Engine.frameTime = 1f / 60;
        Assert.Equal("FPS:30.00", Scenes.fps.text);
    }

    [Theory]
    [InlineData(30, 30, "Fight")]
    [InlineData(30, 130, "walk")]
    [InlineData(30, 230, "faild")]
    [InlineData(30, 330, "Happy")]
    [InlineData(30, 430, "Named")]
    [InlineData(30, 530, "Head")]
    [InlineData(30, 630, "Spacial")]
    [InlineData(300, 30, null)]
    public void AClickOnAPanelButtonPlaysItsClipOnce(float x, float y, string clip)
    {
        Open("TFightScene");
        Engine.click = new Vector2(x, y);
        Run(1);
        Assert.Equal(clip, Scenes.hero.playing?.name);
        Assert.True(clip == null || Scenes.hero.playing.wrapMode == WrapMode.Once);
    }
}
