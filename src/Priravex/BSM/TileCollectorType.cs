/*
 * Tile collector kinds; Default is zero, followed by Build and Coal.
 */
namespace Priravex.BSM {
    public enum TileCollectorType
    {
        Default,        
        Build,
        Coal
    }
}
