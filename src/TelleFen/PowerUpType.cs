/*
 * Power-up kinds: DestroyLine at zero, then DestroyRange and DestroyVertical.
 */
namespace TelleFen
{
    public enum PowerUpType { DestroyLine, DestroyRange, DestroyVertical }
}
