using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new run: nothing loaded, empty prefs, the game's static values as at
/// launch, and the printed lines captured in Output.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Engine.Reset();
        GoogleIAB.answerPaidForTest(false);
        MenuPage.lvlscore = MenuPage.lvlStarsScore = MenuPage.totalscore = MenuPage.totalMoney = 0;
        MenuPage.currentLevel = MenuPage.planenumber = 1;
        MenuPage.fromlvlsPage = MenuPage.fromStorePage = false;
        MenuPage.UnlockAllDragons = new[] { true, false, false, false, false };
        Loading.levelName = null;
        LevelFail.levelFailBool = false;
        AutoCam.revtime = 0;
        Console.SetOut(output);
    }

    protected string Output { get { return output.ToString(); } }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Player.Command(command);
        }
    }

    protected static GameObject Get(string name)
    {
        GameObject go = Player.Find(name);
        Assert.True(go, "no object " + name);
        return go;
    }

    protected static float Alpha(string name)
    {
        return Get(name).guiTexture.color.a;
    }

    /// <summary>
    /// The scene that the player loaded last.
    /// </summary>
    protected string LastScene()
    {
        return Output.Split('\n').Last(line => line.StartsWith("scene ")).Substring(6).Trim();
    }

    protected int Count(string line)
    {
        return Output.Split('\n').Count(l => l.Trim() == line);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }
}
