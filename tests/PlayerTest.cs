using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test resets the engine and the scripts' static fields, loads the first scene through the player and
/// drives it with the player's commands.
/// </summary>
public abstract class PlayerTest : IDisposable
{
    private readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new StringWriter();

    protected PlayerTest()
    {
        StaticVarriables.pauseOnce = true;
        StaticVarriables.useMouseKeyBoard = StaticVarriables.isGamespaused = StaticVarriables.tSoundOnOff = false;
        StaticVarriables.isExitDialog = StaticVarriables.aboutPage = false;
        StaticVarriables.psoundOnOff = true;
        StaticVarriables.levelSelected = StaticVarriables.tractorSelected = 0;
        StaticVarriables.clickSound = null;
        LevelComponents.powerLost = TractorDriver.reducePower = TractorTopCollider.reducePower = false;
        Console.SetOut(output);
        Player.Start(false, null);
    }

    public void Dispose() => Console.SetOut(console);

    /// <summary>Runs the commands; false once the player stopped.</summary>
    protected static bool Run(params string[] commands)
    {
        foreach (string command in commands)
            if (!Player.Run(command))
                return false;
        return true;
    }

    /// <summary>From the main menu to level n with tractor t, both open.</summary>
    protected static void StartLevel(int level, int tractor = 1)
    {
        Run("tap PlayBtn");
        for (int n = 1; n < level; n++)
            Run("tap NextBtn");
        Run("tap SelectBtn");
        for (int t = 1; t < tractor; t++)
            Run("tap NextBtn");
        Run("tap SelectBtn", "wait 0.1");
    }

    /// <summary>How many live objects of that name the screen shows.</summary>
    protected static int Count(string name) => Engine.Describe().Split('\n').Count(line => line.Trim().Split(':')[0] == name);

    protected static GameObject Find(string name) => Engine.FindNewest(name);

    protected static string Text(string name) => Find(name).GetComponent<GUIText>().text;

    protected static T Part<T>(string name) => Find(name).GetComponent<T>();
}
