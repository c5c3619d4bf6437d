/*
 * Declares data types nested in the RMScript partial class for the random map script.
 * HuntingArea's constructor creates an area, two edge-distance constraints and a herd ObjectDef
 * that share one numeric suffix in their names. The Add...Decoration methods queue more
 * ObjectDefs, and Place builds the area before putting the herd and the queued decorations into
 * it. DeerHuntingArea and GenericHuntingArea set the herd size and replace the terrain and trees
 * according to a region name. The remaining structs hold unit, factory, tech, terrain and spawn
 * data, and the enums take implicit integer values that follow their declaration order.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    #region External Objects

    // This struct isn't used in the final script at all, but allows us to build and reference ObjectDefs and Groupings in external files
    private struct ExternalObjectSet
    {
        /// <summary>
        /// Holds the same dictionary instances the constructor receives, since Dictionary is a
        /// reference type, so later changes through either reference are visible through both.
        /// </summary>
        public Dictionary<string, ObjectDef> ObjectList;
        public Dictionary<string, Grouping> GroupingList;

        /// <summary>
        /// Parameters are assigned in order: the first becomes ObjectList and the second becomes
        /// GroupingList.
        /// </summary>
        public ExternalObjectSet(Dictionary<string, ObjectDef> ObjectDefIDList, Dictionary<string, Grouping> GroupingIDList)
        {
            ObjectList = ObjectDefIDList;
            GroupingList = GroupingIDList;
        }
    }
    #endregion
    #region Collectives and Data Containers

    // A list of animal prototypes used by a given region and suggested number of animals for different situations
    public struct AnimalCollective
    {
        /// <summary>
        /// The four lists group region animals by how they are used; GetRandomAnimalData does not
        /// read them itself, so the caller passes one of them in.
        /// </summary>
        public List<AnimalData> Predators;
        public List<AnimalData> Dangerous;
        public List<AnimalData> Herdables;
        public List<AnimalData> Huntables;

        /// <summary>
        /// Draws random entries from dataList until one is allowed in regionName and returns that
        /// entry's copy. For the loop to end, the list must hold at least one entry whose
        /// ExcludeList is null or does not contain regionName.
        /// </summary>
        public AnimalData GetRandomAnimalData(List<AnimalData> dataList, string regionName)
        {
            bool Success = false;

            // Placeholder only; the do-while assigns _result on its first pass before anything
            // reads it.
            AnimalData _result = new AnimalData();

            do
            {
                // The upper bound is Count - 1, so the index range matches the list's zero-based
                // indices; for a three-entry list the call is RandInt(0, 2).
                int randIndex = RandInt(0, dataList.Count - 1);
                _result = dataList[randIndex];

                // A null ExcludeList means the animal is allowed everywhere. The null test comes
                // first so Contains is never called on a null list. Example: an entry excluding
                // "Celtic Alps" is rejected for that region and drawn again, but it is accepted
                // for "Greek Inland".
                if (_result.ExcludeList == null || !_result.ExcludeList.Contains(regionName))
                    Success = true;
            }
            while (!Success);

            return _result;
        }

        /// <summary>
        /// One candidate animal: the protounit to spawn, a suggested spawn count and the region
        /// names where it must not be chosen.
        /// </summary>
        public struct AnimalData
        {
            public string Protounit;
            public int SuggestedNumber;
            public List<string> ExcludeList;
        }
    }

    // HuntingArea simplifies adding a large number of animal herds to the map quickly and easily
    public class HuntingArea
    {
        /// <summary>
        /// Public so subclasses can change its terrain after the base constructor has configured
        /// it.
        /// </summary>
        public Area MainArea;
        public ObjectDef Animals;
        /// <summary>
        /// Herd size placed by Place; it stays 0 unless a subclass or caller sets it.
        /// </summary>
        public int NumAnimals;

        /// <summary>
        /// Shared by the herd and every inside decoration, so all of them are placed under the same
        /// distance-from-edge rule with a value of 2.
        /// </summary>
        Constraint AreaEdgeConstraint;
        /// <summary>
        /// Used only by edge decorations, which are limited by a maximum distance of 2 from the
        /// area's edge.
        /// </summary>
        Constraint AreaNearEdgeConstraint;

        /// <summary>
        /// Static, so it is shared by every HuntingArea and its subclasses. It supplies the suffix
        /// that keeps engine object names distinct between areas.
        /// </summary>
        static int Counter = 0;

        /// <summary>
        /// Filled by AddInsideDecoration and AddEdgeDecoration and read only by Place, in insertion
        /// order.
        /// </summary>
        List<ObjectInfo> Decorations = new List<ObjectInfo>();

        /// <summary>
        /// Pairs a decoration ObjectDef with how many copies Place should put in the area.
        /// </summary>
        private class ObjectInfo
        {
            public ObjectDef Def;
            public int Count;
        }

        /// <summary>
        /// Builds every engine object with the current Counter value as a name suffix and then
        /// increments Counter. Example: the first area creates "hunting area0", "deer edge0", "deer
        /// near edge0" and "hunting animal0", leaving Counter at 1.
        /// </summary>
        public HuntingArea(string terrainTexture, string animalType)
        {
            MainArea = new Area("hunting area" + Counter);
            // Sizes are given in tiles and converted to map fractions, here 60 and 80 tiles.
            MainArea.SetSize(AreaTilesToFraction(60), AreaTilesToFraction(80));
            MainArea.SetTerrainType(terrainTexture);
            MainArea.SetCoherence(0.6f);
            MainArea.SetSmoothDistance(3);
            MainArea.SetConstraintBufferParameters(3f, 0.3f, 0.7f);
            // Turns off failure warnings for this area, so a failed build is reported only through
            // Place's return value.
            MainArea.SetWarnFailure(false);

            AreaEdgeConstraint = new EdgeDistanceConstraint("deer edge" + Counter, MainArea, 2f);
            AreaNearEdgeConstraint = new EdgeMaxDistanceConstraint("deer near edge" + Counter, MainArea, 2f);

            Animals = new ObjectDef("hunting animal" + Counter);
            // Each herd item is one animal of animalType, and SetCreateHerd groups the placed
            // animals as a herd.
            Animals.AddItem(animalType, 1, 1f);
            Animals.SetMinDistance(0f);
            Animals.SetMaxDistance(0f);
            Animals.SetCreateHerd(true);
            Animals.AddConstraint(AreaEdgeConstraint);

            // The increment comes after all the names are built, so every object made in this
            // constructor carries the same number.
            Counter++;
        }

        /// <summary>
        /// Queues a decoration placed under the same edge constraint as the herd. The name uses the
        /// current Counter, which is one past this area's own number after construction, plus the
        /// count of decorations queued so far. Example: the first decoration on area 0 is named
        /// "hunting area inside def 1-0".
        /// </summary>
        public void AddInsideDecoration(string decorationType, int count)
        {
            ObjectInfo newObject = new ObjectInfo();
            newObject.Def = new ObjectDef("hunting area inside def " + Counter + "-" + Decorations.Count);
            newObject.Count = count;
            newObject.Def.AddItem(decorationType, 1, 1f);
            newObject.Def.SetMinDistance(0f);
            newObject.Def.SetMaxDistance(0f);
            // Shares AreaEdgeConstraint with the herd, so decorations land in the same part of the
            // area as the animals.
            newObject.Def.AddConstraint(AreaEdgeConstraint);

            Decorations.Add(newObject);
        }

        /// <summary>
        /// Same as AddInsideDecoration but bound by the near-edge constraint, so these objects stay
        /// within the edge band; the subclasses use it for trees.
        /// </summary>
        public void AddEdgeDecoration(string decorationType, int count)
        {
            ObjectInfo newObject = new ObjectInfo();
            // Inside and edge decorations share one Decorations list, so the index after the dash
            // counts both kinds together.
            newObject.Def = new ObjectDef("hunting area edge def " + Counter + "-" + Decorations.Count);
            newObject.Count = count;
            newObject.Def.AddItem(decorationType, 1, 1f);
            newObject.Def.SetMinDistance(0f);
            newObject.Def.SetMaxDistance(0f);
            newObject.Def.AddConstraint(AreaNearEdgeConstraint);

            Decorations.Add(newObject);
        }

        /// <summary>
        /// The area must be built before anything is placed in it, so this runs the build first.
        /// Herd and decoration placement still run when the build returns false, and that result is
        /// what the method returns.
        /// </summary>
        public bool Place()
        {
            bool _result = MainArea.Build();
            // Places NumAnimals herd items; when NumAnimals is still 0 the request is for zero
            // animals.
            Animals.PlaceInArea(0, MainArea, NumAnimals);

            // Decorations are placed after the herd, in the order they were queued.
            foreach (var decoration in Decorations)
                decoration.Def.PlaceInArea(0, MainArea, decoration.Count);

            return _result;
        }
    }

    // The deer hunting area class is the primary way to add deer to the map easily
    public class DeerHuntingArea : HuntingArea
    {
        /// <summary>
        /// The base constructor sets a default floor texture and a deer herd. This body sets the
        /// herd size and then checks regionName against each listed region in turn; the first match
        /// replaces the terrain and adds its decorations.
        /// </summary>
        public DeerHuntingArea(string regionName, int count) : base("Greek\\forestfloor11_df", "deer")
        {
            NumAnimals = count;

            if (NoCaseCompare(regionName, "Greek Inland"))
            {
                MainArea.SetTerrainType("Greek\\forestfloor21_df");
                // Every branch adds one edge decoration of RandInt(1, 2) trees. Only the Greek
                // Inland branch and the fallback also add an inside decoration.
                AddEdgeDecoration("TreeGreekOak", RandInt(1, 2));

                // Coin flip between bushes and rocks; either way RandInt(1, 3) copies are queued
                // as an inside decoration.
                if (RandInt(0, 1) == 0)
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                else
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
            }
            else if (NoCaseCompare(regionName, "Celtic Alps"))
            {
                MainArea.SetTerrainType("Celt\\forestfloor41_df");
                AddEdgeDecoration("TreeCeltAlpPine", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Celtic Valley"))
            {
                MainArea.SetTerrainType("Celt\\forestfloor44_df");
                AddEdgeDecoration("TreeCeltMaple", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Celtic Shore"))
            {
                MainArea.SetTerrainType("Celt\\forestfloor47_df");
                AddEdgeDecoration("TreeCeltBeech", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Egyptian Sand"))
            {
                // The Egyptian Sand, Marsh and Rock branches all use the same floor texture and
                // differ only in tree type.
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Egyptian Marsh"))
            {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Egyptian Rock"))
            {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Persian Rock"))
            {
                MainArea.SetTerrainType("Persian\\PersianRock_ForestFloor_df");
                // Persian Rock uses its own floor texture but the same tree type as Egyptian Rock.
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Minoan Crete"))
            {
                MainArea.SetTerrainType("Minoan\\forestfloor51_df");
                AddEdgeDecoration("TreeMinoanOlive", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Persian Valley"))
            {
                MainArea.SetTerrainType("Persian\\PersianValley_ForestFloor_df");
                AddEdgeDecoration("TreePersianSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Celtic Autumn"))
            {
                MainArea.SetTerrainType("Celeste\\AutumnForestFloor44_df");
                AddEdgeDecoration("TreeAutumnMaple", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Northern Tundra"))
            {
                MainArea.SetTerrainType("Celt\\TundraForestFloor51_df");
                AddEdgeDecoration("TreeTundraWillow", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Roman Inland"))
            {
                MainArea.SetTerrainType("Roman\\RomanForestFloor21_df");
                AddEdgeDecoration("TreeRomanPine", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Roman Country"))
            {
                MainArea.SetTerrainType("Roman\\RomanCountryForestFloor01_df");
                AddEdgeDecoration("TreeRomanSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Indian Marsh"))
            {
                MainArea.SetTerrainType("Indian\\ForestFloor01_df");
                AddEdgeDecoration("TreeIndianPalm", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Indian Rocky"))
            {
                MainArea.SetTerrainType("Indian\\ForestFloor02_df");
                AddEdgeDecoration("TreeIndianTeak", RandInt(1, 2));
            }
            else
            {
                MainArea.SetTerrainType("Greek\\forestfloor11_df");
                AddEdgeDecoration("TreeGreekPine", RandInt(1, 2));

                if (RandInt(0, 1) == 0)
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                else
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
            }
        }
    }

    // The generic hunting area class is the primary way to add huntables to the map easily
    public class GenericHuntingArea : HuntingArea
    {
        /// <summary>
        /// Same region table as DeerHuntingArea, except that the herd uses huntableName instead of
        /// deer.
        /// </summary>
        public GenericHuntingArea(string regionName, string huntableName, int count) : base("Greek\\forestfloor11_df", huntableName)
        {
            NumAnimals = count;

            // This chain has no Indian Marsh or Indian Rocky branch, so those names fall through
            // to the Greek fallback here, while DeerHuntingArea gives them their own textures and
            // trees.
            if (NoCaseCompare(regionName, "Greek Inland"))
            {
                MainArea.SetTerrainType("Greek\\forestfloor21_df");
                AddEdgeDecoration("TreeGreekOak", RandInt(1, 2));

                if (RandInt(0, 1) == 0)
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                else
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
            }
            else if (NoCaseCompare(regionName, "Celtic Alps"))
            {
                MainArea.SetTerrainType("Celt\\forestfloor41_df");
                AddEdgeDecoration("TreeCeltAlpPine", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Celtic Valley"))
            {
                MainArea.SetTerrainType("Celt\\forestfloor44_df");
                AddEdgeDecoration("TreeCeltMaple", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Celtic Shore"))
            {
                MainArea.SetTerrainType("Celt\\forestfloor47_df");
                AddEdgeDecoration("TreeCeltBeech", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Egyptian Sand"))
            {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Egyptian Marsh"))
            {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianPalm", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Egyptian Rock"))
            {
                MainArea.SetTerrainType("Egyptian\\forestfloor01_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Persian Rock"))
            {
                MainArea.SetTerrainType("Persian\\PersianRock_ForestFloor_df");
                AddEdgeDecoration("TreeEgyptianSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Minoan Crete"))
            {
                MainArea.SetTerrainType("Minoan\\forestfloor51_df");
                AddEdgeDecoration("TreeMinoanOlive", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Persian Valley"))
            {
                MainArea.SetTerrainType("Persian\\PersianValley_ForestFloor_df");
                AddEdgeDecoration("TreePersianSycamore", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Celtic Autumn"))
            {
                MainArea.SetTerrainType("Celeste\\AutumnForestFloor44_df");
                AddEdgeDecoration("TreeAutumnMaple", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Northern Tundra"))
            {
                MainArea.SetTerrainType("Celt\\TundraForestFloor51_df");
                AddEdgeDecoration("TreeTundraWillow", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Roman Inland"))
            {
                MainArea.SetTerrainType("Roman\\RomanForestFloor21_df");
                AddEdgeDecoration("TreeRomanPine", RandInt(1, 2));
            }
            else if (NoCaseCompare(regionName, "Roman Country"))
            {
                MainArea.SetTerrainType("Roman\\RomanCountryForestFloor01_df");
                AddEdgeDecoration("TreeRomanSycamore", RandInt(1, 2));
            }
            else
            {
                MainArea.SetTerrainType("Greek\\forestfloor11_df");
                AddEdgeDecoration("TreeGreekPine", RandInt(1, 2));

                if (RandInt(0, 1) == 0)
                    AddInsideDecoration("Env_GreekBush", RandInt(1, 3));
                else
                    AddInsideDecoration("Env_GreekRocks", RandInt(1, 3));
            }
        }
    }
    #endregion
    #region Tech Levels

    // a collection of all the upgrade techs included in the tech priority database
    public struct TechLevelSet
    {
        /// <summary>
        /// Stored alongside the eleven upgrade-tech levels. Each of those levels has a counterpart
        /// in MiscTechType with the same three-letter code.
        /// </summary>
        public int PlayerAge;
        public int TOW_TechLevel;
        public int WAL_TechLevel;
        public int ECO_TechLevel;
        public int ARM_TechLevel;
        public int HAL_TechLevel;
        public int INF_TechLevel;
        public int ARC_TechLevel;
        public int CAV_TechLevel;
        public int NAV_TechLevel;
        public int SIE_TechLevel;
        public int SPC_TechLevel;

        /// <summary>
        /// Sets the age and all eleven tech levels to the same starting value, for example new
        /// TechLevelSet(0) zeroes them all.
        /// </summary>
        public TechLevelSet(int defaultLevel)
        {
            PlayerAge = defaultLevel;
            TOW_TechLevel = defaultLevel;
            WAL_TechLevel = defaultLevel;
            ECO_TechLevel = defaultLevel;
            ARM_TechLevel = defaultLevel;
            HAL_TechLevel = defaultLevel;
            INF_TechLevel = defaultLevel;
            ARC_TechLevel = defaultLevel;
            CAV_TechLevel = defaultLevel;
            NAV_TechLevel = defaultLevel;
            SIE_TechLevel = defaultLevel;
            SPC_TechLevel = defaultLevel;
        }
    }

    // each unit has a entry in the Tech Priority Database
    public struct UnitTechInfo
    {
        public string UnitType;         // protounit name
        public int ChampionTech;        // the tech that upgrades this unit
        public int MinAge;              // the number of game ages that must pass before this unit is available

        public FactorySubType SubType;      // the factory type that produces this unit
        public bool IsAdvisor;              // has an advisor been built yet
        public UnitClassType UnitClass;     // primary unit class for the purpose of bonus determination
        public UnitRoleType UnitRole;       // primary unit role for the purpose of bonus determination
        public UnitAttackInfo Attack;       // basic attack capabilities for the purpose of bonus determination

        /// <summary>
        /// Copies each argument into the field of the same role, in parameter order.
        /// </summary>
        public UnitTechInfo(string strUnitType, int nChampionTech, int nMinAge, FactorySubType nSubType, bool bIsAdvisor, UnitClassType nClass, UnitRoleType nRole, UnitAttackInfo nUnitAttackInfo)
        {
            UnitType = strUnitType;
            ChampionTech = nChampionTech;
            MinAge = nMinAge;
            SubType = nSubType;
            IsAdvisor = bIsAdvisor;
            UnitClass = nClass;
            UnitRole = nRole;
            Attack = nUnitAttackInfo;
        }
    }

    // a list of factory types found in the tech priority database
    public enum FactorySubType : int
    {
        /// <summary>
        /// Values start at 0 and rise by one per member, giving 0 for INF01 through 13 for PALI.
        /// Inserting or reordering members changes any stored integer.
        /// </summary>
        INF01 = 0,
        INF02,
        ARC01,
        ARC02,
        CAV01,
        CAV02,
        NAV01,
        SIE01,
        SPC01,
        SPC02,
        SPC03,
        OFC01,
        FORT,
        PALI
    }

    // each factory has an entry in the tech priority database
    public struct FactoryTechInfo
    {
        public string FactoryType;          // protounit name
        public int MinAge;                  // the number of game ages that must pass before this factory is available

        public FactorySubType SubType;      // the factory's factory type
        /// <summary>
        /// Uses the same enum as SubType, so a factory's own kind and the kind of unit line it
        /// unlocks are compared on one scale.
        /// </summary>
        public FactorySubType UnitProductionType;        // the type of units produced in this factory, if any (e.g. an army camp unlocks production of infantry)

        /// <summary>
        /// Plain field copy; nothing checks that the age or subtypes are consistent with one
        /// another.
        /// </summary>
        public FactoryTechInfo(string strFactoryType, int nMinAge, FactorySubType nSubType, FactorySubType nUnitProductionType)
        {
            FactoryType = strFactoryType;
            MinAge = nMinAge;
            SubType = nSubType;
            UnitProductionType = nUnitProductionType;
        }
    }

    // a list of upgrade tech types found in the tech priority database
    public enum MiscTechType : int
    {
        /// <summary>
        /// Numbered 0 for TechTOW through 10 for TechSPC, in the same order as the level fields in
        /// TechLevelSet.
        /// </summary>
        TechTOW = 0,
        TechWAL,
        TechECO,
        TechARM,
        TechHAL,
        TechINF,
        TechARC,
        TechCAV,
        TechNAV,
        TechSIE,
        TechSPC
    }

    // each upgrade tech has an entry in the tech priority database
    public struct MiscTechInfo
    {
        public string BuildingType;         // protounit name
        public int TechID;                  // the tech being researched
        public int MinAge;                  // the number of game ages that must pass before this tech is available

        public MiscTechType TechType;       // the type of upgrade being researched with this tech
        public bool IsAutoGranted;          // does the player automatically receive the tech, or does it need to be purchased at a building

        /// <summary>
        /// Copies each argument into its field with no validation.
        /// </summary>
        public MiscTechInfo(string strBuildingType, int nTechID, int nMinAge, MiscTechType nTechType, bool bIsAutoGranted)
        {
            BuildingType = strBuildingType;
            TechID = nTechID;
            MinAge = nMinAge;
            TechType = nTechType;
            IsAutoGranted = bIsAutoGranted;
        }
    }
    #endregion
    #region Utility

    // Stores the tech level value of the latest Milestone tech for comparison against other tech levels
    public struct MilestoneTechInfo
    {
        public string MilestoneTech;            // name of the tech being used as the latest Milestone tech
        public int TechID;                      // id of the tech being researched

        /// <summary>
        /// Stores the name and the numeric ID side by side; nothing here checks that they refer to
        /// the same tech.
        /// </summary>
        public MilestoneTechInfo(string strMilestoneTech, int nTechID)
        {
            MilestoneTech = strMilestoneTech;
            TechID = nTechID;
        }
    }
    #endregion
    #region Vector Classes

    // Generic XZ vector class
    public class Vector<T>
    {
        /// <summary>
        /// Only X and Z coordinates are kept, with no Y component.
        /// </summary>
        public T X { get; set; }
        public T Z { get; set; }

        /// <summary>
        /// Leaves X and Z at default(T), for example 0 for int or null for a reference type.
        /// </summary>
        public Vector() { }

        public Vector(T newX, T newZ)
        {
            X = newX;
            Z = newZ;
        }
    }
    #endregion

    // -------------------------------------------------------------------------------------------------------
    // Structs
    // -------------------------------------------------------------------------------------------------------

    public struct UnitDataSet
    {
        /// <summary>
        /// Protounit name for this entry; the constructors store it as given.
        /// </summary>
        public string UnitType;
        public int UnitCount;
        /// <summary>
        /// Set to -1 when the two-argument or tier constructor is used, so -1 is the value for "no
        /// maintain count given".
        /// </summary>
        public int MaintainCount;

        public UnitDataSet(string strUnitType, int nUnitCount)
        {
            UnitType = strUnitType;
            UnitCount = nUnitCount;
            MaintainCount = -1;
        }

        public UnitDataSet(string strUnitType, int nUnitCount, int nMaintainCount)
        {
            UnitType = strUnitType;
            UnitCount = nUnitCount;
            MaintainCount = nMaintainCount;
        }

        /// <summary>
        /// Chooses UnitCount by nTier: tiers 1 to 5 pick the matching argument, and any other tier
        /// keeps the starting value 1. Example: nTier 3 with counts 2, 4, 6, 8, 10 gives UnitCount
        /// 6, while nTier 0 or 6 gives 1.
        /// </summary>
        public UnitDataSet(string strUnitType, int nUnitCountT1, int nUnitCountT2, int nUnitCountT3, int nUnitCountT4, int nUnitCountT5, int nTier)
        {
            UnitType = strUnitType;
            UnitCount = 1;
            MaintainCount = -1;

            switch (nTier)
            {
                // The default case is listed first but only matches when no numbered case does, so
                // a tier outside 1 to 5 leaves UnitCount at 1.
                default:
                    break;

                case 1:
                    UnitCount = nUnitCountT1;
                    break;

                case 2:
                    UnitCount = nUnitCountT2;
                    break;

                case 3:
                    UnitCount = nUnitCountT3;
                    break;

                case 4:
                    UnitCount = nUnitCountT4;
                    break;

                case 5:
                    UnitCount = nUnitCountT5;
                    break;
            }
        }
    }

    // The unit classification types
    public enum UnitClassType : int
    {
        /// <summary>
        /// Implicit values run from 0 for Infantry to 5 for Ship.
        /// </summary>
        Infantry,
        Archery,
        Cavalry,
        Siege,
        Priest,
        Ship
    }

    // The unit role types
    public enum UnitRoleType : int
    {
        /// <summary>
        /// Implicit values run from 0 for Basic to 14 for Any, so Any has the highest number.
        /// </summary>
        Basic,
        AntiInfantry,
        AntiArchery,
        AntiCavalry,
        Ranged,
        Heavy,
        Ram,
        RangedSiege,
        Trebuchet,
        HealOnly,
        Unique,
        Convert,
        AntiShip,
        AdvisorUnit,
        Any
    }

    // The unit attack type data for the tech priority database
    public enum UnitAttackInfo : int
    {
        /// <summary>
        /// None is 0 and Both is 3, after Melee at 1 and Ranged at 2.
        /// </summary>
        None,
        Melee,
        Ranged,
        Both
    }

    // The point in the day the game is set to
    public enum timeOfDay : int
    {
        /// <summary>
        /// Morning is 0, Random is 4 and eNumTimesOfDay is 5, one past Random.
        /// </summary>
        eTimeOfDayMorning = 0,
        eTimeOfDayNoon,
        eTimeOfDayAfternoon,
        eTimeOfDayEvening,
        eTimeOfDayRandom,
        eNumTimesOfDay
    }

    /// <summary>
    /// Per-region settings bundle covering texture mixes, tree, fish, animal and bird protounits,
    /// suggested animal counts and lighting choices. As a struct, any field left unset stays at its
    /// default, such as null strings and lists, 0 counts and false flags.
    /// </summary>
    public struct TerrainData
    {
        public string BaseMix;
        public string ForestMix;
        public string ForestType;
        public string WaterType;
        public string CliffType;
        public string Standard01TreeType;
        public string Standard02TreeType;
        public string Standard2x2TreeType;
        public string Alt2x2TreeType;
        public string StragglerTreeType;
        public string GrassBladesType;
        public string ForestTerrainTexture;

        public string FishType;

        public string PredatorType;
        public string DangerousType;
        public string HerdableType;
        public string HuntableType;
        public int SuggestedPredatorNum;
        public int SuggestedDangerousNum;
        public int SuggestedHerdableNum;
        public int SuggestedHuntableNum;
        public string BirdType;
        /// <summary>
        /// Reference-type list, so copying a TerrainData value shares the same list instead of
        /// cloning it.
        /// </summary>
        public List<string> LightingSets;
        public bool AllowedInPvP;

        public TerrainPickerRegionType RegionType;

        public bool PlaceHerdablesInSkirmish;
    }

    /// <summary>
    /// Greek is 0, Egypt is 1 and Celt is 2.
    /// </summary>
    public enum TerrainPickerRegionType
    {
        Greek,
        Egypt,
        Celt
    }

    // Lists all of the protounit modifications used in the game
    public enum ModifyProtoUnitFields : int
    {
        /// <summary>
        /// Values are implicit from Hitpoints at 0, so each later member is one higher than the one
        /// before it. For example, CostGold is 15, ArmorHack is 29 and XPRate is 68. Reordering
        /// members changes every value after the change.
        /// </summary>
        Hitpoints = 0,
        Speed,
        LOS,
        TrainPoints,
        BuildPoints,
        MaxContained,
        PopulationCount,
        PopCapAddition,
        Lifespan,
        RechargeTime,
        BuildLimit,
        Range,
        MinimumRange,
        HealingRate,
        HealingRange,
        CostGold,
        CostWood,
        CostFood,
        CostStone,
        CostHomeCityResources,
        CostXP,
        CostShips,
        CarryCapacityGold,
        CarryCapacityWood,
        CarryCapacityFood,
        CarryCapacityStone,
        CarryCapacityHomeCityResources,
        CarryCapacityXP,
        CarryCapacityShips,
        ArmorHack,
        ArmorPierce,
        ArmorCrush,
        HandAttackHack,
        HandAttackPierce,
        HandAttackCrush,
        RangedAttackHack,
        RangedAttackPierce,
        RangedAttackCrush,
        HandBonusVsHero,
        HandBonusVsAbstractCavalry,
        HandBonusVsAbstractInfantry,
        HandBonusVsAbstractArcher,
        HandBonusVsAbstractSiege,
        HandBonusVsTower,
        HandBonusVsShip,
        HandBonusVsBuilding,
        HandBonusVsAbstractVillager,
        HandBonusVsHuntable,
        RangedBonusVsHero,
        RangedBonusVsAbstractCavalry,
        RangedBonusVsAbstractInfantry,
        RangedBonusVsAbstractArcher,
        RangedBonusVsAbstractSiege,
        RangedBonusVsTower,
        RangedBonusVsShip,
        RangedBonusVsBuilding,
        RangedBonusVsAbstractVillager,
        RangedBonusVsHuntable,
        HitPercent,
        HitPercentDamageMultiplier,
        HitPercentType,
        BuildingWorkRate,
        ResearchPoints,
        BuildBounty,
        PopulationCapBonus,
        PopulationCapExtra,
        RevealLOS,
        WorkRateSpecific,
        XPRate,
    }
}
