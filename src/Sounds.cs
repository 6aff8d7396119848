/*
 * Holds the custom stun sound ID, which is registered at plugin enable.
 */
namespace CrippledWorld;

public static class Sounds
{
    public static SoundID CrippledStun { get; private set; }
    internal static void Initialize()
    {
        CrippledStun = new SoundID("Crippled_Stun", true);
    }
}
