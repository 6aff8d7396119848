/*
 * Registers gameplay hooks once, after the game's mod initialization, that make the player and
 * many creatures weaker or self-destructive. Creatures are blinded and deafened on every update,
 * scavengers stun themselves before attacking, lizards drop what they carry, and snails and
 * centipedes die after using their abilities. Player jumps, wall jumps, tongue releases and throws
 * add weights to one counter kept by this plugin instance, and at 20 it stuns the player.
 * Sounds.Initialize runs in OnEnable, so the stun sound exists before Counter plays it.
 */
using BepInEx;
using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace CrippledWorld;

[BepInPlugin(PLUGIN_GUID, PLUGIN_NAME, PLUGIN_VERSION)]
public class CrippledWorldMain : BaseUnityPlugin
{
    /// <summary>
    /// Static flag so the hooks are added only once, even if OnModsInit runs more than once; it is
    /// set only after every hook is attached.
    /// </summary>
    private static bool initialized;
    private int moveCount = 0;

    public const string PLUGIN_GUID = "CrippledWorld";
    public const string PLUGIN_NAME = "Crippled World";
    public const string PLUGIN_VERSION = "1.0.0";

    private void OnEnable()
    {
        On.RainWorld.OnModsInit += RainWorldOnModsInitHook;
        Sounds.Initialize();
    }

    private void OnDisable()
    {
        On.RainWorld.OnModsInit -= RainWorldOnModsInitHook;

    }

    private void RainWorldOnModsInitHook(On.RainWorld.orig_OnModsInit orig, RainWorld self)
    {
        // The original runs first, so the game's own mod setup finishes before the hooks are
        // attached.
        orig(self);
        if (initialized) return;
        try
        {

            On.Creature.Update += CreatureUpdateHook;
            On.Player.Jump += PlayerJump;
            On.Player.WallJump += PlayerWallJump;
            On.Player.ThrowObject += PlayerThrow;
            On.Player.Update += PlayerUpdateHook;
            On.Player.Tongue.Release += PlayerTongue;
            On.Scavenger.Throw += ScavThrow;
            On.Scavenger.TryToMeleeCreature += ScavMelee;
            On.Lizard.CarryObject += LizardCarry;
            On.Snail.Click += SnailStun;
            On.Centipede.Shock += CentiShock;
            initialized = true;
            Logger.LogDebug("Initialized, hooked.");
        }
        catch (Exception ex)
        {
            Debug.Log($"[Dataminer]  Exception at RainWorld.OnModsInit:\n{ex}");
        }
    }

    /// <summary>
    /// A throw adds 20 and triggers the stun at once, a tongue release adds 2, and a jump adds 1,
    /// so twenty jumps trigger it; then the count resets to 0.
    /// </summary>
    private void Counter(int add, Player self)
    {
        moveCount += add;
        // Throwing skill is zeroed on every counted move, not only when the stun fires.
        self.slugcatStats.throwingSkill = 0;
        if (moveCount >= 20)
        {
            self.SaintStagger(1);
            self.Stun(50);
            self.room.PlaySound(Sounds.CrippledStun, 0f, 1f, 1f);
            moveCount = 0;
        }
    }

    public void CreatureUpdateHook(On.Creature.orig_Update orig, Creature self, bool eu)
    {
        // These are reapplied before every update, so the effect is refreshed each frame and never
        // wears off.
        self.Blind(20);
        self.Deafen(20);
        orig(self, eu);
    }

    public void PlayerJump(On.Player.orig_Jump orig, Player self)
    {
        orig(self);
        self.Stun(1);
        Counter(1, self);
    }
    public void PlayerWallJump(On.Player.orig_WallJump orig, Player self, int direction)
    {
        Counter(1, self);
        orig(self, direction);
    }
    public void PlayerThrow(On.Player.orig_ThrowObject orig, Player self, int grasp, bool eu)
    {
        orig(self, grasp, eu);
        Counter(20, self);
        self.Stun(70);
    }
    public void ScavThrow(On.Scavenger.orig_Throw orig, Scavenger self, Vector2 throwDir)
    {
        self.Stun(50);
        orig(self, throwDir);
    }
    public void ScavMelee(On.Scavenger.orig_TryToMeleeCreature orig, Scavenger self)
    {
        self.Stun(50);
        orig(self);
    }
    public void LizardCarry(On.Lizard.orig_CarryObject orig, Lizard self, bool eu)
    {
        self.LoseAllGrasps();
        orig(self, eu);
    }
    public void PlayerTongue(On.Player.Tongue.orig_Release orig, Player.Tongue self)
    {
        Counter(2, self.player);
        orig(self);
    }

    public void PlayerUpdateHook(On.Player.orig_Update orig, Player self, bool eu)
    {
        // Random.Range with ints excludes the maximum, so this is a 1 in 10000 chance per update.
        if (Random.Range(0, 10000) == 0)
        {
            self.LoseAllGrasps();
        }
        if (Random.Range(0, 100000) == 0)
        {
            // The throw only happens when either hand holds something, though it always throws
            // grasp 0.
            if (self.grasps[0] != null || self.grasps[1] != null)
            {
                self.ThrowObject(0, eu);
            }
        }
        // This caps food storage at the hibernation requirement, so no extra food pips remain.
        self.slugcatStats.maxFood = self.slugcatStats.foodToHibernate;
        orig(self, eu);
    }

    public void SnailStun(On.Snail.orig_Click orig, Snail self)
    {
        orig(self);
        // The explosion is placed at the snail's first chunk and credited to the snail, which then
        // dies.
        self.room.AddObject(new Explosion(
        self.room,
        self,
        self.firstChunk.pos,
        7,
        250.0f,
        6.2f,
        0f,
        280.0f,
        0.25f,
        self,
        0.7f,
        160.0f,
        1f));
        self.Die();
    }

    public void CentiShock(On.Centipede.orig_Shock orig, Centipede self, PhysicalObject shockObj)
    {
        orig(self, shockObj);
        self.Die();
    }
}
