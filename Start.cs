#:project src
// Runs the plug-in's Awake as the loader does, then builds the difficulty rule as the game does.
using System.Reflection;
using DrizzleRemover;

typeof(MainPlugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(new MainPlugin(), null);
foreach (var choice in RoR2.RuleDef.FromDifficulty().choices)
    Console.WriteLine(choice.difficultyIndex);
