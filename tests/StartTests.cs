using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    public static string Active => SceneManager.GetActiveScene().name;

    /// <summary>Loads a scene as the engine player does and runs frames.</summary>
    internal static void Open(string scene, int frames = 1)
    {
        Scenes.Register();
        SceneManager.LoadScene(scene);
        Run(frames);
    }

    internal static void Run(int frames)
    {
        for (int i = 0; i < frames; i++) Engine.Frame();
    }

    [Fact]
    public void TheGateLoadsTablesAndOpensTheMenuThroughTheLoadingScreen()
    {
        Open("TGameGate");
        Open("TGameGate", 5); // a second visit does not double the tables
        Assert.Equal("TGameMenu", Active);
        Assert.Equal(new[] { 1, 2, 3 }, Global.Instance.taskDataList.Select(t => t.task.id));
        Assert.Equal(new Vector2(1920, 1080), Global.Instance.getCurrentScreenSize);
    }
}
