// Stand-in of the game engine's map-script API: areas, object definitions, groupings, classes
// and constraints. Settings are kept with the def or area for a host to read; none is enforced.
// Positions are in meters; placement calls take map fractions, as the engine's do.
using System;
using System.Collections.Generic;

public class Class
{
    public string Name;
    public Class(string name) { Name = name; }
}

public abstract class Constraint
{
    public string Name;
    protected Constraint(string name) { Name = name; }
}

public class EdgeDistanceConstraint : Constraint
{
    public Area Area;
    public float Distance;
    public EdgeDistanceConstraint(string name, Area area, float distance) : base(name) { Area = area; Distance = distance; }
}

public class EdgeMaxDistanceConstraint : EdgeDistanceConstraint
{
    public EdgeMaxDistanceConstraint(string name, Area area, float distance) : base(name, area, distance) { }
}

public class ClassDistanceConstraint : Constraint
{
    public Class Class;
    public float Distance;
    public ClassDistanceConstraint(string name, Class cls, float distance) : base(name) { Class = cls; Distance = distance; }
}

public enum GroupingRotationType
{
    NONE,
    AWAY_FROM_CENTER
}

// A square area. Build gives it its place: the player's start for SetToPlayerLoc, else a random
// point on the map, with a side from the larger of its two size fractions.
public class Area
{
    public string Name, TerrainType;
    public int Player = -1, PlayerLoc = -1, MinBlobs, MaxBlobs;
    public float X, Z, Side, MinSize, MaxSize, Coherence, SmoothDistance;
    public bool Quest, WarnFailure = true;
    public List<Class> Classes = new List<Class>();

    public Area(string name) { Name = name; }
    public void SetAsPlayersArea(int player) { Player = player; }
    public void SetSize(float min, float max) { MinSize = min; MaxSize = max; }
    public void AddToClass(Class cls) { Classes.Add(cls); }
    public void SetCoherence(float coherence) { Coherence = coherence; }
    public void SetTerrainType(string terrain) { TerrainType = terrain; }
    public void SetMinBlobs(int count) { MinBlobs = count; }
    public void SetMaxBlobs(int count) { MaxBlobs = count; }
    public void SetToPlayerLoc(int player) { PlayerLoc = player; }
    public void SetWarnFailure(bool warn) { WarnFailure = warn; }
    public void SetQuest(bool quest) { Quest = quest; }
    public void SetSmoothDistance(float distance) { SmoothDistance = distance; }
    public void SetConstraintBufferParameters(float buffer, float min, float max) { }

    public bool Build()
    {
        Side = (float)Math.Sqrt(Math.Max(MinSize, MaxSize) * RandomMap.MapX * RandomMap.MapZ);
        if (PlayerLoc >= 0)
        {
            X = RandomMap.Players[PlayerLoc].X;
            Z = RandomMap.Players[PlayerLoc].Z;
        }
        else
        {
            X = (float)RandomMap.random.NextDouble() * RandomMap.MapX;
            Z = (float)RandomMap.random.NextDouble() * RandomMap.MapZ;
        }
        RandomMap.Areas[Name] = this;
        return true;
    }
}

public class ObjectDef
{
    public int mID;
    public string Name, QuestTargetIndicator;
    public float MinDistance, MaxDistance;
    public bool CreateHerd;
    // Each item: its proto (or a grouping's data) and how many make one copy.
    public List<KeyValuePair<string, int>> Items = new List<KeyValuePair<string, int>>();
    public List<Class> Classes = new List<Class>();
    public List<Constraint> Constraints = new List<Constraint>();
    public List<RandomMap.Placed> Placed = new List<RandomMap.Placed>();

    public ObjectDef(string name)
    {
        Name = name;
        mID = RandomMap.Defs.Count;
        RandomMap.Defs.Add(this);
    }
    public bool AddItem(string proto, int count, float clusterDistance)
    {
        Items.Add(new KeyValuePair<string, int>(proto, count));
        return true;
    }
    public void SetQuestTargetIndicator(string effect) { QuestTargetIndicator = effect; }
    public void AddToClass(Class cls) { Classes.Add(cls); }
    public void AddConstraint(Constraint constraint) { Constraints.Add(constraint); }
    public void SetMinDistance(float distance) { MinDistance = distance; }
    public void SetMaxDistance(float distance) { MaxDistance = distance; }
    public void SetCreateHerd(bool herd) { CreateHerd = herd; }

    public void PlaceAtLoc(int player, float xFraction, float zFraction, int count)
    {
        Place(player, RandomMap.XFractionToMeters(xFraction), RandomMap.ZFractionToMeters(zFraction), count);
    }
    public void PlaceAtAreaLoc(int player, Area area, int count) { Place(player, area.X, area.Z, count); }
    public void PlaceInArea(int player, Area area, int count)
    {
        for (int i = 0; i < count; i++)
            Place(player, area.X + ((float)RandomMap.random.NextDouble() - 0.5f) * area.Side,
                area.Z + ((float)RandomMap.random.NextDouble() - 0.5f) * area.Side, 1);
    }
    void Place(int player, float x, float z, int count)
    {
        for (int i = 0; i < count; i++)
            foreach (KeyValuePair<string, int> item in Items)
                for (int n = 0; n < item.Value; n++)
                {
                    RandomMap.Placed unit = new RandomMap.Placed { Id = RandomMap.Units.Count, Owner = player, Def = this, Item = item.Key, X = x, Z = z };
                    RandomMap.Units.Add(unit);
                    Placed.Add(unit);
                }
    }
    public int GetUnitPlacedOfPlayer(int player)
    {
        foreach (RandomMap.Placed unit in Placed)
            if (unit.Owner == player)
                return unit.Id;
        return -1;
    }
}

// A grouping places as one piece: one record a copy, its Item the grouping's data.
public class Grouping : ObjectDef
{
    public bool PlaceOffMapOK, RotateUnitOrientations;
    public GroupingRotationType RotationType;

    public Grouping(string name, string data) : base(name) { AddItem(data, 1, 0f); }
    public void SetGroupingPlaceOffMapOK(bool ok) { PlaceOffMapOK = ok; }
    public void SetRotationType(GroupingRotationType type) { RotationType = type; }
    public void SetRotateUnitOrientations(bool rotate) { RotateUnitOrientations = rotate; }
}
