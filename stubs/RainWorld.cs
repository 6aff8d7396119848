// Stands in for Rain World: only what the plugin calls, kept where it can be read.
using System.Collections.Generic;
using UnityEngine;

public class RainWorld
{
}

public class SoundID
{
    public readonly string value;

    public SoundID(string value, bool register)
    {
        this.value = value;
    }
}

public class Room
{
    public List<SoundID> sounds = new();
    public List<object> objects = new();

    /// <summary>
    /// The game plays the sound at the given pan, volume and pitch; this stub ignores those and
    /// only records the SoundID.
    /// </summary>
    public void PlaySound(SoundID sound, float pan, float volume, float pitch) => sounds.Add(sound);
    public void AddObject(object obj) => objects.Add(obj);
}

public class BodyChunk
{
    public Vector2 pos;
}

public class PhysicalObject
{
    public Room room;
    public BodyChunk firstChunk = new();
}

public class Creature : PhysicalObject
{
    public int stun, blind, deaf;
    public bool dead;
    public PhysicalObject[] grasps = new PhysicalObject[2];

    public void Stun(int time) => stun += time;
    public void Blind(int time) => blind = time;
    public void Deafen(int time) => deaf = time;
    public void Die() => dead = true;
    public void LoseAllGrasps() => grasps[0] = grasps[1] = null;
}

public class SlugcatStats
{
    public int throwingSkill = 1, maxFood = 7, foodToHibernate = 4;
}

public class Player : Creature
{
    public SlugcatStats slugcatStats = new();

    public void SaintStagger(int time)
    {
    }

    // Runs its hook, as in the game.
    public void ThrowObject(int grasp, bool eu) => On.Player.ThrowObject((self, g, e) => self.grasps[g] = null, this, grasp, eu);

    public class Tongue
    {
        public Player player;
    }
}

public class Scavenger : Creature
{
}

public class Lizard : Creature
{
}

public class Snail : Creature
{
}

public class Centipede : Creature
{
}

public class Explosion
{
    public Explosion(params object[] args)
    {
    }
}
