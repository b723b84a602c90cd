// Plain stand-ins for Unity, BepInEx, R2API, the game and its On.* hooks: only what MainPlugin.cs calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour { }
    public static class Debug { public static void LogWarning(object message) => Console.WriteLine(message); }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public string GUID;
        public BepInPlugin(string guid, string name, string version) => GUID = guid;
    }
    public class BepInDependency : Attribute { public BepInDependency(string guid) { } }
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Each read builds a fresh ConfigFile on a path relative to the current directory, unlike
        /// BepInEx, which keeps one ConfigFile per plug-in in its config folder.
        /// </summary>
        public Configuration.ConfigFile Config => new Configuration.ConfigFile { path = GetType().GetCustomAttribute<BepInPlugin>().GUID + ".cfg" };
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T> { public T Value; }
    public class ConfigFile
    {
        internal string path;
        // The "key = value" line for the key, else the default.
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            // This stub ignores the section and counts only lines with exactly one '=', unlike
            // BepInEx, which matches both section and key.
            var line = File.Exists(path) ? File.ReadLines(path).Select(l => l.Split('=')).LastOrDefault(p => p.Length == 2 && p[0].Trim() == key) : null;
            return new ConfigEntry<T> { Value = line == null ? defaultValue : (T)Convert.ChangeType(line[1].Trim(), typeof(T)) };
        }
    }
}

namespace R2API.Utils
{
    public enum CompatibilityLevel { EveryoneMustHaveMod }
    public enum VersionStrictness { EveryoneNeedSameModVersion }
    public class NetworkCompatibility : Attribute { public NetworkCompatibility(CompatibilityLevel level, VersionStrictness strictness) { } }
}

namespace RoR2
{
    public enum DifficultyIndex { Invalid = -1, Easy, Normal, Hard }
    public class DifficultyDef { }
    public class RuleChoiceDef { public DifficultyIndex difficultyIndex; }
    public class RuleDef
    {
        public List<RuleChoiceDef> choices;
        // One choice a difficulty in index order, handed as orig to what is subscribed to the hook.
        public static RuleDef FromDifficulty() => (On.RoR2.RuleDef.FromDifficulty ?? (orig => orig()))(() => new RuleDef
        {
            choices = Enumerable.Range(0, 3).Select(index => new RuleChoiceDef { difficultyIndex = (DifficultyIndex)index }).ToList()
        });
    }
}

namespace On.RoR2
{
    public static class RuleDef
    {
        public delegate global::RoR2.RuleDef orig_FromDifficulty();
        public delegate global::RoR2.RuleDef hook_FromDifficulty(orig_FromDifficulty orig);
        public static hook_FromDifficulty FromDifficulty;
    }
    public static class DifficultyCatalog { public delegate global::RoR2.DifficultyDef orig_GetDifficultyDef(global::RoR2.DifficultyIndex index); }
}
