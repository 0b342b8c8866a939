using System;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Launches scene 0 on the stand-in host, as the start does, on a fresh device (its own data
/// folder) with a fixed seed, and drives it with the device commands.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly StringWriter output = new StringWriter();
    readonly string dataFolder = Path.Combine(Path.GetTempPath(), "arena-test-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Host.Out = output;
        Scene.Setup();
        Relaunch();
    }

    /// <summary>The app starts again on the same device: what it stored is kept.</summary>
    protected void Relaunch()
    {
        // A launch is a new process: the game's static events start with no handlers.
        foreach (Type type in typeof(GameManager).Assembly.GetTypes())
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (typeof(Delegate).IsAssignableFrom(field.FieldType) && !field.IsLiteral) field.SetValue(null, null);
        Host.Reset(dataFolder, 1);
        Host.Start();
    }

    protected void Do(params string[] commands)
    {
        foreach (string command in commands) Host.Execute(command);
    }

    protected string Printed { get { return output.ToString(); } }

    protected string DataFolder { get { return dataFolder; } }

    /// <summary>Play, then the loading screen until the player has spawned.</summary>
    protected PlayerHero Play()
    {
        Do("click Play", "wait 4");
        Assert.NotEqual(-1, Values.instance.PlayerIndex);
        return Player;
    }

    protected static UIScreenType Screen { get { return UIScreenController.instance.CurrentScreenType; } }

    protected static Squarecik[] LiveSquares()
    {
        return GameManager.instance.squarecikler.Cast<Transform>().Select(t => t.GetComponent<Squarecik>()).ToArray();
    }

    protected PlayerHero Player { get { return (PlayerHero)GameManager.instance.heroes[Values.instance.PlayerIndex]; } }

    protected AIHero[] LiveAIs()
    {
        return GameManager.instance.heroes.OfType<AIHero>().Where(h => h.enabled && !h.isDead).ToArray();
    }

    /// <summary>Another live hero's hammer lands on the victim's body, its own hammer swung away.</summary>
    protected void Strike(Hero striker, Hero victim)
    {
        Vector3 at = victim.transform.position;
        victim.hammer.transform.position = at + new Vector3(0, -2.5f, 0);
        victim.hammer.rigidbody.velocity = Vector2.zero;
        striker.transform.position = at + new Vector3(0, 2.4f, 0);
        striker.hammer.transform.position = at;
        striker.hammer.rigidbody.velocity = Vector2.zero;
        Host.Step();
    }

    public void Dispose()
    {
        Host.Reset(Path.Combine(dataFolder, "closed"), 1);
        Host.Out = Console.Out;
        Directory.Delete(dataFolder, true);
    }
}
