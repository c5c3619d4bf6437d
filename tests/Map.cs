using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

// The stand-in engine, like the engine, keeps one map's state.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Makes a script as the engine does and reads back what the stand-in engine recorded.
static class Map
{
    // A new script on the example's map, or on a map of the given scenario lines.
    public static RMScript New(params string[] lines)
    {
        RandomMap.Variables.Clear();
        RMScript script = new RMScript();
        string file = "defense.scn";
        if (lines.Length > 0)
        {
            file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
        }
        script.InitializeFromScenario(file);
        return script;
    }

    // The engine's start: host variables ("name=value"), a new script, Main().
    public static void Run(params string[] variables)
    {
        RandomMap.Variables.Clear();
        RMScript script = new RMScript();
        foreach (string v in variables)
            RandomMap.Variables[v.Split('=')[0]] = v.Split('=')[1];
        script.Main();
    }

    public static List<string> L(params string[] items) { return items.ToList(); }

    public static RandomMap.Trigger T(string name) { return RandomMap.Triggers.Single(t => t.Name == name); }
    public static IEnumerable<RandomMap.Trigger> Named(string part) { return RandomMap.Triggers.Where(t => t.Name.Contains(part)); }
    public static RandomMap.TriggerItem If(this RandomMap.Trigger t, string name) { return t.Conditions.Single(c => c.Name == name); }
    public static RandomMap.TriggerItem Do(this RandomMap.Trigger t, string name) { return t.Effects.Single(e => e.Name == name); }
    public static string P(this RandomMap.TriggerItem item, string name) { return item.Params[name]; }
    public static string Id(this RandomMap.Trigger t) { return t.Id.ToString(); }
    public static string ArmyOf(string name) { RandomMap.Army a = RandomMap.Armies.Single(x => x.Name == name); return a.Player + ":" + a.Id; }
    public static List<RandomMap.Placed> PlacedBy(string defName) { return RandomMap.Units.Where(u => u.Def.Name == defName).ToList(); }
    public static string Loc(RandomMap.Placed u) { return RandomMap.Text(u.X) + ",0," + RandomMap.Text(u.Z); }

    // Private members of the script with no caller in src.
    public static object Call(object script, string name, params object[] args)
    {
        MethodInfo m = typeof(RMScript).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null);
        return m.Invoke(script, args);
    }
}
