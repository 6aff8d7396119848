// Stands in for Unity: only what the plugin and BepInEx use.
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
}

public static class Random
{
    private static readonly System.Random random = new();

    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}

public class MonoBehaviour
{
    // Calls OnEnable or OnDisable, as Unity does.
    public bool enabled
    {
        // Runs on every set; Unity calls these only when the state changes.
        set => GetType().GetMethod(value ? "OnEnable" : "OnDisable", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }
}
