/*
 * Each test writes a config named after MainPlugin.MODUID into the temp folder, runs the plug-in's
 * non-public Awake by reflection, then joins with spaces the difficulty indices of the choices
 * RuleDef.FromDifficulty returns.
 */
#:package xunit.v3@3.2.2
#:project src
using System.Reflection;
using DrizzleRemover;
using RoR2;
using Xunit;

public class Jobs
{
    static string Load(string config)
    {
        // The config is found by a relative path, so this must run before Awake binds.
        Directory.SetCurrentDirectory(Path.GetTempPath());
        File.WriteAllText(MainPlugin.MODUID + ".cfg", config);
        typeof(MainPlugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(new MainPlugin(), null);
        return Build();
    }
    static string Build() => string.Join(" ", RuleDef.FromDifficulty().choices.Select(c => c.difficultyIndex));

    [Fact]
    public void LoadingBindsRemoveTrueByDefault() => Assert.Equal("Hard", Load(""));

    [Fact]
    public void EasyGoesAndNormalFollowsTheSettingOnEachBuild()
    {
        Assert.Equal("Normal Hard", Load("[Remove Rainstorm]\nRemove = false"));
        // The next Build must follow this change without Awake running again.
        MainPlugin.removeRainstorm.Value = true;
        Assert.Equal("Hard", Build());
    }
}
