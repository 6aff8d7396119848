// Stands in for BepInEx: the plugin attribute and the plugin base with its logger.
using UnityEngine;

namespace BepInEx;

public class BepInPlugin : System.Attribute
{
    /// <summary>
    /// Drops its arguments, which BepInEx keeps.
    /// </summary>
    public BepInPlugin(string guid, string name, string version)
    {
    }
}

public class BaseUnityPlugin : MonoBehaviour
{
    protected static class Logger
    {
        public static void LogDebug(object data) => Debug.Log(data);
    }
}
