/*
 * Builds waves, looping waves, conditional waves, transports and patrols on fresh scripts and
 * follows the trigger chains they leave in RandomMap. The first wave on a script is numbered 1001
 * and the second 1002; each has triggers named UtilsAH_A then the number, with suffixes such as
 * DEPLOY, MOVE_n, MOVE_LOOP, DELAY, LOOP and DROPOFF. In the chain, deploy fires the first move
 * and each move fires the next. The last move sends the army back to its spawn point and fires the
 * first move again. Delay and loop triggers fire the deploy, and callbacks receive each deploy id
 * in order.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Map;

// Attack waves, conditional attacks, transports and patrols (UtilsWA_), through Core_SpawnGroup.
public class WaveTests
{
    [Fact]
    public void SpawnWaveDeploysOnItsTimerAndMoves()
    {
        RMScript script = New();
        // A 10 s delay becomes a Timer on the deploy trigger itself, so no DELAY trigger is made;
        // the returned id is the deploy trigger's.
        int id = script.UtilsWA_SpawnWave(10f, 7, "Spear", 5, L("1,0,1"), L("2,0,2", "3,0,3"));

        RandomMap.Trigger deploy = T("UtilsAH_A1001_DEPLOY");
        Assert.Equal(deploy.Id, id);
        Assert.True(deploy.Active);
        Assert.Equal("10", deploy.If("Timer").P("Seconds"));
        Assert.Equal("180", deploy.If("Player Population").P("Count"));
        // Deploy values are army, unit, spawn point and count 5, then 0 and false; the quest
        // variable is raised by the same 5.
        Assert.Equal(new[] { ArmyOf("Enemy_SpawnedUnits_1001"), "Spear", "1,0,1", "5", "0", "false" }, deploy.Do("Army Deploy").Params.Values);
        Assert.Equal("5", deploy.Do("Quest Var Modify").P("Value"));
        Assert.Equal(T("UtilsAH_A1001_MOVE_0").Id(), deploy.Do("Fire Event").P("EventID"));
        Assert.Empty(Named("_DELAY"));
    }

    [Fact]
    public void MovesChainInOrderThenReturnToTheSpawnPoint()
    {
        RMScript script = New();
        script.UtilsWA_SpawnWave(0f, 7, "Spear", 5, L("1,0,1"), L("2,0,2", "3,0,3"));

        string army = ArmyOf("Enemy_SpawnedUnits_1001");
        RandomMap.Trigger first = T("UtilsAH_A1001_MOVE_0"), second = T("UtilsAH_A1001_MOVE_1"), back = T("UtilsAH_A1001_MOVE_LOOP");
        Assert.False(first.Active);
        // MOVE_0 goes to 2,0,2 and fires MOVE_1, MOVE_1 goes to 3,0,3 and fires MOVE_LOOP, and
        // MOVE_LOOP returns to the spawn point 1,0,1 and fires MOVE_0, so the route repeats.
        Assert.Equal(new[] { army, "2,0,2", "true", second.Id() }, first.Do("Army Move").Params.Values);
        Assert.Equal(new[] { army, "7" }, first.If("Army Owned").Params.Values);
        Assert.Equal(new[] { army, "3,0,3", "true", back.Id() }, second.Do("Army Move").Params.Values);
        Assert.Equal(new[] { army, "1,0,1", "true", first.Id() }, back.Do("Army Move").Params.Values);
        Assert.Equal("19", back.If("Timer").P("Seconds"));
        Assert.Equal("ATTACK_COMPLETE", back.If("Quest Var Check").P("QVName"));
        Assert.Equal(0, back.Priority);
        Assert.False(back.RunImmediately);
        Assert.DoesNotContain(T("UtilsAH_A1001_DEPLOY").Conditions, c => c.Name == "Timer");
    }

    [Fact]
    public void DeploySkipsZeroCountsAndKeepsMaintainCounts()
    {
        RMScript script = New();
        // Spear with count 0 is left out of the deploy; Archer deploys 3 and its 4 becomes a "<=
        // 4" unit-count gate for player 7.
        var units = new List<RMScript.UnitDataSet> { new RMScript.UnitDataSet("Spear", 0, 2), new RMScript.UnitDataSet("Archer", 3, 4) };
        script.UtilsWA_SpawnWave(0f, 7, units, L("1,0,1"), L("2,0,2"));

        RandomMap.Trigger deploy = T("UtilsAH_A1001_DEPLOY");
        Assert.Equal("Archer", deploy.Do("Army Deploy").P("ProtoName"));
        Assert.Equal(new[] { "7", "Archer", "<=", "4" }, deploy.If("Player Unit Count").Params.Values);
    }

    [Fact]
    public void LoopingWaveDelaysThenRedeploysWhenTheArmyIsDead()
    {
        RMScript script = New();
        script.UtilsWA_SpawnWaveLoop(5f, 7, "Spear", 2, L("1,0,1"), L("2,0,2"), 30f, true);
        // The first call, with true, makes wave 1001 with an Army Is Dead check; the second, with
        // false, makes wave 1002, whose loop lacks it.
        script.UtilsWA_SpawnWaveLoop(5f, 7, "Spear", 2, L("1,0,1"), L("2,0,2"), 30f, false);

        // The looping deploy starts inactive with no timer: DELAY fires it after 5 s, the deploy
        // fires LOOP, and LOOP waits 30 s for the dead army before firing deploy again.
        RandomMap.Trigger deploy = T("UtilsAH_A1001_DEPLOY"), delay = T("UtilsAH_A1001_DELAY"), loop = T("UtilsAH_A1001_LOOP");
        Assert.False(deploy.Active);
        Assert.DoesNotContain(deploy.Conditions, c => c.Name == "Timer");
        Assert.Equal("5", delay.If("Timer").P("Seconds"));
        Assert.Equal(deploy.Id(), delay.Do("Fire Event").P("EventID"));
        Assert.False(loop.Active);
        Assert.Equal("30", loop.If("Timer").P("Seconds"));
        Assert.Equal(deploy.Id(), loop.Do("Fire Event").P("EventID"));
        Assert.Equal(ArmyOf("Enemy_SpawnedUnits_1001"), loop.If("Army Is Dead").P("SrcArmy"));
        Assert.Contains(deploy.Effects, e => e.Name == "Fire Event" && e.P("EventID") == loop.Id());
        Assert.DoesNotContain(T("UtilsAH_A1002_LOOP").Conditions, c => c.Name == "Army Is Dead");
    }

    [Fact]
    public void ConditionalWaveStaggersGroupsAndCallsBackForEach()
    {
        RMScript script = New();
        var seen = new List<int>();
        // Three groups staggered 5 s from a 10 s start get timers 10, 15 and 20; the callback
        // receives each deploy id in order, and the last one is returned.
        int last = script.UtilsWA_ConditionalSpawnWave(10f, 7, "Spear", 2, 3, 5f, seen.Add, L("1,0,1"), L("2,0,2"));

        var deploys = Named("_DEPLOY").ToList();
        Assert.Equal(deploys.Select(t => t.Id), seen);
        Assert.Equal(deploys[2].Id, last);
        Assert.Equal(new[] { "10", "15", "20" }, deploys.Select(t => t.If("Timer").P("Seconds")));
    }

    [Fact]
    public void ConditionalAttackNeedsTheCheckedPlayersUnits()
    {
        RMScript script = New();
        var units = new List<RMScript.UnitDataSet> { new RMScript.UnitDataSet("Spear", 4) };
        var needs = new List<RMScript.UnitDataSet> { new RMScript.UnitDataSet("Temple", 2) };
        int id = script.UtilsWA_ConditionalAttack(0f, 7, 1, units, needs, L("1,0,1"), L("2,0,2"));

        // The unit-count gate checks player 1, the third argument, not the attacking player 7.
        Assert.Equal(new[] { "1", "Temple", ">=", "2" }, RandomMap.Triggers[id].If("Player Unit Count").Params.Values);
    }

    [Fact]
    public void TransportDropsItsCargoAtTheLastTargetAndAttacks()
    {
        RMScript script = New();
        script.UtilsWA_SpawnTransport(0f, 7, "Boat", "Spear", 8, L("9,0,9"), L("5,0,5", "6,0,6"), L("7,0,7"));

        string boat = ArmyOf("Enemy_SpawnedUnits_1001"), cargo = ArmyOf("Enemy_DropOffUnits_1001");
        // The boat deploys once at 9,0,9; the cargo army is separate and only appears at drop-off.
        Assert.Equal(new[] { boat, "Boat", "9,0,9", "1", "0", "false" }, T("UtilsAH_A1001_DEPLOY").Do("Army Deploy").Params.Values);
        RandomMap.Trigger back = T("UtilsAH_A1001_MOVE_LOOP"), drop = T("UtilsAH_A1001_DROPOFF"), attack = T("UtilsAH_A1001_DROPOFF_ATTACK");
        Assert.Equal(4, back.Priority);
        Assert.True(back.RunImmediately);
        Assert.Equal("2", back.If("Timer").P("Seconds"));
        Assert.Contains(back.Effects, e => e.Name == "Fire Event" && e.P("EventID") == drop.Id());
        Assert.False(drop.Active);
        Assert.Equal(new[] { cargo, "Spear", "6,0,6", "8", "0", "false" }, drop.Do("Army Deploy").Params.Values);
        // DROPOFF waits until the boat is within 5 of 6,0,6, the last move target, deploys 8 Spear
        // there, then fires DROPOFF_ATTACK to send them to 7,0,7.
        Assert.Equal(new[] { boat, "6,0,6", "<", "5" }, drop.If("Army Distance to Point").Params.Values);
        Assert.Equal(attack.Id(), drop.Do("Fire Event").P("EventID"));
        Assert.False(attack.Active);
        Assert.Equal(new[] { cargo, "7,0,7", "true" }, attack.Do("Army Move").Params.Values);
    }

    [Fact]
    public void PatrolDelaysThenCyclesItsRoute()
    {
        RMScript script = New();
        script.UtilsWA_SpawnPatrol(5f, 7, "Spear", 4, L("1,0,1"), L("2,0,2", "3,0,3", "4,0,4"));

        RandomMap.Trigger deploy = T("UtilsAH_A1001_DEPLOY");
        Assert.False(deploy.Active);
        Assert.Equal(deploy.Id(), T("UtilsAH_A1001_DELAY").Do("Fire Event").P("EventID"));
        // The last of the three patrol moves fires MOVE_0, so the route cycles without any LOOP
        // trigger.
        Assert.Equal(T("UtilsAH_A1001_MOVE_0").Id(), T("UtilsAH_A1001_MOVE_2").Do("Army Move").P("EventID"));
        Assert.Empty(Named("_LOOP"));
    }

    [Fact]
    public void ConditionalPatrolGetsADelayTriggerOnlyWithADelay()
    {
        RMScript script = New();
        var seen = new List<int>();
        var units = new List<RMScript.UnitDataSet> { new RMScript.UnitDataSet("Spear", 4) };
        // The first group, at 0 s, gets no DELAY and its deploy starts active; the second group,
        // 10 s later, gets the only DELAY trigger.
        script.UtilsWA_ConditionalSpawnPatrol(0f, 7, units, 2, 10f, seen.Add, L("1,0,1"), L("2,0,2", "3,0,3"));

        Assert.Equal(Named("_DEPLOY").Select(t => t.Id), seen);
        Assert.Equal("10", Named("_DELAY").Single().If("Timer").P("Seconds"));
        Assert.True(T("UtilsAH_A1001_DEPLOY").Active);
        Assert.DoesNotContain(T("UtilsAH_A1001_DEPLOY").Conditions, c => c.Name == "Timer");
    }
}
