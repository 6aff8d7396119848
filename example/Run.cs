#:project ../src/CrippledWorld.csproj
#:property TargetFramework=net10.0
// Does the host's part, as Unity and the game would.
using CrippledWorld;

// Setting enabled calls the plugin's OnEnable through the stub.
new CrippledWorldMain { enabled = true };
On.RainWorld.OnModsInit(r => { }, new());
var player = new Player { room = new() };
On.Player.Jump(p => { }, player);
player.ThrowObject(0, false);
Console.WriteLine($"Stun: {player.stun}, sounds: {player.room.sounds.Count}");
