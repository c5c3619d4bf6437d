/*
 * Each test builds a fresh script on defense.scn through Map.New, calls one builder, and then
 * checks the triggers, armies and placed units recorded in RandomMap's static lists. Names carry a
 * number that the tests expect to start at 1001 on each new script and to rise by one with each
 * builder call. Camps, camp switches and transports all draw from that same number. Many asserts
 * compare Params.Values as a sequence, so they also fix the order in which the script sets each
 * parameter.
 */
using System.Linq;
using Xunit;
using static Map;

// Enemy camps (UtilsCA_), the camp switches and the boat transport attack.
public class CampTests
{
    [Fact]
    public void CampInAreaDeploysAtItsFactory()
    {
        RMScript script = New();
        int id = script.UtilsCA_MakeCampInArea(4, "Stable", "Horse", 0f, 30f, "1,0,1", new Class("camps"), script.FindArea("Citadel"), 5f, 10f);

        RandomMap.Placed factory = PlacedBy("UtilsCA_CAMPA_1001_FACTORY").Single();
        Assert.Equal(4, factory.Owner);
        // These bounds assume Citadel's square as defense.scn defines it. The stub's PlaceInArea
        // scatters a unit up to half a side from the area's centre.
        Assert.InRange(factory.X, 270f, 330f);
        Assert.Equal(2, factory.Def.Constraints.Count);
        Assert.Equal(new[] { factory.Id }, RandomMap.Armies.Single(a => a.Name == "UtilsCA_CAMPA_1001_ARMY_SPAWN").Units);
        RandomMap.Trigger spawn = T("UtilsCA_CAMPA_1001_TRIGGER_SPAWN"), move = T("UtilsCA_CAMPA_1001_TRIGGER_MOVE");
        Assert.Equal(spawn.Id, id);
        Assert.True(spawn.Active && spawn.Loop);
        Assert.Equal("30", spawn.If("Timer").P("Seconds"));
        // The parameters are, in order: the spawn army, the factory's point, the comparison and
        // the distance. The "10" comes from the last argument, 10f.
        Assert.Equal(new[] { ArmyOf("UtilsCA_CAMPA_1001_ARMY_SPAWN"), Loc(factory), "<", "10" }, spawn.If("Army Distance to Point").Params.Values);
        string army = ArmyOf("UtilsCA_CAMPA_1001_ARMY_DEPLOY");
        Assert.Equal(new[] { army, "Horse", Loc(factory), "1", "0", "true" }, spawn.Do("Army Deploy").Params.Values);
        // The spawn trigger starts the move trigger by its id. The move trigger then sends the
        // deploy army to the rally point string "1,0,1" that the call passed.
        Assert.Equal(move.Id(), spawn.Do("Fire Event").P("EventID"));
        Assert.Equal(new[] { army, "1,0,1", "true" }, move.Do("Army Move").Params.Values);
    }

    [Fact]
    public void CampInAreaNeedsAnAreaAndAFactory()
    {
        RMScript script = New();

        // A null area or an empty factory proto each make the call return -1 and create no
        // trigger.
        Assert.Equal(-1, script.UtilsCA_MakeCampInArea(4, "Stable", "Horse", 0f, 30f, "", new Class("c"), null, 0f, 0f));
        Assert.Equal(-1, script.UtilsCA_MakeCampInArea(4, "", "Horse", 0f, 30f, "", new Class("c"), script.FindArea("Citadel"), 0f, 0f));
        Assert.Empty(RandomMap.Triggers);
        script.UtilsCA_MakeCampInArea(4, "Stable", "Horse", 0f, 30f, "", new Class("c"), script.FindArea("Citadel"), 0f, 0f);
        // With an empty rally point and no start delay, only the spawn trigger is made. Its
        // number, 1001, also shows that the two rejected calls did not use up a number.
        Assert.Single(Named("UtilsCA_CAMPA_1001_"));
    }

    [Fact]
    public void CampAtLocPlacesItsFactoryAtThePoint()
    {
        RMScript script = New();
        script.UtilsCA_MakeCampAtLoc(5, "Barracks", "Spear", 0f, 20f, "", new Class("c"), 0.5f, 0.25f);

        // 0.5 and 0.25 become meters as fraction times map size. So 320,0,160 means defense.scn
        // gives a 640 x 640 map: 0.5 × 640 = 320 and 0.25 × 640 = 160.
        Assert.Equal("320,0,160", Loc(PlacedBy("UtilsCA_CAMPL_1001_FACTORY").Single()));
        RandomMap.Trigger spawn = T("UtilsCA_CAMPL_1001_TRIGGER_SPAWN");
        Assert.Equal("320,0,160", spawn.Do("Army Deploy").P("Location"));
        Assert.Equal("320,0,160", spawn.If("Army Distance to Point").P("DstPoint"));
        Assert.Empty(Named("TRIGGER_MOVE"));
    }

    [Fact]
    public void CampAtVectorLocWithoutFactoryDeploysAtTheMeterPoint()
    {
        RMScript script = New();
        // The vector is already in meters, so 249,437 is used as is. With no factory, nothing is
        // placed. The last argument, 4, becomes a Player Unit Count limit, which stands in for the
        // distance-to-factory check.
        script.MakeCampAtVectorLoc(5, null, "Spear", 0f, 15f, "2,0,2", new Class("c"), new RMScript.Vector<float>(249, 437), "P5_QV", 4);

        RandomMap.Trigger spawn = T("UtilsCA_CAMPL_1001_TRIGGER_SPAWN");
        Assert.Equal("249,0,437", spawn.Do("Army Deploy").P("Location"));
        Assert.Equal(new[] { "5", "Spear", "<", "4" }, spawn.If("Player Unit Count").Params.Values);
        Assert.Equal(new[] { "P5_QV", "ATTACK_COMPLETE" }, spawn.Conditions.Where(c => c.Name == "Quest Var Check").Select(c => c.P("QVName")));
        Assert.DoesNotContain(spawn.Conditions, c => c.Name == "Army Distance to Point");
        Assert.Empty(RandomMap.Units);
    }

    [Fact]
    public void ForcedArmyCampLoopsItsMoveOnItsDelay()
    {
        RMScript script = New();
        script.UtilsCA_MakeCampAtLocForceArmy(5, null, "Spear", 0f, 15f, "2,0,2", new Class("c"), 0.5f, 0.5f, null, 0, 12f);

        RandomMap.Trigger loop = T("UtilsCA_CAMPL_1001_TRIGGER_LOOP");
        Assert.False(loop.Active);
        Assert.True(loop.Loop);
        Assert.Equal("12", loop.If("Timer").P("Seconds"));
        Assert.Equal("2,0,2", loop.Do("Army Move").P("DstPoint"));
        // The move trigger passes the loop trigger's id as EventID, so the loop starts only after
        // the first move. The loop is inactive until then and repeats every 12 seconds.
        Assert.Equal(loop.Id(), T("UtilsCA_CAMPL_1001_TRIGGER_MOVE").Do("Army Move").P("EventID"));

        // The area camp has no public forced-army overload; its move must fire its loop too.
        Call(script, "Core_MakeCampInArea", 4, "Stable", "Horse", 0f, 30f, "3,0,3", true, new Class("c"), script.FindArea("Citadel"), 0f, 0f, "", 0f, 0f, false, "", -1, -1);
        Assert.Equal(T("UtilsCA_CAMPA_1002_TRIGGER_LOOP").Id(), T("UtilsCA_CAMPA_1002_TRIGGER_MOVE").Do("Army Move").P("EventID"));
    }

    [Fact]
    public void CampStartDelayAndFastSpawnPriority()
    {
        RMScript script = New();
        // The first camp has a 20-second start delay and a 5-second interval. The second has no
        // delay and a 6-second interval. The test fixes priority 4 for the 5-second spawn and 0
        // for the 6-second one, so the cutoff lies between those intervals.
        script.UtilsCA_MakeCampAtLoc(5, null, "Spear", 20f, 5f, "", new Class("c"), 0.5f, 0.5f);
        script.UtilsCA_MakeCampAtLoc(5, null, "Spear", 0f, 6f, "", new Class("c"), 0.5f, 0.5f);

        RandomMap.Trigger spawn = T("UtilsCA_CAMPL_1001_TRIGGER_SPAWN"), start = T("UtilsCA_CAMPL_1001_TRIGGER_START");
        Assert.False(spawn.Active);
        Assert.Equal(4, spawn.Priority);
        Assert.Equal("20", start.If("Timer").P("Seconds"));
        Assert.Equal(spawn.Id(), start.Do("Fire Event").P("EventID"));
        Assert.True(T("UtilsCA_CAMPL_1002_TRIGGER_SPAWN").Active);
        Assert.Equal(0, T("UtilsCA_CAMPL_1002_TRIGGER_SPAWN").Priority);
        Assert.Empty(Named("1002_TRIGGER_START"));
    }

    [Fact]
    public void DisablerHoldsACampAndEnablerReleasesIt()
    {
        RMScript script = New();
        // The disabler runs immediately and moves CAMP_QV from 0 to 2. The enabler needs EVENT_QV
        // at 1 and CAMP_QV at 2, then sets CAMP_QV back to 0. The two switches share the number
        // counter, so they get 1001 and 1002.
        script.FactoryDisabler("CAMP_QV");
        script.FactoryEnabler("CAMP_QV", "EVENT_QV");

        RandomMap.Trigger hold = T("CUSTOM_QV_DISABLE_CAMP_QV_1001"), release = T("CUSTOM_QV_ENABLE_CAMP_QV_1002");
        Assert.True(hold.RunImmediately);
        Assert.Equal(new[] { "CAMP_QV", "==", "0" }, hold.If("Quest Var Check").Params.Values);
        Assert.Equal("2", hold.Do("Quest Var Set").P("Value"));
        Assert.Equal(new[] { "EVENT_QV 1", "CAMP_QV 2" }, release.Conditions.Select(c => c.P("QVName") + " " + c.P("Value")));
        Assert.Equal("0", release.Do("Quest Var Set").P("Value"));
    }

    [Fact]
    public void TransportAttackSailsLandsAndReturnsToBeDestroyed()
    {
        RMScript script = New();
        var route = L("1,0,1", "2,0,2", "3,0,3");
        script.CreateTransportAttack(7, "Boat", "Spear", 16, "EVENT", "9,0,9", route, "6,0,6", "7,0,7");

        // The route list must come back unchanged, even though the return legs walk it backwards.
        Assert.Equal(L("1,0,1", "2,0,2", "3,0,3"), route);
        string boat = ArmyOf("XPORT_ARMY_7_1001"), troops = ArmyOf("ATTACK_ARMY_7_1001");
        RandomMap.Trigger spawn = T("X_XPORT_SPAWN_1001"), land = T("X_ATTACK_SPAWN_1001"), delete = T("X_XPORT_DELETE_1001");
        Assert.Equal("EVENT", spawn.If("Quest Var Check").P("QVName"));
        Assert.Equal(new[] { boat, "Boat", "9,0,9", "1", "0", "false" }, spawn.Do("Army Deploy").Params.Values);
        Assert.Equal(T("X_XPORT_MOVE_01001").Id(), spawn.Do("Fire Event").P("EventID"));
        // Named keeps the order of creation. The move triggers are named by leg index and then the
        // number, as in X_XPORT_MOVE_01001. The last outward leg is the one that starts the
        // landing.
        var outward = Named("X_XPORT_MOVE_").Select(t => t.Do("Army Move")).ToList();
        Assert.Equal(route, outward.Select(m => m.P("DstPoint")));
        Assert.Equal(land.Id(), outward[2].P("EventID"));
        Assert.Equal(new[] { troops, "Spear", "6,0,6", "16", "0", "true" }, land.Do("Army Deploy").Params.Values);
        Assert.Equal("7,0,7", land.Do("Army Move").P("DstPoint"));
        var back = Named("X_XPORT_RETURN_").ToList();
        Assert.Equal(back[0].Id(), land.Do("Fire Event").P("EventID"));
        // For the route 1,2,3 the boat goes back over 2 and 1, then to its spawn point 9,0,9. The
        // final leg fires the trigger that destroys the boat army.
        Assert.Equal(L("2,0,2", "1,0,1", "9,0,9"), back.Select(t => t.Do("Army Move").P("DstPoint")));
        Assert.Equal(delete.Id(), back[2].Do("Army Move").P("EventID"));
        Assert.All(back.Concat(new[] { land, delete }), t => Assert.False(t.Active));
        Assert.Equal(boat, delete.Do("Army Destroy").P("SrcArmy"));
    }
}
