using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts with no saved PlayerPrefs and reads what the stand-ins write to standard output.
public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        File.Delete("PlayerPrefs.txt");
        Engine.Start();
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected int Count(string text)
    {
        return output.ToString().Split(text).Length - 1;
    }

    protected static void Press(params string[] lines)
    {
        foreach (string line in lines)
        {
            Host.Command(line);
        }
    }

    protected static GameObject Find(string name)
    {
        return Engine.Objects.First(o => o.name == name);
    }

    protected static bool Shown(string name)
    {
        return Find(name).activeSelf;
    }

    protected static string Label(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }
}
