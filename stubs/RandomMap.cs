// Stand-in of the game engine's map-script API. It records what a script makes (triggers with
// their conditions and effects, armies, areas, placed units and groupings, status) so that a host
// can read it back. It runs no game: triggers never fire, and placement ignores terrain,
// constraints and distances.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

public abstract class RandomMap
{
    public class TriggerItem
    {
        public string Name;
        // Values as text; an army is "player:army", a unit "unit id". Setting a name again
        // replaces its value.
        public Dictionary<string, string> Params = new Dictionary<string, string>();
    }

    public class Trigger
    {
        public int Id;
        public string Name;
        public bool Active, RunImmediately, Loop;
        public int Priority;
        public List<TriggerItem> Conditions = new List<TriggerItem>();
        public List<TriggerItem> Effects = new List<TriggerItem>();
    }

    public class Army
    {
        public int Id, Player;
        public string Name;
        public List<int> Units = new List<int>();
    }

    // One placed unit, or one placed grouping (Item is then the grouping's data).
    public class Placed
    {
        public int Id, Owner;
        public ObjectDef Def;
        public string Item;
        public float X, Z;
    }

    public class Player
    {
        public string Kind;
        public float X, Z;
    }

    public class ExternalObject
    {
        public string Type, Name, Data, Area;
        public int Team, Count;
        public bool ForceToCenter, Indicator, RotateUnitOrientations;
        public GroupingRotationType Rotation;
    }

    // The host sets these before Main; they outlive the map.
    public static Dictionary<string, string> Variables = new Dictionary<string, string>();

    // One map's state, reset when the engine creates the next script.
    public static float MapX, MapZ;
    public static List<Player> Players;
    public static List<ExternalObject> ExternalObjects;
    public static Dictionary<string, Area> Areas;
    public static List<Trigger> Triggers;
    public static List<Army> Armies;
    public static List<ObjectDef> Defs;
    public static List<Placed> Units;
    public static List<string> Log;
    public static string Status, Terrain;
    public static bool SkipBeautify;
    static Trigger current;
    internal static readonly Random random = new Random();

    public Dictionary<string, List<Constraint>> mQuestTargetConstraints = new Dictionary<string, List<Constraint>>();
    public Dictionary<string, bool> mQuestTargetPlaceAtCenter = new Dictionary<string, bool>();

    protected RandomMap()
    {
        MapX = MapZ = 0f;
        Players = new List<Player>();
        ExternalObjects = new List<ExternalObject>();
        Areas = new Dictionary<string, Area>();
        Triggers = new List<Trigger>();
        Armies = new List<Army>();
        Defs = new List<ObjectDef>();
        Units = new List<Placed>();
        Log = new List<string>();
        Status = Terrain = null;
        SkipBeautify = false;
        current = null;
    }

    public abstract void Main();

    // Both ends included.
    public static int RandInt(int min, int max) { return random.Next(min, max + 1); }
    public static bool NoCaseCompare(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }
    // A tile is 2 x 2 meters.
    public static float AreaTilesToFraction(int tiles) { return tiles * 4f / (MapX * MapZ); }
    public static float XMetersToFraction(float meters) { return meters / MapX; }
    public static float ZMetersToFraction(float meters) { return meters / MapZ; }
    public static float XFractionToMeters(float fraction) { return fraction * MapX; }
    public static float ZFractionToMeters(float fraction) { return fraction * MapZ; }

    public static string Text(float value) { return Math.Round(value, 2).ToString(CultureInfo.InvariantCulture); }
    public string GetTriggerLocationString(float x, float z) { return Text(x) + ",0," + Text(z); }

    public int CreateTrigger(string name, bool active = true, bool runImmediately = false, bool loop = false)
    {
        current = new Trigger { Id = Triggers.Count, Name = name, Active = active, RunImmediately = runImmediately, Loop = loop };
        Triggers.Add(current);
        return current.Id;
    }
    public void SwitchToTrigger(int id) { current = Triggers[id]; }
    public void SetTriggerActive(bool active) { current.Active = active; }
    public void SetTriggerRunImmediately(bool runImmediately) { current.RunImmediately = runImmediately; }
    public void SetTriggerPriority(int priority) { current.Priority = priority; }

    public void AddTriggerEffect(string name) { current.Effects.Add(new TriggerItem { Name = name }); }
    public void SetTriggerEffectParam(string name, string value, bool asVariable) { current.Effects[current.Effects.Count - 1].Params[name] = value; }
    public void SetTriggerEffectParamInt(string name, int value, bool asVariable) { SetTriggerEffectParam(name, value.ToString(CultureInfo.InvariantCulture), asVariable); }
    public void SetTriggerEffectParamFloat(string name, float value, bool asVariable) { SetTriggerEffectParam(name, value.ToString(CultureInfo.InvariantCulture), asVariable); }
    public void SetTriggerEffectParamArmy(string name, int player, int army, bool asVariable) { SetTriggerEffectParam(name, player + ":" + army, asVariable); }
    public void SetTriggerEffectParamUnit(string name, int unit, bool asVariable) { SetTriggerEffectParam(name, "unit " + unit, asVariable); }

    public void AddTriggerCondition(string name) { current.Conditions.Add(new TriggerItem { Name = name }); }
    public void SetTriggerConditionParam(string name, string value, bool asVariable) { current.Conditions[current.Conditions.Count - 1].Params[name] = value; }
    public void SetTriggerConditionParamInt(string name, int value, bool asVariable) { SetTriggerConditionParam(name, value.ToString(CultureInfo.InvariantCulture), asVariable); }
    public void SetTriggerConditionParamFloat(string name, float value, bool asVariable) { SetTriggerConditionParam(name, value.ToString(CultureInfo.InvariantCulture), asVariable); }
    public void SetTriggerConditionParamArmy(string name, int player, int army, bool asVariable) { SetTriggerConditionParam(name, player + ":" + army, asVariable); }

    // Army ids start at 1.
    public int CreateArmy(int player, string name)
    {
        Armies.Add(new Army { Id = Armies.Count + 1, Player = player, Name = name });
        return Armies.Count;
    }
    public void AddUnitsToArmy(int player, int army, int objectDefID)
    {
        foreach (Placed unit in Defs[objectDefID].Placed)
            if (unit.Owner == player)
                Armies[army - 1].Units.Add(unit.Id);
    }
    public void GetUnitPosition(int unit, out float x, out float z)
    {
        x = z = -1f;
        if (unit >= 0 && unit < Units.Count) { x = Units[unit].X; z = Units[unit].Z; }
    }

    public string VariableGet(string name, string defaultValue)
    {
        string value;
        return Variables.TryGetValue(name, out value) ? value : defaultValue;
    }
    public void SetStatusText(string text, float progress) { Status = text; }
    public void Info(string text) { Log.Add(text); }
    public void GetTerrain(string region) { Terrain = region; }
    public void SetSkipBeautify(bool skip) { SkipBeautify = skip; }
    public Area FindArea(string name)
    {
        Area area;
        return Areas.TryGetValue(name, out area) ? area : null;
    }
    public void SetQuestTargetPlaceAtCenter(string area, bool atCenter) { mQuestTargetPlaceAtCenter[area] = atCenter; }

    // Plain text, one item a line, fields split by white space; '-' is an empty field, '#' starts
    // a comment line:
    //   size X Z                       the map in meters
    //   player N human|ai|spectator X Z   players 0 and up, in order, with their start points
    //   area NAME X Z SIDE             a square area by centre and side, in meters
    //   object TYPE NAME DATA AREA TEAM COUNT CENTER INDICATOR ROTATION ROTATE
    //                                  an external object: TYPE proto or group, CENTER and ROTATE
    //                                  true or false, INDICATOR true or false, ROTATION a
    //                                  GroupingRotationType name
    public void InitializeFromScenario(string file)
    {
        foreach (string line in File.ReadAllLines(file))
        {
            string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (f.Length == 0 || f[0].StartsWith("#"))
                continue;
            for (int i = 0; i < f.Length; i++)
                if (f[i] == "-") f[i] = "";
            if (f[0] == "size")
            {
                MapX = Number(f[1]);
                MapZ = Number(f[2]);
            }
            else if (f[0] == "player")
                Players.Add(new Player { Kind = f[2], X = Number(f[3]), Z = Number(f[4]) });
            else if (f[0] == "area")
                Areas[f[1]] = new Area(f[1]) { X = Number(f[2]), Z = Number(f[3]), Side = Number(f[4]) };
            else if (f[0] == "object")
                ExternalObjects.Add(new ExternalObject
                {
                    Type = f[1], Name = f[2], Data = f[3], Area = f[4], Team = int.Parse(f[5]), Count = int.Parse(f[6]),
                    ForceToCenter = bool.Parse(f[7]), Indicator = bool.Parse(f[8]), Rotation = (GroupingRotationType)Enum.Parse(typeof(GroupingRotationType), f[9]),
                    RotateUnitOrientations = bool.Parse(f[10])
                });
            else
                throw new InvalidDataException("Unknown scenario line: " + line);
        }
    }
    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    public static int cNumberPlayers { get { return Players.Count; } }
    public bool IsPlayerHuman(int player) { return Players[player].Kind == "human"; }
    public bool IsPlayerSpectator(int player) { return Players[player].Kind == "spectator"; }

    public static int cNumberExternalObjects { get { return ExternalObjects.Count; } }
    public string ExternObjGetArea(int i) { return ExternalObjects[i].Area; }
    public int ExternObjGetTeam(int i) { return ExternalObjects[i].Team; }
    public string ExternObjGetData(int i) { return ExternalObjects[i].Data; }
    public bool ExternObjGetForceToCenter(int i) { return ExternalObjects[i].ForceToCenter; }
    public string ExternObjGetType(int i) { return ExternalObjects[i].Type; }
    public string ExternObjGetName(int i) { return ExternalObjects[i].Name; }
    public int ExternObjGetCount(int i) { return ExternalObjects[i].Count; }
    public bool ExternObjGetUseQuestTargetIndicator(int i) { return ExternalObjects[i].Indicator; }
    public GroupingRotationType ExternObjGetGroupingRotationType(int i) { return ExternalObjects[i].Rotation; }
    public bool ExternObjGetGroupingRotateUnitOrientations(int i) { return ExternalObjects[i].RotateUnitOrientations; }
}
