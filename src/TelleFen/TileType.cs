/*
 * Tile kinds with Any at zero. None and Error sit mid-list, so default(TileType) is Any, not None.
 * Inserting members shifts the numeric values of those after them.
 */
namespace TelleFen
{
    public enum TileType { Any, Normal, Explosive, DestroyLine, Rescue, Blocker, BigRange01, TriangleRange01, Special, Butterfly, DestroyVerticalLine, DestroyDirectionalLine, Mimetic, HiddenColor, DestroySameColor, DestroyableBlocker, MimeticV2, MoreLess, ExplosivePU, DestroyLinePU, DestroyVerticalLinePU, AddMoves, None, Error, Test, ChangeColor, Change }
}
