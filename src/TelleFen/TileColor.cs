/*
 * Tile colours. Any is zero and the default, and Count comes last with value 14, the number of
 * members before it.
 */
namespace TelleFen
{
    public enum TileColor { Any, None, Red, Blue, Green, Yellow, Purple, Black, White, Pink, Orange, Grey, Brown, Multicolor, Count }
}
