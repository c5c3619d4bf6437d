/*
 * Runs the mission script end to end through the Map helpers and inspects what it leaves in
 * RandomMap: status, terrain, triggers and placed units. The defence-scenario tests check the
 * age-up, spawn, quest-variable, patrol and transport-cleanup triggers, and that the disable-all
 * trigger covers every camp condition. Another test checks that a run without a scenario builds
 * nothing. The rest cover quest-target placement, skipping of external objects, the tier derived
 * from playerLevel, nuggets with their tier effects, and that repeated init passes add no extra
 * tier triggers.
 */
using System.Collections;
using System.Linq;
using Xunit;
using static Map;

// Main() as the engine calls it: the defence mission, its quest targets, the player tier and the
// nuggets.
public class MissionTests
{
    [Fact]
    public void MainBuildsTheDefenceMission()
    {
        Run("scenarioFile=defense.scn");

        Assert.Equal("Done.", RandomMap.Status);
        Assert.Equal("Greek Inland", RandomMap.Terrain);
        Assert.True(T("FLAG_MAP_AS_DEFENSE").RunImmediately);
        RandomMap.Trigger age = T("P5_To_Age2");
        Assert.Equal("360", age.If("Timer").P("Seconds"));
        Assert.Equal("DISABLE_ENEMY_CAMPS", age.If("Quest Var Check").P("QVName"));
        Assert.Equal("5", age.Do("Player Set Age").P("PlayerID"));
        Assert.Equal("2", age.Do("Player Set Age").P("Age"));
        // These counts tie the test to defense.scn: they fail if the scenario gains or loses spawn
        // triggers or disable/enable quest-variable triggers.
        Assert.Equal(36, Named("_TRIGGER_SPAWN").Count());
        Assert.Equal(10, Named("CUSTOM_QV_DISABLE_").Count());
        Assert.Equal(10, Named("CUSTOM_QV_ENABLE_").Count());
        Assert.Single(Named("PATROL"));
        Assert.Single(Named("DISABLE_ALL_ENEMY_CAMPS_"));
        // Army strings join player and army as player:army, so these are armies 1, 3 and 5 of
        // player 7; the sequence comparison also fixes the order the cleanup triggers were made
        // in.
        Assert.Equal(new[] { "7:1", "7:3", "7:5" }, Named("X_XPORT_DELETE_").Select(t => t.Do("Army Destroy").P("SrcArmy")));
    }

    [Fact]
    public void MainWithoutAScenarioStopsBeforeTheMission()
    {
        // With no scenarioFile argument the run must stop at the status message before any mission
        // trigger or unit is created.
        Run();

        Assert.Equal("Failed to load. Invalid scenarioFile.", RandomMap.Status);
        Assert.Empty(Named("CAMP"));
        Assert.Empty(Named("XPORT"));
        Assert.Empty(Named("PATROL"));
        Assert.Empty(RandomMap.Units);
    }

    [Fact]
    public void DisableAllReachesEveryEnemyCamp()
    {
        Run("scenarioFile=defense.scn");

        var disabled = Named("DISABLE_ALL_ENEMY_CAMPS_").Single().Effects.Select(e => e.P("QVName")).ToList();
        // Camps are the spawn triggers whose deployed army belongs to player 4, 5 or 6, found by
        // the first character of the player:army string; 32 of the 36 spawn triggers qualify.
        var camps = Named("_TRIGGER_SPAWN").Where(t => "456".Contains(t.Do("Army Deploy").P("SrcArmy")[0])).ToList();
        Assert.Equal(32, camps.Count);
        // Every quest-variable gate on a camp, except ATTACK_COMPLETE, must be one the disable-all
        // trigger sets, so no camp stays active once it fires.
        foreach (RandomMap.Trigger camp in camps)
            foreach (RandomMap.TriggerItem check in camp.Conditions.Where(c => c.Name == "Quest Var Check" && c.P("QVName") != "ATTACK_COMPLETE"))
                Assert.Contains(check.P("QVName"), disabled);
    }

    [Fact]
    public void QuestTargetsArePlacedFromTheScenario()
    {
        Run("scenarioFile=defense.scn");

        RandomMap.Placed banner = PlacedBy("Banner").Single();
        Assert.Equal(1, banner.Owner);
        Assert.Equal("300,0,320", Loc(banner));
        Assert.Equal("Effects\\GamePlay\\Highlight\\Highlight.xml", banner.Def.QuestTargetIndicator);
        Assert.Equal("questTargets", banner.Def.Classes.Single().Name);
        var watch = PlacedBy("Watch");
        Assert.Equal(2, watch.Count);
        // The ranges allow 20 either side of 202 and 184 rather than one exact point for each
        // Watch unit.
        Assert.All(watch, w => Assert.InRange(w.X, 182f, 222f));
        Assert.All(watch, w => Assert.InRange(w.Z, 164f, 204f));
        Grouping group = (Grouping)watch[0].Def;
        Assert.Equal(GroupingRotationType.AWAY_FROM_CENTER, group.RotationType);
        Assert.True(group.RotateUnitOrientations);
        Assert.Empty(PlacedBy("Wreck"));
        Assert.Empty(PlacedBy("Empty"));
    }

    [Fact]
    public void ExternalObjectsSkippedOrReturnedUnplaced()
    {
        // The last three objects each differ from a kept line in one field: -1 as the first
        // number, - as the data name, or area B, which the script never declares; those are
        // skipped. Zero and ZeroGroup differ only by a 0 in the second number, and they come back
        // in the lists while Units stays empty.
        RMScript script = New("size 100 100", "player 0 ai 50 50", "area A 50 50 10",
            "object proto Zero Qst_Zero A 0 0 false false NONE false",
            "object group ZeroGroup Qst_Group A 0 0 false false NONE false",
            "object proto NoTeam Qst_X A -1 1 false false NONE false",
            "object proto NoData - A 0 1 false false NONE false",
            "object proto NoArea Qst_X B 0 1 false false NONE false");

        object set = Call(script, "PlaceExternalObjects", new Class("q"), 0f);

        // The returned set's type is not named here, so its ObjectList and GroupingList fields are
        // read by reflection as dictionaries keyed by object name.
        var objects = (IDictionary)set.GetType().GetField("ObjectList").GetValue(set);
        var groups = (IDictionary)set.GetType().GetField("GroupingList").GetValue(set);
        Assert.Equal(new object[] { "Zero" }, objects.Keys.Cast<object>());
        Assert.Equal(new object[] { "ZeroGroup" }, groups.Keys.Cast<object>());
        Assert.Empty(RandomMap.Units);
    }

    [Fact]
    public void PlayerLevelSetsTheTierAndNuggetsAreMadeForIt()
    {
        // Level 32 falls between 29, which gives tier 2, and 40, which gives tier 5, and yields
        // tier 3.
        Run("scenarioFile=defense.scn", "playerLevel=32");

        RandomMap.Trigger tier = Named("UtilsGT_PLAYER_TIER_").Single();
        Assert.True(tier.RunImmediately);
        Assert.Equal("GT_PlayerTier", tier.Do("Quest Var Set").P("QVName"));
        Assert.Equal("3", tier.Do("Quest Var Set").P("Value"));
        var nuggets = RandomMap.Units.Where(u => u.Def.Classes.Any(c => c.Name == "nuggets")).ToList();
        Assert.Equal(new[] { "285,0,417", "386,0,244", "300,0,299" }, nuggets.Select(Loc));
        Assert.All(nuggets, n => Assert.Equal(0, n.Owner));
        var tiers = Named("UtilsGT_NUGGET_TIER_").ToList();
        // The nugget tier triggers check values 1 to 5 in order, so tiers[2] is the one for tier
        // 3, the tier this run sets.
        Assert.Equal(new[] { "1", "2", "3", "4", "5" }, tiers.Select(t => t.If("Quest Var Check").P("Value")));
        var third = tiers[2].Effects;
        Assert.All(third, e => Assert.Equal(nuggets[0].Item, e.P("ProtoUnit")));
        Assert.All(third, e => Assert.Equal("0", e.P("PlayerID")));
        // Field 32 is the number HandAttackHack is written as (see TriggerTests); the tier-3
        // effects change field 0 by 225 and fields 32 and 36 by 0.27 on the first nugget's unit.
        Assert.Equal(new[] { "0", "32", "36" }, third.Select(e => e.P("Field")));
        Assert.Equal(new[] { "225", "0.27", "0.27" }, third.Select(e => e.P("Delta")));
    }

    /// <summary>
    /// Level 19 or no level gives tier 1 and 40 or more gives 5, while 29 gives 2, so the tier only
    /// varies between 20 and 40.
    /// </summary>
    [Theory]
    [InlineData(null, "1")]
    [InlineData("19", "1")]
    [InlineData("29", "2")]
    [InlineData("40", "5")]
    [InlineData("55", "5")]
    public void TierIsHeldBetweenLevels20And40(string level, string tier)
    {
        // A null level passes no arguments at all, not even a scenario, yet the tier trigger must
        // still be created.
        Run(level == null ? new string[0] : new[] { "playerLevel=" + level });

        Assert.Equal(tier, Named("UtilsGT_PLAYER_TIER_").Single().Do("Quest Var Set").P("Value"));
    }

    [Fact]
    public void TierTriggersAreMadeOnce()
    {
        RMScript script = New();
        // Running PreInit and Init twice must leave one player-tier trigger and five nugget-tier
        // triggers, so the second pass adds nothing.
        for (int i = 0; i < 2; i++)
        {
            Call(script, "UtilsGT_PreInit");
            Call(script, "UtilsGT_Init");
        }

        Assert.Single(Named("UtilsGT_PLAYER_TIER_"));
        Assert.Equal(5, Named("UtilsGT_NUGGET_TIER_").Count());
    }
}
