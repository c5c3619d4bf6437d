/*
 * Calls trigger-effect and UtilsAH_ helpers directly on a fresh script, then reads the resulting
 * triggers, units and log back from RandomMap. The checks cover the order of effect parameters and
 * the delayed or immediate ATTACK_COMPLETE trigger. They also cover one-time creation of the troop
 * cap and of the attack-complete initializer, area-to-location conversion with its fallbacks, and
 * pinned grouping placement.
 */
using System.Linq;
using Xunit;
using static Map;

// Trigger effects and the attack helpers (UtilsAH_).
public class TriggerTests
{
    [Fact]
    public void EffectsCarryTheirParameters()
    {
        RMScript script = New();
        // The effects below are expected on trigger T, the one created just before them.
        script.CreateTrigger("T");
        script.TriggerEffect_PlayerDestroyAllUnits(3);
        script.TriggerEffect_PlayerDestroyAllBuildings(4);
        script.TriggerEffect_ArmyMove(7, 2, "1,0,1", "true", 9);
        script.TriggerEffect_ModifyProtounit(0, "Nugget", RMScript.ModifyProtoUnitFields.HandAttackHack, 0.5f);

        RandomMap.Trigger t = T("T");
        Assert.Equal("3", t.Do("Player Destroy All Units").P("Player"));
        Assert.Equal("4", t.Do("Player Destroy All Buildings").P("Player"));
        RandomMap.TriggerItem move = t.Do("Army Move");
        // Player 7 and army 2 are joined as 7:2, followed by the location, the "true" flag and 9
        // in the event-id slot.
        Assert.Equal(new[] { "7:2", "1,0,1", "true", "9" }, move.Params.Values);
        RandomMap.TriggerItem modify = t.Do("Modify ProtoUnit");
        // The enum member HandAttackHack is written as 32 and 0.5f as "0.5", with Absolute as the
        // last value.
        Assert.Equal(new[] { "0", "Nugget", "32", "0.5", "Absolute" }, modify.Params.Values);
    }

    [Fact]
    public void AttackCompleteIsSetAfterItsDelayOrAtOnce()
    {
        RMScript script = New();
        script.UtilsAH_SetAttackComplete(30f);
        script.UtilsAH_SetAttackComplete(0f);

        // Triggers are numbered in call order: the 30 s call gets a Timer condition and waits, and
        // the 0 s call has no conditions and runs immediately.
        RandomMap.Trigger late = T("UtilsAH_ATTACK_COMPLETE_1");
        Assert.False(late.RunImmediately);
        Assert.Equal("30", late.If("Timer").P("Seconds"));
        Assert.Equal("1", late.Do("Quest Var Set").P("Value"));
        RandomMap.Trigger now = T("UtilsAH_ATTACK_COMPLETE_2");
        Assert.True(now.RunImmediately);
        Assert.Empty(now.Conditions);
        Assert.Equal("ATTACK_COMPLETE", now.Do("Quest Var Set").P("QVName"));
    }

    [Fact]
    public void TroopCapAndAttackManagementAreMadeOnce()
    {
        RMScript script = New();
        // The second call must not change the cap, so the check still reads >= 30 after asking for
        // 50.
        script.UtilsAH_SetMaxDeployedTroopCount(30);
        script.UtilsAH_SetMaxDeployedTroopCount(50);
        // Three groups of Spear make three deploy triggers, yet the attack-complete initializer
        // must exist only once and reset the flag to 0.
        script.UtilsWA_SpawnWave(0f, 7, "Spear", 5, 3, 10f, L("1,0,1"), L("2,0,2"));

        RandomMap.TriggerItem cap = T("ATTACK_TROOPS_TOTAL").If("Quest Var Check");
        Assert.Equal(new[] { "ATTACK_TROOPS_TOTAL", ">=", "30" }, cap.Params.Values);
        Assert.Equal("1", T("ATTACK_TROOPS_TOTAL").Do("Quest Var Set").P("Value"));
        RandomMap.Trigger init = Named("UtilsAH_ATTACK_COMPLETE_").Single();
        Assert.True(init.RunImmediately);
        Assert.Equal("0", init.Do("Quest Var Set").P("Value"));
        Assert.Equal(3, Named("_DEPLOY").Count());
    }

    [Fact]
    public void AreaBecomesATriggerLocationInsideIt()
    {
        RMScript script = New();

        // Citadel gives a point with x from 270 to 330 and z from 290 to 350, with y always 0; an
        // unknown area falls back to 0,0,0.
        string[] loc = script.UtilsAH_ConvertAreaToTriggerString("Citadel").Split(',');
        Assert.InRange(float.Parse(loc[0]), 270f, 330f);
        Assert.Equal("0", loc[1]);
        Assert.InRange(float.Parse(loc[2]), 290f, 350f);
        Assert.Equal("0,0,0", script.UtilsAH_ConvertAreaToTriggerString("Nowhere"));
    }

    [Fact]
    public void AreaLocationVectorIsInsideTheAreaOrMinusOne()
    {
        RMScript script = New();

        // UtilsAH_GetAreaLocationVector is not called directly, so it goes through Call; an
        // unknown area gives -1 on x and z and writes the failure to the log.
        var v = (RMScript.Vector<float>)Call(script, "UtilsAH_GetAreaLocationVector", "Harbour");
        Assert.InRange(v.X, 405f, 435f);
        Assert.InRange(v.Z, 565f, 595f);
        var none = (RMScript.Vector<float>)Call(script, "UtilsAH_GetAreaLocationVector", "Nowhere");
        Assert.Equal(-1f, none.X);
        Assert.Equal(-1f, none.Z);
        Assert.Contains("UtilsAH_GetAreaLocationVector: Failed to find area Nowhere", RandomMap.Log);
    }

    [Fact]
    public void GroupingIsPinnedAtTheMeterPoint()
    {
        RMScript script = New();
        // The name is built from prefix and number, so "P_" with 3 gives P_3_GROUPING_; the second
        // call, with an empty grouping name, must place nothing.
        script.UtilsAH_AddGrouping(4, "CampGroup", 100f, 200f, "P_", 3, true);
        script.UtilsAH_AddGrouping(4, "", 100f, 200f, "Q_", 3, true);

        RandomMap.Placed g = RandomMap.Units.Single();
        Assert.Equal("P_3_GROUPING_", g.Def.Name);
        Assert.Equal("CampGroup", g.Item);
        Assert.Equal(4, g.Owner);
        Assert.Equal("100,0,200", Loc(g));
        Assert.Equal(GroupingRotationType.AWAY_FROM_CENTER, ((Grouping)g.Def).RotationType);
        // A MaxDistance of 0 pins the grouping exactly at 100,0,200.
        Assert.Equal(0f, g.Def.MaxDistance);
    }
}
