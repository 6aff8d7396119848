// Stands in for HookGen's On.* hooks: orig_ delegates and fields holding the hooks, run by the host.
using System;
using UnityEngine;

namespace On;

public class RainWorld
{
    public delegate void orig_OnModsInit(global::RainWorld self);
    /// <summary>
    /// HookGen declares each hook as an event of a hook_ delegate that detours the game method;
    /// here a plain Action field does nothing until something invokes it.
    /// </summary>
    public static Action<orig_OnModsInit, global::RainWorld> OnModsInit;
}

public class Creature
{
    public delegate void orig_Update(global::Creature self, bool eu);
    public static Action<orig_Update, global::Creature, bool> Update;
}

public class Player
{
    public delegate void orig_Jump(global::Player self);
    public delegate void orig_WallJump(global::Player self, int direction);
    public delegate void orig_ThrowObject(global::Player self, int grasp, bool eu);
    public delegate void orig_Update(global::Player self, bool eu);
    public static Action<orig_Jump, global::Player> Jump;
    public static Action<orig_WallJump, global::Player, int> WallJump;
    public static Action<orig_ThrowObject, global::Player, int, bool> ThrowObject;
    public static Action<orig_Update, global::Player, bool> Update;

    public class Tongue
    {
        public delegate void orig_Release(global::Player.Tongue self);
        public static Action<orig_Release, global::Player.Tongue> Release;
    }
}

public class Scavenger
{
    public delegate void orig_Throw(global::Scavenger self, Vector2 throwDir);
    public delegate void orig_TryToMeleeCreature(global::Scavenger self);
    public static Action<orig_Throw, global::Scavenger, Vector2> Throw;
    public static Action<orig_TryToMeleeCreature, global::Scavenger> TryToMeleeCreature;
}

public class Lizard
{
    public delegate void orig_CarryObject(global::Lizard self, bool eu);
    public static Action<orig_CarryObject, global::Lizard, bool> CarryObject;
}

public class Snail
{
    public delegate void orig_Click(global::Snail self);
    public static Action<orig_Click, global::Snail> Click;
}

public class Centipede
{
    public delegate void orig_Shock(global::Centipede self, PhysicalObject shockObj);
    public static Action<orig_Shock, global::Centipede, PhysicalObject> Shock;
}
