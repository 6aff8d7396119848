/*
 * Tests the plugin by acting as its host: the static constructor captures console output and runs
 * OnModsInit, then each test invokes the On.* hook fields directly with empty originals and
 * asserts what the hooks left on stub objects. All tests share one enabled plugin and one log.
 */
#:package xunit.v3@4.0.3
#:project ../src/CrippledWorld.csproj
#:property TargetFramework=net10.0
using CrippledWorld;
using Xunit;

public class CrippledWorldTests
{
    static readonly CrippledWorldMain plugin = new() { enabled = true };
    static readonly StringWriter log = new();

    // The host's part.
    static CrippledWorldTests()
    {
        // Field initializers run before this body, so the plugin is already enabled; only later
        // output, such as the init message, lands in the log.
        Console.SetOut(log);
        // Called twice while the log test expects a single message, so a repeated init must add
        // nothing.
        for (int i = 0; i < 2; i++) On.RainWorld.OnModsInit(r => { }, new());
    }

    [Fact]
    public void SwitchingOnRegistersTheSoundAndStartHooksOnce()
    {
        Assert.Equal("Crippled_Stun", Sounds.CrippledStun.value);
        Assert.Equal("Initialized, hooked.", log.ToString().Trim());
        plugin.enabled = false;
        Assert.Null(On.RainWorld.OnModsInit);
    }

    [Fact]
    public void LizardIsBlindDeafAndCannotCarry()
    {
        var c = new Lizard();
        c.grasps[0] = c;
        On.Creature.Update((s, eu) => { }, c, false);
        // This assertion runs only if the hook calls the original, and then grasp 0 must already
        // be empty.
        On.Lizard.CarryObject((s, eu) => Assert.Null(s.grasps[0]), c, false);
        Assert.Equal((20, 20), (c.blind, c.deaf));
    }

    [Fact]
    public void MovesCountToACripplingStun()
    {
        var p = new Player { room = new() };
        p.grasps[0] = p;
        p.ThrowObject(0, false);
        Assert.Null(p.grasps[0]);
        for (int i = 0; i < 9; i++) On.Player.Tongue.Release(t => { }, new() { player = p });
        On.Player.WallJump((s, d) => { }, p, 1);
        Assert.Equal(120, p.stun);
        On.Player.Jump(s => { }, p);
        // The throw, nine releases and a wall jump reach 120; the jump adds 51 to make 171.
        Assert.Equal(171, p.stun);
        Assert.Equal(0, p.slugcatStats.throwingSkill);
        Assert.Equal(2, p.room.sounds.Count(s => s == Sounds.CrippledStun));
    }

    [Fact]
    public void PlayerUpdateRarelyDropsOrThrows()
    {
        var p = new Player { room = new() };
        for (int i = 0; i < 1_000_000; i++) On.Player.Update((s, eu) => { }, p, false);
        Assert.Empty(p.room.sounds);
        int drops = 0;
        for (int i = 0; i < 2_000_000; i++)
        {
            p.grasps[0] = p.grasps[1] = p;
            On.Player.Update((s, eu) => { }, p, false);
            drops += p.grasps[1] == null ? 1 : 0;
        }
        Assert.Equal(4, p.slugcatStats.maxFood);
        // Out of two million full-handed updates, 100 to 400 drops means between one in 20,000 and
        // one in 5,000.
        Assert.InRange(drops, 100, 400);
        Assert.InRange(p.room.sounds.Count, 1, 60);
    }

    [Fact]
    public void CreaturesAreHurtByTheirOwnAttacks()
    {
        var scavenger = new Scavenger();
        var snail = new Snail { room = new() };
        var centipede = new Centipede();
        On.Scavenger.Throw((s, d) => { }, scavenger, default);
        On.Scavenger.TryToMeleeCreature(s => { }, scavenger);
        On.Snail.Click(s => { }, snail);
        On.Centipede.Shock((s, o) => { }, centipede, snail);
        Assert.Equal(100, scavenger.stun);
        Assert.Single(snail.room.objects);
        Assert.True(snail.dead && centipede.dead);
    }
}
