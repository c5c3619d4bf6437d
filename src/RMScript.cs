/*
 * Quest targets and player areas are set up for a random map. PlaceExternalObjects walks every
 * external object entry, resolves its area by name and builds either an ObjectDef or a Grouping.
 * It applies the class, constraints and center-or-spread placement to each, then returns both
 * collections keyed by name. CreatePlayerAreas builds one named area per qualifying player and
 * passes each area name to SetQuestTargetPlaceAtCenter. PlaceExternalObjects uses that same name
 * as the key into mQuestTargetPlaceAtCenter. GenerateNuggetAtLoc draws unique nugget names from
 * the shared m_NextNuggetIndex counter.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    private bool isMapSkirmish;
    private bool isTerrainPickerInitalized;
    private TerrainData selectedData;
    private string region;
    private string questMapSize;
    /// <summary>
    /// Counter behind the nugget names; GenerateNuggetAtLoc post-increments it so every call gets a
    /// fresh name.
    /// </summary>
    private int m_NextNuggetIndex;
    private bool areNuggetsLegendary;
    private bool m_TODStarted;
    private static Dictionary<string, int> dTechList;
    private int m_TechStatusInactive;
    private static string[] m_CivPrefixArray;
    private static string[] m_CivNameArray;
    private static Dictionary<string, int> m_COMMON_UNITS;
    private static Dictionary<string, int>[] m_CUSTOM_UNITS;
    private static List<FactoryTechInfo>[] m_MILITARY_FACTORIES;
    private static List<UnitTechInfo>[] m_MILITARY_UNITS;
    private static string[,] m_SKIRMISH_GUARD_UNITS;
    private static string[] m_SKIRMISH_HIGH_RESOURCES_UNIT;
    private static string[] m_CONVERTING_PRIEST_UNITS;
    private static string[] m_CUSTOM_SURVIVAL_UNIT;
    private static string[] m_CUSTOM_SIEGE_BUILDING;
    private static string[] m_CUSTOM_SIEGE_UNIT;
    private static List<Dictionary<string, int>> m_NODE_CAPTURE_UNITS;
    private static string[] m_WALL_UNITS;
    private static List<MiscTechInfo>[] m_MISC_TECH;
    private static Dictionary<string, List<int>> dAdvisorList;
    private static List<MilestoneTechInfo>[] m_MILESTONE_TECH;
    private bool _gtInitComplete;
    private bool _gtPreInitComplete;
    private bool m_MaxTroopCountSet;
    private bool m_AttackManagementSet;

    private ExternalObjectSet PlaceExternalObjects(Class questTargetClass, float clusterDistance)
    {
        // Both dictionaries are created up front, so a caller gets empty collections rather than
        // null ones when no entry qualifies.
        ExternalObjectSet questTargetData = default(ExternalObjectSet);
        questTargetData.ObjectList = new Dictionary<string, ObjectDef>();
        questTargetData.GroupingList = new Dictionary<string, Grouping>();
        // An entry is skipped unless FindArea returns its area, its team is zero or more, and its
        // data string is non-empty.
        for (int i = 0; i < cNumberExternalObjects; ++i)
        {
            string areaName = ExternObjGetArea(i);
            Area area = FindArea(areaName);
            if (area != null)
            {
                int areaTeam = ExternObjGetTeam(i);
                if (areaTeam >= 0)
                {
                    string data = ExternObjGetData(i);
                    if (data != "")
                    {
                        List<Constraint> constraintList = null;
                        // When the area has no registered constraints, TryGetValue leaves
                        // constraintList null and the constraint loops below are skipped.
                        mQuestTargetConstraints.TryGetValue(areaName, out constraintList);
                        // A per-entry force flag wins; only when it is false is the per-area
                        // default looked up, and a missing key leaves atCenter false.
                        bool atCenter = ExternObjGetForceToCenter(i);
                        if (atCenter == false)
                        {
                            mQuestTargetPlaceAtCenter.TryGetValue(areaName, out atCenter);
                        }
                        string type = ExternObjGetType(i);
                        string name = ExternObjGetName(i);
                        if (type == "proto")
                        {
                            ObjectDef questTargetPrototypeObject = new ObjectDef(name);
                            // The object is recorded even when count is zero, so the caller can
                            // find it by name. A duplicate name makes Dictionary.Add throw.
                            questTargetData.ObjectList.Add(name, questTargetPrototypeObject);
                            int count = ExternObjGetCount(i);
                            if (count > 0)
                            {
                                if (ExternObjGetUseQuestTargetIndicator(i) == true)
                                {
                                    questTargetPrototypeObject.SetQuestTargetIndicator("Effects\\GamePlay\\Highlight\\Highlight.xml");
                                }
                                // The entry's data is added as a single item spaced by
                                // clusterDistance. Class, constraints and placement are applied
                                // only when AddItem returns true.
                                if (questTargetPrototypeObject.AddItem(data, 1, clusterDistance) == true)
                                {
                                    if (questTargetClass != null)
                                    {
                                        questTargetPrototypeObject.AddToClass(questTargetClass);
                                    }
                                    if (constraintList != null)
                                    {
                                        foreach (Constraint constraint in constraintList)
                                        {
                                            questTargetPrototypeObject.AddConstraint(constraint);
                                        }
                                    }
                                    // Center placement puts all count copies at the area's
                                    // location; otherwise they are placed within the area.
                                    if (atCenter == true)
                                    {
                                        questTargetPrototypeObject.PlaceAtAreaLoc(areaTeam, area, count);
                                    }
                                    else
                                    {
                                        questTargetPrototypeObject.PlaceInArea(areaTeam, area, count);
                                    }
                                }
                            }
                        }
                        else if (type == "group")
                        {
                            Grouping questTargetGrouping = new Grouping(name, data);
                            questTargetGrouping.SetGroupingPlaceOffMapOK(true);
                            // As with prototypes, the grouping is recorded by name before the
                            // count check, and a duplicate name throws.
                            questTargetData.GroupingList.Add(name, questTargetGrouping);
                            int count = ExternObjGetCount(i);
                            if (count > 0)
                            {
                                if (questTargetClass != null)
                                {
                                    questTargetGrouping.AddToClass(questTargetClass);
                                }
                                // Rotation type and unit-orientation rotation come from the entry
                                // itself and are set before placement.
                                GroupingRotationType rotationType = ExternObjGetGroupingRotationType(i);
                                questTargetGrouping.SetRotationType(rotationType);
                                bool rotateTo = ExternObjGetGroupingRotateUnitOrientations(i);
                                questTargetGrouping.SetRotateUnitOrientations(rotateTo);
                                if (constraintList != null)
                                {
                                    foreach (Constraint constraint in constraintList)
                                    {
                                        questTargetGrouping.AddConstraint(constraint);
                                    }
                                }
                                if (atCenter == true)
                                {
                                    questTargetGrouping.PlaceAtAreaLoc(areaTeam, area, count);
                                }
                                else
                                {
                                    questTargetGrouping.PlaceInArea(areaTeam, area, count);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Callers index ObjectList and GroupingList by the external object names.
        return questTargetData;
    }
    /// <summary>
    /// Places one nugget for player 0 exactly at the given map fractions.
    /// </summary>
    private void GenerateNuggetAtLoc(Class nuggetClass, float x, float z)
    {
        // Post-increment yields the current index, so with m_NextNuggetIndex at 3 this nugget is
        // "Nugget3" and the next one is "Nugget4".
        ObjectDef nugget = new ObjectDef("Nugget" + (m_NextNuggetIndex++));
        nugget.AddItem(_gtNuggetProtoUnit, 1, 0f);
        nugget.AddToClass(nuggetClass);
        // Min and max distance 0 pin the nugget to the point.
        nugget.SetMinDistance(0f);
        nugget.SetMaxDistance(0f);
        // Placed for player 0 with a count of one.
        nugget.PlaceAtLoc(0, x, z, 1);
    }
    /// <summary>
    /// Player 0 is skipped because the loop starts at 1. Spectators are always excluded, and when
    /// ignoreAI is true only human players get an area.
    /// </summary>
    private void CreatePlayerAreas(Class playerAreaClass, int tiles, bool debug, bool ignoreAI)
    {
        // NameSuffix advances only when an area is built, so names stay contiguous. If only
        // players 1 and 3 qualify, they get "Player1" and "Player2".
        int NameSuffix = 1;
        // One fraction is used for both dimensions, so each player area is square in map
        // fractions.
        float dimensions = AreaTilesToFraction(tiles);
        for (int i = 1; i < cNumberPlayers; ++i)
        {
            if (ignoreAI == false || IsPlayerHuman(i) == true)
            {
                if (IsPlayerSpectator(i) == false)
                {
                    Area playerArea = new Area("Player" + (NameSuffix++));
                    playerArea.SetAsPlayersArea(i);
                    playerArea.SetSize(dimensions, dimensions);

                    playerArea.AddToClass(playerAreaClass);
                    playerArea.SetCoherence(1.0f);
                    if (debug)
                    {
                        playerArea.SetTerrainType("greek\\citytile01_df");
                    }
                    // Exactly one blob, centered on the player's location via SetToPlayerLoc.
                    playerArea.SetMinBlobs(1);
                    playerArea.SetMaxBlobs(1);
                    playerArea.SetToPlayerLoc(i);
                    // Build failures for this area are not warned about.
                    playerArea.SetWarnFailure(false);

                    playerArea.SetQuest(true);
                    playerArea.Build();

                    // NameSuffix was already incremented, so subtracting one recovers the name of
                    // the area just built.
                    SetQuestTargetPlaceAtCenter("Player" + (NameSuffix - 1), true);
                }
            }
        }
    }
    /// <summary>
    /// Defaults ignoreAI to true, so only human players get areas.
    /// </summary>
    private void CreatePlayerAreas(Class playerAreaClass, int tiles, bool debug)
    {
        CreatePlayerAreas(playerAreaClass, tiles, debug, true);
    }
    /// <summary>
    /// Defaults debug to false, so no debug terrain is painted and only human players get areas.
    /// </summary>
    private void CreatePlayerAreas(Class playerAreaClass, int tiles)
    {
        CreatePlayerAreas(playerAreaClass, tiles, false);
    }
}
