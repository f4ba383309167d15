using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Example;
using UnityEngine;
using Xunit;

// The engine's state is static, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example host on its own data folder, as a new player process, and plays commands.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string data = Directory.CreateTempSubdirectory().FullName;
    private readonly StringWriter screen = new StringWriter();
    private Host host;

    /// <summary>The game's statics as a new process has them, read before any test plays.</summary>
    private static readonly (FieldInfo field, object value)[] firstValues = typeof(CarMain).Assembly.GetTypes()
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral && !field.IsInitOnly)
        .Select(field => (field, field.GetValue(null)))
        .ToArray();

    protected GameTest()
    {
        Console.SetError(TextWriter.Null);
        foreach ((FieldInfo field, object value) in firstValues)
        {
            field.SetValue(null, value);
        }
    }

    /// <summary>Plays the commands, starting the host first if need be; returns the screen after the last.</summary>
    protected string Play(params string[] commands)
    {
        host ??= new Host(new[] { "--data", data }, screen);
        foreach (string command in commands)
        {
            screen.GetStringBuilder().Clear();
            host.Run(command);
        }
        return screen.ToString();
    }

    protected string Start(params string[] args)
    {
        host = new Host(args.Concat(new[] { "--data", data }).ToArray(), screen);
        return screen.ToString();
    }

    protected static GameObject Find(string name)
    {
        return Engine.objects.FirstOrDefault(gameObject => gameObject.name == name);
    }

    protected static int Count(string name)
    {
        return Engine.objects.Count(gameObject => gameObject.name == name);
    }

    protected string File(string name)
    {
        string path = Path.Combine(data, name);
        return System.IO.File.Exists(path) ? System.IO.File.ReadAllText(path) : null;
    }

    protected string[] Lines(string name)
    {
        return System.IO.File.ReadAllLines(Path.Combine(data, name));
    }

    protected void Save(string name, params string[] lines)
    {
        System.IO.File.WriteAllLines(Path.Combine(data, name), lines);
    }

    public void Dispose()
    {
        Directory.Delete(data, true);
    }
}
