// Plays the game engine's part for the map script: sets the host variables from name=value
// arguments, creates the script, calls Main(), then prints what the stand-in engine recorded.
using System;
using System.Collections.Generic;

/// <summary>
/// Every argument must contain an '='. It is split at its first '=', so "name=a=b" sets name to
/// "a=b". An argument with no '=' gives split = -1, and Substring(0, -1) then throws
/// ArgumentOutOfRangeException. The variables go into RandomMap.Variables before the script is
/// created, and RandomMap's constructor leaves that dictionary as it is.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        foreach (string arg in args)
        {
            int split = arg.IndexOf('=');
            RandomMap.Variables[arg.Substring(0, split)] = arg.Substring(split + 1);
        }
        // Main runs with the host variables already in place. Everything printed below is read
        // back from RandomMap's static lists after it returns.
        new RMScript().Main();

        Console.WriteLine("status: " + RandomMap.Status);
        Console.WriteLine("terrain: " + RandomMap.Terrain);
        foreach (RandomMap.Trigger t in RandomMap.Triggers)
        {
            Console.WriteLine("trigger " + t.Id + " " + t.Name + " active=" + t.Active + " immediate=" + t.RunImmediately + " loop=" + t.Loop + " priority=" + t.Priority);
            Print("  if ", t.Conditions);
            Print("  do ", t.Effects);
        }
        foreach (RandomMap.Army a in RandomMap.Armies)
            Console.WriteLine("army " + a.Player + ":" + a.Id + " " + a.Name + " units [" + string.Join(",", a.Units) + "]");
        foreach (RandomMap.Placed u in RandomMap.Units)
            Console.WriteLine((u.Def is Grouping ? "grouping " : "unit ") + u.Id + " " + u.Def.Name + " " + u.Item + " owner " + u.Owner + " at " + RandomMap.Text(u.X) + ",0," + RandomMap.Text(u.Z));
    }

    /// <summary>
    /// Each condition or effect prints on one line, with its parameters written as "name value"
    /// pairs joined by commas.
    /// </summary>
    static void Print(string prefix, List<RandomMap.TriggerItem> items)
    {
        foreach (RandomMap.TriggerItem item in items)
        {
            List<string> args = new List<string>();
            foreach (KeyValuePair<string, string> p in item.Params)
                args.Add(p.Key + " " + p.Value);
            Console.WriteLine(prefix + item.Name + " (" + string.Join(", ", args) + ")");
        }
    }
}
