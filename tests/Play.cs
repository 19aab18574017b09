using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine's stand-in keeps one world, so the tests play one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes with its own commands.</summary>
public abstract class Play
{
    protected static string Run(params string[] commands)
    {
        string shown = "";
        foreach (string command in commands)
        {
            shown = Program.Run(command);
        }
        return shown;
    }

    protected static void Click(string name)
    {
        Run("mouse " + name, "down", "up");
    }

    protected static T Find<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }

    protected static GameObject Named(string name)
    {
        return Program.Named(name);
    }
}
