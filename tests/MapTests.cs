/*
 * Fresh scripts are used to test player areas, hunting areas, animal draws and tier-based unit
 * counts. Player areas are reached through Map.Call, because CreatePlayerAreas is private. Hunting
 * areas and unit sets are built straight from RMScript's nested classes.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Map;

// Player areas, hunting areas, animal draws and unit counts by tier.
public class MapTests
{
    static RMScript Players()
    {
        // This gives five players: 0 is an AI at the centre, 1 is an AI, 2 and 4 are humans, and 3
        // is a spectator.
        return New("size 640 640", "player 0 ai 320 320", "player 1 ai 100 100", "player 2 human 200 500",
            "player 3 spectator 0 0", "player 4 human 500 200");
    }

    [Fact]
    public void PlayerAreasAreBuiltForHumansAndFlaggedUnderTheirNames()
    {
        RMScript script = Players();
        Call(script, "CreatePlayerAreas", new Class("players"), 100);

        Area first = script.FindArea("Player1"), second = script.FindArea("Player2");
        Assert.Equal(2, first.Player);
        // The area sits on player 2's start point because Area.Build copies the player's position
        // for SetToPlayerLoc. The test expects "Player1" to name the first human, so areas are
        // numbered from 1, not by player index.
        Assert.Equal(200f, first.X);
        Assert.Equal(500f, first.Z);
        Assert.True(first.Quest);
        Assert.Equal(4, second.Player);
        Assert.Null(script.FindArea("Player3"));
        Assert.Equal(new[] { "Player1", "Player2" }, script.mQuestTargetPlaceAtCenter.Where(p => p.Value).Select(p => p.Key));
    }

    [Fact]
    public void PlayerAreasTakeAIPlayersWhenAskedButNeverSpectators()
    {
        RMScript script = Players();
        Call(script, "CreatePlayerAreas", new Class("players"), 100, false, false);

        // With both flags false, AI players 1 and 2 and human 4 each get an area. Player 0 and
        // spectator 3 do not, so only three areas exist.
        Assert.Equal(new[] { 1, 2, 4 }, new[] { "Player1", "Player2", "Player3" }.Select(n => script.FindArea(n).Player));
        Assert.Null(script.FindArea("Player4"));
    }

    [Fact]
    public void DeerHuntingAreaPlacesItsHerdInside()
    {
        // New comes first so that the map size and players are read from defense.scn before the
        // hunting area is made.
        New();
        var hunt = new RMScript.DeerHuntingArea("Greek Inland", 3);

        Assert.True(hunt.Place());
        Area area = hunt.MainArea;
        Assert.Equal("Greek\\forestfloor21_df", area.TerrainType);
        var deer = RandomMap.Units.Where(u => u.Def == hunt.Animals).ToList();
        Assert.Equal(3, deer.Count);
        // Each deer must lie within half a side of the area's centre, which is the spread
        // PlaceInArea uses.
        Assert.All(deer, d => Assert.InRange(d.X, area.X - area.Side / 2, area.X + area.Side / 2));
        Assert.All(deer, d => Assert.Equal(0, d.Owner));
        Assert.InRange(RandomMap.Units.Count(u => u.Item == "TreeGreekOak"), 1, 2);
        Assert.InRange(RandomMap.Units.Count(u => u.Item == "Env_GreekBush" || u.Item == "Env_GreekRocks"), 1, 3);
    }

    [Fact]
    public void HuntingAreaRegionsIndianOnlyForDeer()
    {
        New();

        // The region names are matched without regard to case. The Indian floor is expected only
        // for deer: boar in the same region gets a Greek floor.
        Assert.Equal("Indian\\ForestFloor01_df", new RMScript.DeerHuntingArea("INDIAN MARSH", 1).MainArea.TerrainType);
        var boar = new RMScript.GenericHuntingArea("Indian Marsh", "Boar", 2);
        Assert.Equal("Greek\\forestfloor11_df", boar.MainArea.TerrainType);
        Assert.Equal("Celt\\forestfloor41_df", new RMScript.GenericHuntingArea("celtic alps", "Boar", 2).MainArea.TerrainType);
        boar.Place();
        Assert.Equal(2, RandomMap.Units.Count(u => u.Item == "Boar"));
        Assert.Contains(RandomMap.Units, u => u.Item == "TreeGreekPine");
    }

    [Fact]
    public void ExcludedAnimalIsNeverDrawn()
    {
        var animals = new List<RMScript.AnimalCollective.AnimalData>
        {
            new RMScript.AnimalCollective.AnimalData { Protounit = "Bear", ExcludeList = new List<string> { "Greek" } },
            new RMScript.AnimalCollective.AnimalData { Protounit = "Deer" }
        };

        // Fifty draws make a pass by luck unlikely if the exclusion were ignored.
        for (int i = 0; i < 50; i++)
            Assert.Equal("Deer", new RMScript.AnimalCollective().GetRandomAnimalData(animals, "Greek").Protounit);
    }

    /// <summary>
    /// Tier 3 is expected to pick the third count, 6. Tiers 0 and 6 lie outside 1 to 5 and give 1.
    /// MaintainCount stays -1 in every case.
    /// </summary>
    [Theory]
    [InlineData(3, 6)]
    [InlineData(0, 1)]
    [InlineData(6, 1)]
    public void UnitCountFollowsTheTier(int tier, int count)
    {
        var units = new RMScript.UnitDataSet("Spear", 2, 4, 6, 8, 10, tier);

        Assert.Equal(count, units.UnitCount);
        Assert.Equal(-1, units.MaintainCount);
    }
}
