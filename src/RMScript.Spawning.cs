using System;
using System.Collections.Generic;




public partial class RMScript : RandomMap
{
    /// <summary>
    /// Spawns a wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay">The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="strUnitType">The type of unit to spawn.</param>
    /// <param name="nUnitsPerGroup">The number of units to spawn per group.</param>
    /// <param name="nGroupCount">The number of groups to spawn.</param>
    /// <param name="nGroupInterval">The interval, seconds, between spawning groups.</param>
    /// <param name="ConditionalAction">An optional action to execute based on the number of spawned groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <returns>The number of the spawned group.</returns>
    public int UtilsWA_ConditionalSpawnWave(float nDelay, int nPlayer, string strUnitType, int nUnitsPerGroup, int nGroupCount, float nGroupInterval,
                                            Action<int> ConditionalAction, List<string> SpawnLocList, List<string> TargetLocList)
    {
        // A single unit type is wrapped as a one-entry UnitDataSet list, so every overload reaches
        // the list-based core.
        List<UnitDataSet> unitData = new List<UnitDataSet>();
        unitData.Add(new UnitDataSet(strUnitType, nUnitsPerGroup));

        // Loop interval 0 and army check off make each group a one-shot spawn. -1 asks for a new
        // army per group.
        return UtilsWA_ConditionalSpawnWaveLoop(nDelay, nPlayer, unitData, nGroupCount, nGroupInterval, ConditionalAction, SpawnLocList, TargetLocList, 0.0f, false, -1);
    }

    /// <summary>
    /// Spawns a wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="nGroupCount">The number of groups to spawn.</param>
    /// <param name="nGroupInterval">The interval, seconds, between spawning groups.</param>
    /// <param name="ConditionalAction">An optional action to execute based on the number of spawned groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <returns>The number of the spawned group.</returns>
    public int UtilsWA_ConditionalSpawnWave(float nDelay, int nPlayer, List<UnitDataSet> UnitData, int nGroupCount, float nGroupInterval,
                                            Action<int> ConditionalAction, List<string> SpawnLocList, List<string> TargetLocList)
    {
        return UtilsWA_ConditionalSpawnWaveLoop(nDelay, nPlayer, UnitData, nGroupCount, nGroupInterval, ConditionalAction, SpawnLocList, TargetLocList, 0.0f, false, -1);
    }

    /// <summary>
    /// Spawns a wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <returns>The number of the spawned group.</returns>
    public int UtilsWA_SpawnWave(float nDelay, int nPlayer, List<UnitDataSet> UnitData, List<string> SpawnLocList, List<string> TargetLocList)
    {
        // One group with interval 0. With nDelay above 0 it gets a timer condition; with nDelay 0
        // no delay is attached.
        return UtilsWA_SpawnWaveLoop(nDelay, nPlayer, UnitData, 1, 0.0f, SpawnLocList, TargetLocList, 0.0f, false, -1);
    }

    /// <summary>
    /// Spawns a wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="ConditionalAction">An optional action to execute based on the number of spawned groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <returns>The number of the spawned group.</returns>
    public int UtilsWA_ConditionalSpawnWave(float nDelay, int nPlayer, List<UnitDataSet> UnitData, Action<int> ConditionalAction, List<string> SpawnLocList, List<string> TargetLocList)
    {
        // One group, so the callback runs exactly once.
        return UtilsWA_ConditionalSpawnWaveLoop(nDelay, nPlayer, UnitData, 1, 0.0f, ConditionalAction, SpawnLocList, TargetLocList, 0.0f, false, -1);
    }

    /// <summary>
    /// Spawns a wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="nGroupCount">The number of groups to spawn.</param>
    /// <param name="nGroupInterval">The interval, seconds, between spawning groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <returns>The number of the spawned group.</returns>
    public int UtilsWA_SpawnWave(float nDelay, int nPlayer, List<UnitDataSet> UnitData, int nGroupCount, float nGroupInterval, 
                                            List<string> SpawnLocList, List<string> TargetLocList)
    {
        return UtilsWA_SpawnWaveLoop(nDelay, nPlayer, UnitData, nGroupCount, nGroupInterval, SpawnLocList, TargetLocList, 0.0f, false, -1);
    }

    /// <summary>
    /// Spawns a wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="PredefinedArmyID">The id of the predefined army to spawn.</param>
    /// <returns>The number of the spawned group.</returns>
    public int UtilsWA_SpawnWave(float nDelay, int nPlayer, List<UnitDataSet> UnitData, List<string> SpawnLocList, List<string> TargetLocList, int PredefinedArmyID)
    {
        // Same as the single-wave overload, but the group joins the given army instead of a new
        // one.
        return UtilsWA_SpawnWaveLoop(nDelay, nPlayer, UnitData, 1, 0.0f, SpawnLocList, TargetLocList, 0.0f, false, PredefinedArmyID);
    }

    /// <summary>
    /// Spawns a wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="nGroupCount">The number of groups to spawn.</param>
    /// <param name="nGroupInterval">The interval, seconds, between spawning groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="PredefinedArmyID">The id of the predefined army to spawn.</param>
    /// <returns>The number of the spawned group.</returns>
    public int UtilsWA_SpawnWave(float nDelay, int nPlayer, List<UnitDataSet> UnitData, int nGroupCount, float nGroupInterval,
                                            List<string> SpawnLocList, List<string> TargetLocList, int PredefinedArmyID)
    {
        // All nGroupCount groups join the given army.
        return UtilsWA_SpawnWaveLoop(nDelay, nPlayer, UnitData, nGroupCount, nGroupInterval, SpawnLocList, TargetLocList, 0.0f, false, PredefinedArmyID);
    }

    /// <summary>
    /// Spawns a wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="nGroupCount">The number of groups to spawn.</param>
    /// <param name="nGroupInterval">The interval, seconds, between spawning groups.</param>
    /// <param name="ConditionalAction">An optional action to execute based on the number of spawned groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="PredefinedArmyID">The id of the predefined army to spawn.</param>
    /// <returns>The number of the spawned group.</returns>
    public int UtilsWA_ConditionalSpawnWave(float nDelay, int nPlayer, List<UnitDataSet> UnitData, int nGroupCount, float nGroupInterval,
                                            Action<int> ConditionalAction, List<string> SpawnLocList, List<string> TargetLocList, int PredefinedArmyID)
    {
        // Callback once per group; all groups join the given army.
        return UtilsWA_ConditionalSpawnWaveLoop(nDelay, nPlayer, UnitData, nGroupCount, nGroupInterval, ConditionalAction, SpawnLocList, TargetLocList, 0.0f, false, PredefinedArmyID);
    }

    /// <summary>
    /// Spawns a looping wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="strUnitType">The type of unit to spawn.</param>
    /// <param name="nUnitsPerGroup">The number of units to spawn per group.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="nWaveLoopInterval">The interval, seconds, between the spawned groups.
    /// All spawned groups will be destroyed by the predefined interval.</param>
    /// <param name="bLoopArmyCheck">If set to 'true' and the spawned enemies are destroyed, new enemies will be double spawned,
    /// so the battle will continue.</param>
    /// <returns>The number of the spawned group.</returns>
    public int UtilsWA_SpawnWaveLoop(float nDelay, int nPlayer, string strUnitType, int nUnitsPerGroup, List<string> SpawnLocList, List<string> TargetLocList, float nWaveLoopInterval, bool bLoopArmyCheck)
    {
        List<UnitDataSet> unitData = new List<UnitDataSet>();
        unitData.Add(new UnitDataSet(strUnitType, nUnitsPerGroup));

        // A positive nWaveLoopInterval makes Core_SpawnGroup add a LOOP trigger. With 0 or below
        // this behaves as a single wave.
        return UtilsWA_SpawnWaveLoop(nDelay, nPlayer, unitData, 1, 0.0f, SpawnLocList, TargetLocList, nWaveLoopInterval, bLoopArmyCheck, -1);
    }

    /// <summary>
    /// Spawns a looping wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="strUnitType">The type of unit to spawn.</param>
    /// <param name="nUnitsPerGroup">The number of units to spawn per group.</param>
    /// <param name="nUnitMaintainCount">The number of enemies to keep spawned while the trigger is active.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="nWaveLoopInterval">The interval, seconds, between the spawned groups. 
    /// All spawned groups will be destroyed by the predefined interval.</param>
    /// <param name="bLoopArmyCheck">If set to 'true' and the spawned enemies are destroyed, new enemies will be double spawned, 
    /// so the battle will continue.</param>
    /// <returns></returns>
    public int UtilsWA_SpawnWaveLoop(float nDelay, int nPlayer, string strUnitType, int nUnitsPerGroup, int nUnitMaintainCount, List<string> SpawnLocList, List<string> TargetLocList, float nWaveLoopInterval, bool bLoopArmyCheck)
    {
        List<UnitDataSet> unitData = new List<UnitDataSet>();
        // The three-argument UnitDataSet carries the maintain count. The two-argument form used by
        // the other wrappers is given none.
        unitData.Add(new UnitDataSet(strUnitType, nUnitsPerGroup, nUnitMaintainCount));

        return UtilsWA_SpawnWaveLoop(nDelay, nPlayer, unitData, 1, 0.0f, SpawnLocList, TargetLocList, nWaveLoopInterval, bLoopArmyCheck, -1);
    }

    /// <summary>
    /// Spawns a looping wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="strUnitType">The type of unit to spawn.</param>
    /// <param name="nUnitsPerGroup">The number of units to spawn per group.</param>
    /// <param name="nGroupCount">The number of groups to spawn.</param>
    /// <param name="nGroupInterval">The interval, seconds, between spawning groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="nWaveLoopInterval">The interval, seconds, between the spawned groups. 
    /// All spawned groups will be destroyed by the predefined interval.</param>
    /// <param name="bLoopArmyCheck">If set to 'true' and the spawned enemies are destroyed, new enemies will be double spawned, 
    /// so the battle will continue.</param>
    /// <returns></returns>
    public int UtilsWA_SpawnWaveLoop(float nDelay, int nPlayer, string strUnitType, int nUnitsPerGroup, int nGroupCount, float nGroupInterval, 
                                        List<string> SpawnLocList, List<string> TargetLocList, float nWaveLoopInterval, bool bLoopArmyCheck)
    {
        List<UnitDataSet> unitData = new List<UnitDataSet>();
        unitData.Add(new UnitDataSet(strUnitType, nUnitsPerGroup));

        // Each of the nGroupCount groups gets its own LOOP trigger when nWaveLoopInterval is
        // positive.
        return UtilsWA_SpawnWaveLoop(nDelay, nPlayer, unitData, nGroupCount, nGroupInterval, SpawnLocList, TargetLocList, nWaveLoopInterval, bLoopArmyCheck, -1);
    }

    /// <summary>
    /// Spawns a looping wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="nWaveLoopInterval">The interval, seconds, between the spawned groups. 
    /// All spawned groups will be destroyed by the predefined interval.</param>
    /// <param name="bLoopArmyCheck">If set to 'true' and the spawned enemies are destroyed, new enemies will be double spawned, 
    /// so the battle will continue.</param>
    /// <returns></returns>
    public int UtilsWA_SpawnWaveLoop(float nDelay, int nPlayer, List<UnitDataSet> UnitData, List<string> SpawnLocList, List<string> TargetLocList, float nWaveLoopInterval, bool bLoopArmyCheck)
    {
        // One group, new army.
        return UtilsWA_SpawnWaveLoop(nDelay, nPlayer, UnitData, 1, 0.0f, SpawnLocList, TargetLocList, nWaveLoopInterval, bLoopArmyCheck, -1);
    }

    /// <summary>
    /// Spawns a looping wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="ConditionalAction">An optional action to execute based on the number of spawned groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="nWaveLoopInterval">The interval, seconds, between the spawned groups. 
    /// All spawned groups will be destroyed by the predefined interval.</param>
    /// <param name="bLoopArmyCheck">If set to 'true' and the spawned enemies are destroyed, new enemies will be double spawned, 
    /// so the battle will continue.</param>
    /// <returns></returns>
    public int UtilsWA_ConditionalSpawnWaveLoop(float nDelay, int nPlayer, List<UnitDataSet> UnitData, Action<int> ConditionalAction, List<string> SpawnLocList, List<string> TargetLocList, float nWaveLoopInterval, bool bLoopArmyCheck)
    {
        // One group, new army, callback once.
        return UtilsWA_ConditionalSpawnWaveLoop(nDelay, nPlayer, UnitData, 1, 0.0f, ConditionalAction, SpawnLocList, TargetLocList, nWaveLoopInterval, bLoopArmyCheck, -1);
    }

    /// <summary>
    /// Spawns a looping wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="nGroupCount">The number of groups to spawn.</param>
    /// <param name="nGroupInterval">The interval, seconds, between spawning groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="nWaveLoopInterval">The interval, seconds, between the spawned groups. 
    /// All spawned groups will be destroyed by the predefined interval.</param>
    /// <param name="bLoopArmyCheck">If set to 'true' and the spawned enemies are destroyed, new enemies will be double spawned, 
    /// so the battle will continue.</param>
    /// <returns></returns>
    public int UtilsWA_SpawnWaveLoop(float nDelay, int nPlayer, List<UnitDataSet> UnitData, int nGroupCount, float nGroupInterval,
                                        List<string> SpawnLocList, List<string> TargetLocList, float nWaveLoopInterval, bool bLoopArmyCheck)
    {
        // -1: every group gets a new army.
        return UtilsWA_SpawnWaveLoop(nDelay, nPlayer, UnitData, nGroupCount, nGroupInterval, SpawnLocList, TargetLocList, nWaveLoopInterval, bLoopArmyCheck, -1);
    }

    /// <summary>
    /// Spawns a looping wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="nGroupCount">The number of groups to spawn.</param>
    /// <param name="nGroupInterval">The interval, seconds, between spawning groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="nWaveLoopInterval">The interval, seconds, between the spawned groups. 
    /// All spawned groups will be destroyed by the predefined interval.</param>
    /// <param name="bLoopArmyCheck">If set to 'true' and the spawned enemies are destroyed, new enemies will be double spawned, 
    /// so the battle will continue.</param>
    /// <param name="PredefinedArmyID">The id of the predefined army to spawn.</param>
    /// <returns></returns>
    public int UtilsWA_SpawnWaveLoop(float nDelay, int nPlayer, List<UnitDataSet> UnitData, int nGroupCount, float nGroupInterval, 
                                        List<string> SpawnLocList, List<string> TargetLocList, float nWaveLoopInterval, bool bLoopArmyCheck, int PredefinedArmyID)
    {
        // Only the last group's ID is kept and returned; earlier IDs are dropped. With nGroupCount
        // 0 or below, the loop never runs, nothing spawns and 0 is returned.
        int groupNumber = 0;
        for (int i = 0; i < nGroupCount; i++)
        {
            // Group i starts nGroupInterval * i seconds after nDelay, e.g. nDelay 10, interval 5
            // and 3 groups give 10, 15 and 20 s.
            float delay = nDelay + nGroupInterval * i;

            // Each group draws its own spawn location, so groups of one call may share a location
            // or not. SpawnLocList must hold at least one entry: on an empty list the upper bound
            // is -1, and indexing throws.
            int sLocCount = SpawnLocList.Count;
            // The upper bound passed is the last valid index, count - 1.
            int sLocSelect = RandInt(0, sLocCount - 1);
            string spawnLoc = SpawnLocList[sLocSelect];

            // Waves always pass bPatrol false and no drop-off data. The predefined army, if any,
            // is shared by all groups.
            groupNumber = Core_SpawnGroup(delay, nPlayer, UnitData, spawnLoc, TargetLocList, nWaveLoopInterval, bLoopArmyCheck, false, null, null, null, PredefinedArmyID);
        }

        return groupNumber;
    }

    /// <summary>
    /// Spawns a looping wave of enemies after a specified delay.
    /// </summary>
    /// <param name="nDelay"> The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="nGroupCount">The number of groups to spawn.</param>
    /// <param name="nGroupInterval">The interval, seconds, between spawning groups.</param>
    /// <param name="ConditionalAction">An optional action to execute based on the number of spawned groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="nWaveLoopInterval">The interval, seconds, between the spawned groups. 
    /// All spawned groups will be destroyed by the predefined interval.</param>
    /// <param name="bLoopArmyCheck">If set to 'true' and the spawned enemies are destroyed, new enemies will be double spawned, 
    /// so the battle will continue.</param>
    /// <param name="PredefinedArmyID">The id of the predefined army to spawn.</param>
    /// <returns></returns>
    public int UtilsWA_ConditionalSpawnWaveLoop(float nDelay, int nPlayer, List<UnitDataSet> UnitData, int nGroupCount, float nGroupInterval,
                                                Action<int> ConditionalAction, List<string> SpawnLocList, List<string> TargetLocList, float nWaveLoopInterval, bool bLoopArmyCheck, int PredefinedArmyID)
    {
        // Only the last group's ID is returned. With nGroupCount 0 or below, nothing spawns, the
        // callback is never called and 0 is returned.
        int groupNumber = 0;
        for (int i = 0; i < nGroupCount; i++)
        {
            // Same schedule as the plain loop, e.g. nDelay 0 and interval 8 put four groups at 0,
            // 8, 16 and 24 s.
            float delay = nDelay + nGroupInterval * i;

            int sLocCount = SpawnLocList.Count;
            // Per-group random draw; SpawnLocList must not be empty.
            int sLocSelect = RandInt(0, sLocCount - 1);
            string spawnLoc = SpawnLocList[sLocSelect];

            groupNumber = Core_SpawnGroup(delay, nPlayer, UnitData, spawnLoc, TargetLocList, nWaveLoopInterval, bLoopArmyCheck, false, null, null, null, PredefinedArmyID);

            // The callback runs once per group, inside this loop, right after that group's
            // triggers are registered. It therefore runs before the group's delay has elapsed. It
            // receives that group's spawn trigger ID.
            if (ConditionalAction != null)
                ConditionalAction.Invoke(groupNumber);
        }

        return groupNumber;
    }

    /// <summary>
    /// Single spawns a transport with a predefined count of units that move past a predefined location.
    /// </summary>
    /// <param name="nDelay">The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="strTransportType">The type of the transport.</param>
    /// <param name="strUnitType">The type of unit to spawn.</param>
    /// <param name="nUnitsPerGroup">The number of units to spawn per group.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="AttackLocList">The list of unit unload locations to choose from.</param>
    /// <returns></returns>
    public int UtilsWA_SpawnTransport(float nDelay, int nPlayer, string strTransportType, string strUnitType, int nUnitsPerGroup, List<string> SpawnLocList, List<string> TargetLocList, List<string> AttackLocList)
    {
        // The cargo is wrapped as a one-entry list; the transport type itself is wrapped later by
        // the loop overload.
        List<UnitDataSet> transportData = new List<UnitDataSet>();
        transportData.Add(new UnitDataSet(strUnitType, nUnitsPerGroup));

        // Loop interval 0 and army check off, so the transport spawns once.
        return UtilsWA_SpawnTransportLoop(nDelay, nPlayer, strTransportType, transportData, SpawnLocList, TargetLocList, 0.0f, false, AttackLocList);
    }

    /// <summary>
    /// Single spawns a transport with a predefined count of units that move past a predefined location.
    /// </summary>
    /// <param name="nDelay">The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="strTransportType">The type of the transport.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="AttackLocList">The list of unit unload locations to choose from.</param>
    /// <returns></returns>
    public int UtilsWA_SpawnTransport(float nDelay, int nPlayer, string strTransportType, List<UnitDataSet> UnitData, List<string> SpawnLocList, List<string> TargetLocList, List<string> AttackLocList)
    {
        return UtilsWA_SpawnTransportLoop(nDelay, nPlayer, strTransportType, UnitData, SpawnLocList, TargetLocList, 0.0f, false, AttackLocList);
    }

    /// <summary>
    /// Spawns a looping transport with a predefined count of units that move past a predefined location.
    /// </summary>
    /// <param name="nDelay">The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="strTransportType">The type of the transport.</param>
    /// <param name="strUnitType">The type of unit to spawn.</param>
    /// <param name="nUnitsPerGroup">The number of units to spawn per group.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="nWaveLoopInterval">The interval, seconds, between the spawned groups. 
    /// All spawned groups will be destroyed by the predefined interval.</param>
    /// <param name="bLoopArmyCheck">If set to 'true' and the spawned enemies are destroyed, new enemies will be double spawned, 
    /// so the battle will continue.</param>
    /// <param name="AttackLocList">The list of unit unload locations to choose from.</param>
    /// <returns></returns>
    public int UtilsWA_SpawnTransportLoop(float nDelay, int nPlayer, string strTransportType, string strUnitType, int nUnitsPerGroup, List<string> SpawnLocList, List<string> TargetLocList, float nWaveLoopInterval, bool bLoopArmyCheck, List<string> AttackLocList)
    {
        List<UnitDataSet> transportData = new List<UnitDataSet>();
        // Cargo wrapped as a one-entry list, like the single-shot overload.
        transportData.Add(new UnitDataSet(strUnitType, nUnitsPerGroup));

        return UtilsWA_SpawnTransportLoop(nDelay, nPlayer, strTransportType, transportData, SpawnLocList, TargetLocList, nWaveLoopInterval, bLoopArmyCheck, AttackLocList);
    }

    /// <summary>
    /// Spawns a looping transport with a predefined count of units that move past a predefined location.
    /// </summary>
    /// <param name="nDelay">The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="strTransportType">The type of the transport.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="TargetLocList">The list of target locations to choose from.</param>
    /// <param name="nWaveLoopInterval">The interval, seconds, between the spawned groups. 
    /// All spawned groups will be destroyed by the predefined interval.</param>
    /// <param name="bLoopArmyCheck">If set to 'true' and the spawned enemies are destroyed, new enemies will be double spawned, 
    /// so the battle will continue.</param>
    /// <param name="AttackLocList">The list of unit unload locations to choose from.</param>
    /// <returns></returns>
    public int UtilsWA_SpawnTransportLoop(float nDelay, int nPlayer, string strTransportType, List<UnitDataSet> UnitData, 
                                            List<string> SpawnLocList, List<string> TargetLocList, float nWaveLoopInterval, bool bLoopArmyCheck, List<string> AttackLocList)
    {
        // The transport itself is what gets spawned, as a single unit of strTransportType. The
        // caller's UnitData does not spawn here; it goes to Core_SpawnGroup as the drop-off cargo.
        List<UnitDataSet> transportData = new List<UnitDataSet>();
        transportData.Add(new UnitDataSet(strTransportType, 1));

        // The spawn location is drawn at random; SpawnLocList must not be empty.
        int sLocCount = SpawnLocList.Count;
        int sLocSelect = RandInt(0, sLocCount - 1);
        string spawnLoc = SpawnLocList[sLocSelect];

        int tLocCount = TargetLocList.Count;
        // The drop location is always the last entry of TargetLocList, not a random one, while the
        // whole list is still passed on as the route. An empty TargetLocList makes the index -1,
        // and the List indexer throws.
        string targetLoc = TargetLocList[tLocCount - 1];

        int aLocCount = AttackLocList.Count;
        // The attack location is drawn at random, so AttackLocList must hold at least one entry,
        // or the indexer throws.
        int aLocSelect = RandInt(0, aLocCount - 1);
        string attackLoc = AttackLocList[aLocSelect];

        // Transports never use a predefined army; -1 always creates a new one. Only one transport
        // group is made per call, since there is no group count here.
        return Core_SpawnGroup(nDelay, nPlayer, transportData, spawnLoc, TargetLocList, nWaveLoopInterval, bLoopArmyCheck, false, UnitData, targetLoc, attackLoc, -1);
    }

    /// <summary>
    /// Spawns a wave of enemies after a specified delay, that move in cicle between two locations.
    /// </summary>
    /// <param name="nDelay">The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="strUnitType">The type of unit to spawn.</param>
    /// <param name="nUnitCount">The number of units to spawn.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="PatrolLocList">The list of target locations to choose from.</param>
    /// <returns></returns>
    public int UtilsWA_SpawnPatrol(float nDelay, int nPlayer, string strUnitType, int nUnitCount, List<string> SpawnLocList, List<string> PatrolLocList)
    {
        List<UnitDataSet> unitData = new List<UnitDataSet>();
        // Wrapped as one entry with no maintain count.
        unitData.Add(new UnitDataSet(strUnitType, nUnitCount));

        return UtilsWA_SpawnPatrol(nDelay, nPlayer, unitData, SpawnLocList, PatrolLocList);
    }

    /// <summary>
    /// Spawns a wave of enemies after a specified delay, that move in cicle between two locations.
    /// </summary>
    /// <param name="nDelay">The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="strUnitType">The type of unit to spawn.</param>
    /// <param name="nUnitCount">The number of units to spawn.</param>
    /// <param name="nUnitMaintainCount">The number of units to keep spawned while the trigger is active.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="PatrolLocList">The list of target locations to choose from.</param>
    /// <returns></returns>
    public int UtilsWA_SpawnPatrol(float nDelay, int nPlayer, string strUnitType, int nUnitCount, int nUnitMaintainCount, List<string> SpawnLocList, List<string> PatrolLocList)
    {
        List<UnitDataSet> unitData = new List<UnitDataSet>();
        // The maintain count is carried by the three-argument UnitDataSet.
        unitData.Add(new UnitDataSet(strUnitType, nUnitCount, nUnitMaintainCount));

        return UtilsWA_SpawnPatrol(nDelay, nPlayer, unitData, SpawnLocList, PatrolLocList);
    }

    /// <summary>
    /// Spawns a wave of enemies after a specified delay, that move in cicle between two locations.
    /// </summary>
    /// <param name="nDelay">The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="PatrolLocList">The list of target locations to choose from.</param>
    /// <returns></returns>
    public int UtilsWA_SpawnPatrol(float nDelay, int nPlayer, List<UnitDataSet> UnitData, List<string> SpawnLocList, List<string> PatrolLocList)
    {
        // One random draw; SpawnLocList must not be empty.
        int sLocCount = SpawnLocList.Count;
        int sLocSelect = RandInt(0, sLocCount - 1);
        string spawnLoc = SpawnLocList[sLocSelect];

        // Single patrol: loop interval 0 and army check off. Since bPatrol is true,
        // Core_SpawnGroup takes the DELAY branch.
        return Core_SpawnGroup(nDelay, nPlayer, UnitData, spawnLoc, PatrolLocList, 0.0f, false, true, null, null, null, -1);
    }

    /// <summary>
    /// Spawns a wave of enemies after a specified delay, that move in cicle between two locations.
    /// </summary>
    /// <param name="nDelay">The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="nGroupCount">The number of groups to spawn.</param>
    /// <param name="nGroupInterval">The interval, seconds, between spawning groups.</param>
    /// <param name="ConditionalAction">An optional action to execute based on the number of spawned groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="PatrolLocList">The list of target locations to choose from.</param>
    /// <returns></returns>
    public int UtilsWA_ConditionalSpawnPatrol(float nDelay, int nPlayer, List<UnitDataSet> UnitData, int nGroupCount, float nGroupInterval,
                                              Action<int> ConditionalAction, List<string> SpawnLocList, List<string> PatrolLocList)
    {
        // Loop interval 0: each group spawns once after its delay. The loop method still passes
        // bLoopArmyCheck true, but no LOOP trigger is added, because the interval is not positive.
        return UtilsWA_ConditionalSpawnPatrolLoop(nDelay, nPlayer, UnitData, nGroupCount, nGroupInterval, ConditionalAction, SpawnLocList, PatrolLocList, 0.0f);
    }

    /// <summary>
    /// Spawns a wave of enemies after a specified delay, that move in cicle between two locations.
    /// </summary>
    /// <param name="nDelay">The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="ConditionalAction">An optional action to execute based on the number of spawned groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="PatrolLocList">The list of target locations to choose from.</param>
    /// <returns></returns>
    public int UtilsWA_ConditionalSpawnPatrol(float nDelay, int nPlayer, List<UnitDataSet> UnitData, Action<int> ConditionalAction,
                                              List<string> SpawnLocList, List<string> PatrolLocList)
    {
        return UtilsWA_ConditionalSpawnPatrolLoop(nDelay, nPlayer, UnitData, 1, 0.0f, ConditionalAction, SpawnLocList, PatrolLocList, 0.0f);
    }

    /// <summary>
    /// Spawns an infinite wave of enemies after a specified delay, that move in cicle between two locations.
    /// </summary>
    /// <param name="nDelay">The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="strUnitType">The type of unit to spawn.</param>
    /// <param name="nUnitCount">The number of units to spawn.</param>
    /// <param name="nUnitMaintainCount">The number of units to keep spawned while the trigger is active.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="PatrolLocList">The list of target locations to choose from.</param>
    /// <param name="WaveLoopInterval">The interval, seconds, between the spawned groups.
    /// All spawned groups will be destroyed by the predefined interval.</param>
    /// <returns></returns>
    public int UtilsWA_SpawnPatrolLoop(float nDelay, int nPlayer, string strUnitType, int nUnitCount, int nUnitMaintainCount, List<string> SpawnLocList, List<string> PatrolLocList, float WaveLoopInterval)
    {
        List<UnitDataSet> unitData = new List<UnitDataSet>();
        // The maintain count is carried here. The loop overload forces bLoopArmyCheck true.
        unitData.Add(new UnitDataSet(strUnitType, nUnitCount, nUnitMaintainCount));

        return UtilsWA_SpawnPatrolLoop(nDelay, nPlayer, unitData, SpawnLocList, PatrolLocList, WaveLoopInterval);
    }
    /// <summary>
    /// Spawns a looping wave of enemies after a specified delay, that move in cicle between two locations.
    /// </summary>
    /// <param name="nDelay">The delay before the enemies spawn, seconds.</param>
    /// <param name="nPlayer">Inherits player id from save because new wave of enemies are comming.</param>
    /// <param name="UnitData">The definitions of units to spawn.</param>
    /// <param name="nGroupCount">The number of groups to spawn.</param>
    /// <param name="nGroupInterval">The interval, seconds, between spawning groups.</param>
    /// <param name="ConditionalAction">An optional action to execute based on the number of spawned groups.</param>
    /// <param name="SpawnLocList">The list of spawn locations to choose from.</param>
    /// <param name="PatrolLocList">The list of target locations to choose from.</param>
    /// <param name="WaveLoopInterval">The interval, seconds, between the spawned groups.
    /// All spawned groups will be destroyed by the predefined interval.</param>
    /// <returns></returns>
    public int UtilsWA_ConditionalSpawnPatrolLoop(float nDelay, int nPlayer, List<UnitDataSet> UnitData, int nGroupCount, float nGroupInterval, 
                                                    Action<int> ConditionalAction, List<string> SpawnLocList, List<string> PatrolLocList, float WaveLoopInterval)
    {
        // Returns only the last group's ID. It returns 0 when nGroupCount is 0 or below.
        int GroupNum = 0;
        for (int i = 0; i < nGroupCount; i++)
        {
            // Same staggering as the wave loops: nDelay plus nGroupInterval times the group
            // number.
            float delay = nDelay + nGroupInterval * i;

            int sLocCount = SpawnLocList.Count;
            int sLocSelect = RandInt(0, sLocCount - 1);
            string spawnLoc = SpawnLocList[sLocSelect];

            // Patrol loops always pass bLoopArmyCheck true, whatever the caller wants. Because
            // bPatrol is true, a WaveLoopInterval of 0 or less still gets the DELAY trigger but no
            // LOOP trigger.
            GroupNum = Core_SpawnGroup(delay, nPlayer, UnitData, spawnLoc, PatrolLocList, WaveLoopInterval, true, true, null, null, null, -1);

            if (ConditionalAction != null)
                ConditionalAction.Invoke(GroupNum);
        }

        return GroupNum;
    }

    /// <summary>
    /// Single-group patrol loop. Timing follows the multi-group overload below, with interval 0.
    /// </summary>
    public int UtilsWA_SpawnPatrolLoop(float nDelay, int nPlayer, List<UnitDataSet> UnitData, List<string> SpawnLocList, List<string> PatrolLocList, float WaveLoopInterval)
    {
        return UtilsWA_SpawnPatrolLoop(nDelay, nPlayer, UnitData, 1, 0.0f, SpawnLocList, PatrolLocList, WaveLoopInterval);
    }

    /// <summary>
    /// Spawns nGroupCount patrol groups. It is identical to UtilsWA_ConditionalSpawnPatrolLoop
    /// except that it has no callback.
    /// </summary>
    public int UtilsWA_SpawnPatrolLoop(float nDelay, int nPlayer, List<UnitDataSet> UnitData, int nGroupCount, float nGroupInterval,
                                        List<string> SpawnLocList, List<string> PatrolLocList, float WaveLoopInterval)
    {
        // Only the last group's ID survives; 0 when no group is spawned.
        int groupNum = 0;
        for (int i = 0; i < nGroupCount; i++)
        {
            // Group i starts at nDelay + nGroupInterval * i seconds.
            float delay = nDelay + nGroupInterval * i;

            int sLocCount = SpawnLocList.Count;
            int sLocSelect = RandInt(0, sLocCount - 1);
            string spawnLoc = SpawnLocList[sLocSelect];

            // Same as the conditional variant: army check always true, patrol always true. With a
            // positive WaveLoopInterval each group gets its own LOOP trigger.
            groupNum = Core_SpawnGroup(delay, nPlayer, UnitData, spawnLoc, PatrolLocList, WaveLoopInterval, true, true, null, null, null, -1);
        }
        return groupNum;
    }

    /// <summary>
    /// Registers one group: an army, a spawn trigger, optional timing triggers, a movement trigger
    /// and, for transports, a drop-off stage. Every trigger and army name of the group is tagged
    /// with the current m_CurrentGroupIndex, which only advances at the end, so they all share one
    /// index. The value returned is the spawn trigger ID, and the public helpers hand it back as
    /// the group number.
    /// </summary>
    private int Core_SpawnGroup(float nDelay, int nPlayer, List<UnitDataSet> UnitData, string strSpawnLoc, List<string> TargetLocList, float nWaveLoopInterval, bool bLoopArmyCheck, bool bPatrol, List<UnitDataSet> DropOffUnitData, string strDropLoc, string strAttackLoc, int PredefinedArmyID)
    {
        // Runs for every group before any UtilsAH_ trigger is added. It is not guarded here, so a
        // call that spawns five groups invokes it five times.
        UtilsAH_InitAttackManagement();

        // Only a negative PredefinedArmyID makes a new army, such as the -1 the wrappers pass.
        // Zero counts as a real army ID. When a multi-group call passes an ID, every group of that
        // call goes into the same army.
        int armyID = PredefinedArmyID;
        if (armyID < 0)
            armyID = CreateArmy(nPlayer, "Enemy_SpawnedUnits_" + m_CurrentGroupIndex);
        // Must come before the timing and movement triggers, because both take spawnTriggerID.
        int spawnTriggerID = UtilsAH_AddTrigger_DEPLOY2(armyID, nPlayer, UnitData, strSpawnLoc, m_CurrentGroupIndex);

        // Patrols with no positive loop interval always take the DELAY trigger path, even when
        // nDelay is 0. Waves with the same values fall through to the timer branch below instead.
        if (bPatrol && nWaveLoopInterval <= 0.0f)
        {
            UtilsAH_AddTrigger_DELAY(nDelay, spawnTriggerID, m_CurrentGroupIndex);
        }
        else if (nWaveLoopInterval > 0.0f)
        {
            UtilsAH_AddTrigger_DELAY(nDelay, spawnTriggerID, m_CurrentGroupIndex);
            UtilsAH_AddTrigger_LOOP(nWaveLoopInterval, spawnTriggerID, m_CurrentGroupIndex, armyID, nPlayer, bLoopArmyCheck);
        }
        else if (nDelay > 0.0f)
        {
            SwitchToTrigger(spawnTriggerID);
            TriggerCondition_Timer(nDelay);
        }

        // The drop-off stage needs all three: cargo units, a drop location and an attack location.
        // If any one is null, the group is a plain group. Only the transport helpers pass them;
        // every other caller passes null for all three.
        bool bCheckDropOff = false;
        if (DropOffUnitData != null && strDropLoc != null && strAttackLoc != null)
            bCheckDropOff = true;

        // Created after the spawn trigger, whose ID it takes. Created before the drop-off, which
        // takes this trigger's ID. It also receives bCheckDropOff.
        int movementTriggerID = UtilsAH_AddTrigger_MOVEMENT(armyID, nPlayer, TargetLocList, bPatrol, spawnTriggerID, m_CurrentGroupIndex, strSpawnLoc, bCheckDropOff);

        if (bCheckDropOff)
        {
            // Cargo gets its own army, separate from the transport's. Its name shares the group
            // index, e.g. "Enemy_DropOffUnits_3" alongside "Enemy_SpawnedUnits_3".
            int dropOffArmyID = CreateArmy(nPlayer, "Enemy_DropOffUnits_" + m_CurrentGroupIndex);
            UtilsAH_AddTrigger_DROPOFF(armyID, dropOffArmyID, nPlayer, DropOffUnitData, strDropLoc, strAttackLoc, movementTriggerID, m_CurrentGroupIndex);
        }

        // Advanced only after every use above. Moving it earlier would give one group's triggers
        // and armies different indices. It advances for every group, including groups that join a
        // predefined army.
        m_CurrentGroupIndex++;

        return spawnTriggerID;
    }

    /// <summary>
    /// Spawns a deployable unit-factory at a location with a CA camp logic.
    /// <para>This method calls Core_MakeCampInArea().</para>
    /// </summary>
    /// <param name="playerID">ID of the player (to be) owing the camp.</param>
    /// <param name="strFactoryUnit">Type of the factory unit.</param>
    /// <param name="strDeployUnit">Type of the unit produced by the factory unit.</param>
    /// <param name="nStartDelay">The delay (in secs) before first deployment occurrence.</param>
    /// <param name="nSpawnInterval">Interval (in secs) between two deployment occurrences.</param>
    /// <param name="strTargetLoc">Label of the location where deployed units will be ordered to move.</param>
    /// <param name="cSpawnerClass">The class of the spawner object.</param>
    /// <param name="spawnArea">The area in which the camp location is randomized.</param>
    /// <param name="nEdgeDist">Minimal distance (in units) to the AIP edges.</param>
    /// <param name="nClassDist">Modifier of the minimal distance (in units) to the other objects of the class.</param>
    /// <param name="strCampGrouping">Labels of AIP/commander buildings around which the camp will be built.
    /// Their count can be >= 1. If they are >1, the camp will be created around their bounding box,
    /// in the center of specified offsets.</param>
    /// <param name="offsetX">Offset along X axis from grouping-building/-bbox center to construct a camp nearby.</param>
    /// <param name="offsetZ">Offset along Z axis from grouping-building/-bbox center to construct a camp nearby.</param>
    /// <param name="bRotate">If true, rotates the camp by collocating its long side with the AIP's without overlapping.</param>
    /// <param name="strReqQuestVar">Quest variable which will control the camp creation.
    /// If null, the camp will not depend on any quest.</param>
    /// <param name="MaintainCount">It is unavailable for CA_Q but kept for lib consistency. Connection: number of the units left to maintain the factory.</param>
    /// <param name="nPredefinedArmyID">If not equal to -1, spawned units will be linked to the predefined AIP.</param>
    /// <returns>ID of the camp spawner object.</returns>
    public int UtilsCA_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
                                                Class cSpawnerClass, Area spawnArea, float nEdgeDist, float nClassDist, string strCampGrouping,
                                                float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount, int nPredefinedArmyID)
    {
        // The seventh argument false is the flag the ForceArmy variants set to true.
        return Core_MakeCampInArea(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false,  cSpawnerClass, spawnArea, nEdgeDist, nClassDist,
                    strCampGrouping, offsetX, offsetZ, bRotate, strReqQuestVar, MaintainCount, nPredefinedArmyID);
    }
    public int UtilsCA_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
                                                Class cSpawnerClass, Area spawnArea, float nEdgeDist, float nClassDist, string strCampGrouping,
                                                float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount)
    {
        // No predefined army: -1.
        return Core_MakeCampInArea(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass,
                    spawnArea, nEdgeDist, nClassDist,
                    strCampGrouping, offsetX, offsetZ, bRotate, strReqQuestVar, MaintainCount,
                    -1);
    }
    public int UtilsCA_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
                                                Class cSpawnerClass, Area spawnArea, float nEdgeDist, float nClassDist, string strCampGrouping,
                                                float offsetX, float offsetZ, bool bRotate)
    {
        // No quest variable and MaintainCount -1, so camp creation does not hinge on a quest.
        return Core_MakeCampInArea(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, spawnArea,  nEdgeDist, nClassDist,
                    strCampGrouping, offsetX, offsetZ, bRotate, null, -1, -1);
    }
    public int UtilsCA_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
                                                Class cSpawnerClass, Area spawnArea, float nEdgeDist, float nClassDist, string strReqQuestVar, int MaintainCount)
    {
        // No grouping buildings: null grouping, zero offsets and no rotation.
        return Core_MakeCampInArea(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, spawnArea, nEdgeDist, nClassDist,
                    null, 0.0f, 0.0f, false, strReqQuestVar, MaintainCount,
                    -1);
    }
    public int UtilsCA_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
                                                Class cSpawnerClass, Area spawnArea, float nEdgeDist, float nClassDist)
    {
        // All optional inputs take their defaults: no grouping, no quest, MaintainCount -1, new
        // army.
        return Core_MakeCampInArea(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, spawnArea, nEdgeDist, nClassDist,
                    null, 0.0f, 0.0f, false, null, -1,
                    -1);
    }

    /// <summary>
    /// Spawns a deployable unit-factory at a location with a CA camp logic.
    /// <para>This method calls Core_MakeCampAtLoc().</para>
    /// </summary>
    /// <param name="playerID">ID of the player (to be) owing the camp.</param>
    /// <param name="strFactoryUnit">Type of the factory unit.</param>
    /// <param name="strDeployUnit">Type of the unit produced by the factory unit.</param>
    /// <param name="nStartDelay">The delay (in secs) before first deployment occurrence.</param>
    /// <param name="nSpawnInterval">Interval (in secs) between two deployment occurrences.</param>
    /// <param name="strTargetLoc">Label of the location where deployed units will be ordered to move.</param>
    /// <param name="cSpawnerClass">The class of the spawner object.</param>
    /// <param name="locX">The world coordinate X where the camp will be created.</param>
    /// <param name="locZ">The world coordinate Z where the camp will be created.</param>
    /// <param name="strCampGrouping">Label(s) of the building(s) (delimited with ';') constructed near the given point = center of the same AIP.</param>
    /// <param name="offsetX">Offset along X axis from the given point to construct a camp nearby.</param>
    /// <param name="offsetZ">Offset along Z axis from the given point to construct a camp nearby.</param>
    /// <param name="bRotate">If true, rotates the camp by collocating its long side with the AIP's without overlapping.</param>
    /// <param name="strReqQuestVar">Quest variable which will control the camp creation.
    /// If null, the camp will not depend on any quest.</param>
    /// <param name="MaintainCount">Connection: number of the units left to maintain the factory.</param>
    /// <param name="factoryConstraints">A list of AIP constraints the factory will try to fulfill.</param>
    /// <param name="minFactoryDistance">Minimal inter-spawner distance, wu.</param>
    /// <param name="maxFactoryDistance">Maximal inter-spawner distance, wu.</param>
    /// <param name="nPredefinedArmyID">If not equal to -1, spawned units will be linked to the predefined AIP.</param>
    /// <returns>ID of the camp spawner object.</returns>
    public int UtilsCA_MakeCampAtLoc( int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
                                            Class cSpawnerClass, float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, 
                                            string strReqQuestVar, int MaintainCount, List<Constraint> factoryConstraints, float minFactoryDistance, float maxFactoryDistance, int nPredefinedArmyID)
    {
        // 19.0f goes in the position that UtilsCA_MakeCampAtLocForceArmy fills from nLoopDelay.
        // Every other overload passes 19.0f there.
        return Core_MakeCampAtLoc( playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, locX, locZ, strCampGrouping, offsetX, offsetZ, bRotate, strReqQuestVar, 
                                        MaintainCount, factoryConstraints, minFactoryDistance, maxFactoryDistance, 19.0f, nPredefinedArmyID);
    }


    public int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
                                            Class cSpawnerClass, float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate,
                                            string strReqQuestVar, int MaintainCount, List<Constraint> factoryConstraints, float minFactoryDistance, float maxFactoryDistance)
    {
        // Same as the full overload with no predefined army.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, locX, locZ, strCampGrouping, offsetX, offsetZ, bRotate, strReqQuestVar,
                                        MaintainCount, factoryConstraints, minFactoryDistance, maxFactoryDistance, 19.0f, -1);
    }

    public int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
                                        Class cSpawnerClass, float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate,
                                        string strReqQuestVar, int MaintainCount, List<Constraint> factoryConstraints)
    {
        // Constraints without distances: min and max factory distances are both passed as 0.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, locX, locZ, strCampGrouping, offsetX, offsetZ, bRotate, strReqQuestVar,
                                        MaintainCount, factoryConstraints, 0.0f, 0.0f, 19.0f, -1);
    }

    public int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
                                         Class cSpawnerClass, float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate,
                                         string strReqQuestVar, int MaintainCount)
    {
        // No constraints, and both factory distances 0.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, locX, locZ, strCampGrouping, offsetX, offsetZ, bRotate,
                                        strReqQuestVar, MaintainCount, null, 0.0f, 0.0f, 19.0f, -1);
    }

    public int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
                                         Class cSpawnerClass, float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate)
    {
        // No quest, MaintainCount -1, no constraints.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, locX, locZ, strCampGrouping, offsetX, offsetZ, bRotate,
                                        null, -1, null, 0.0f, 0.0f, 19.0f, -1);
    }

    public int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
                                         Class cSpawnerClass, float locX, float locZ, string strReqQuestVar, int MaintainCount)
    {
        // No grouping buildings: null grouping, zero offsets, no rotation.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, locX, locZ, null, 0.0f, 0.0f, false, strReqQuestVar,
                                        MaintainCount, null, 0.0f, 0.0f, 19.0f, -1);
    }

    public int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc,
                                         Class cSpawnerClass, float locX, float locZ)
    {
        // Everything optional left at its default.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, locX, locZ, null, 0.0f, 0.0f, false, null, -1, null, 0.0f, 0.0f, 19.0f, -1);
    }

    public int UtilsCA_MakeCampAtLocForceArmy(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
                                         float locX, float locZ, string strReqQuestVar, int MaintainCount)
    {
        // Same as the quest-variable point overload, except the seventh argument is true.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, true, cSpawnerClass, locX, locZ, null, 0.0f, 0.0f, false, strReqQuestVar,
                                        MaintainCount, null, 0.0f, 0.0f, 19.0f, -1);
    }

    public int UtilsCA_MakeCampAtLocForceArmy(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass,
                                         float locX, float locZ, string strReqQuestVar, int MaintainCount, float nLoopDelay)
    {
        // The only overload that replaces the 19.0f default with a caller value, nLoopDelay.
        return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, true,  cSpawnerClass, locX, locZ, null, 0.0f, 0.0f, false, strReqQuestVar,
                                        MaintainCount, null, 0.0f, 0.0f, nLoopDelay, -1);
    }

}
