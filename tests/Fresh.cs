using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Runs a test body in a new load of the game, the stand-ins and the example, as a new start of the
/// program: the game keeps its state in statics (Progress and the instances). The body gets the save
/// folder and must capture nothing else.
/// </summary>
public static class Fresh
{
    private static readonly string[] Reloaded = { "Game", "Stubs", "Example", "Tests" };

    public static string Folder() => Directory.CreateTempSubdirectory("card-crafting-").FullName;

    public static void Run(string saveFolder, Action<string> body)
    {
        Assembly tests = new Context().LoadFromAssemblyName(typeof(Fresh).Assembly.GetName());
        Type type = tests.GetType(body.Method.DeclaringType.FullName);
        MethodInfo method = type.GetMethod(body.Method.Name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        object target = method.IsStatic ? null : Activator.CreateInstance(type, true);
        method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, new object[] { saveFolder }, null);
    }

    private class Context : AssemblyLoadContext
    {
        protected override Assembly Load(AssemblyName name) => Reloaded.Contains(name.Name)
            ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll"))
            : null;
    }
}

/// <summary>
/// The game started the README's way, in the example host, with its screen captured.
/// </summary>
public class Play
{
    private readonly StringWriter output = new StringWriter();
    private readonly Host host;

    public string screen { get; private set; }

    public Play(string saveFolder)
    {
        Application.persistentDataPath = saveFolder;
        host = new Host(output);
    }

    /// <summary>
    /// A new game past its first message.
    /// </summary>
    public static Play Started(string saveFolder)
    {
        var game = new Play(saveFolder);
        game.Do("play");
        game.Tap("- TAP");
        return game;
    }

    /// <summary>
    /// A started game with Fire and Water crafted into Steam and that message closed too.
    /// </summary>
    public static Play WithSteam(string saveFolder)
    {
        Play game = Started(saveFolder);
        game.Tap("Fire");
        game.Tap("Water");
        game.Tap("- TAP");
        return game;
    }

    public string Do(string command, float seconds = 1f)
    {
        output.GetStringBuilder().Clear();
        host.Command(command, seconds);
        return screen = output.ToString();
    }

    /// <summary>
    /// Taps the first thing on the screen whose label starts with the given text.
    /// </summary>
    public string Tap(string label, float seconds = 1f)
    {
        Match match = Regex.Match(screen, @"\[(\d+)\] " + Regex.Escape(label));
        Xunit.Assert.True(match.Success, label + " is not on the screen:\n" + screen);
        return Do(match.Groups[1].Value, seconds);
    }
}
