/*
 * Strips difficulty choices from the rule the game builds from its difficulty list: Easy is always
 * removed, and Normal is removed too while the config flag is on. Awake binds the flag and
 * attaches the hook, and every later rule build reads the flag's current value.
 */
using BepInEx;
using BepInEx.Configuration;
using R2API.Utils;
using RoR2;
using UnityEngine;

namespace DrizzleRemover
{
    [BepInDependency("com.bepis.r2api")]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.EveryoneNeedSameModVersion)]

    [BepInPlugin(MODUID, "DrizzleRemover", "1.0.0")]
    public class MainPlugin : BaseUnityPlugin
    {
        public const string MODUID = "com.Garterio.DrizzleRemover";

        /// <summary>
        /// Static so the hook reads the bound entry; defaults to true, so Normal is removed unless
        /// the config says otherwise.
        /// </summary>
        public static ConfigEntry<bool> removeRainstorm;

        private void Awake()
        {
            removeRainstorm = Config.Bind<bool>("Remove Rainstorm", "Remove", true, "Leave it false if unbased af.");
            On.RoR2.RuleDef.FromDifficulty += RuleDef_FromDifficulty;
        }
        private RuleDef RuleDef_FromDifficulty(On.RoR2.RuleDef.orig_FromDifficulty orig)
        {
            RuleDef ruleDef = orig();

            // Walks backward so RemoveAt only shifts entries already checked; with five choices,
            // removing index 1 moves indices 2 to 4 down, which have already been visited.
            for(var i = ruleDef.choices.Count - 1; i>= 0; i--)
            {
                 if (ruleDef.choices[i].difficultyIndex == DifficultyIndex.Easy)
                {
                    ruleDef.choices.RemoveAt(i);
                }
                else if (ruleDef.choices[i].difficultyIndex == DifficultyIndex.Normal && removeRainstorm.Value)
                {
                    ruleDef.choices.RemoveAt(i);
                }
            }


            return ruleDef;
        }

        /// <summary>
        /// Swaps the Easy and Normal indexes for Invalid before calling the original lookup; every
        /// other index passes through unchanged.
        /// </summary>
        private DifficultyDef DifficultyCatalog_GetDifficultyDef(On.RoR2.DifficultyCatalog.orig_GetDifficultyDef orig, DifficultyIndex difficultyIndex)
        {
            if (difficultyIndex == DifficultyIndex.Easy)
            {
                Debug.LogWarning("DRIZZLE");
                difficultyIndex = DifficultyIndex.Invalid;
            }
            // Easy was already turned into Invalid above, so only a Normal index can match here.
            if (difficultyIndex == DifficultyIndex.Normal )
            {
                Debug.LogWarning("RAINSTORM");
                difficultyIndex = DifficultyIndex.Invalid;
            }

            
            return orig(difficultyIndex);
        }
    }
}
