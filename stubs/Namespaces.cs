// Stand-in of the game engine's map-script API: the namespaces that src/RMScript.Triggers.cs
// imports. They hold nothing; an empty namespace exists only inside the compilation that declares
// it, so src/RMScript.csproj compiles this file with the script, as the engine compiles a script
// with its API in scope.
namespace RandomMapBuilder { }
namespace RandomMapBuilder.MapElements { }
namespace RandomMapBuilder.TriggerSystem { }
namespace RandomMapBuilder.Constraints { }
namespace RandomMapBuilder.DataTypes { }
namespace RandomMapBuilder.Statements { }
