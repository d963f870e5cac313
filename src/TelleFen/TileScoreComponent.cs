/*
 * Component carrying a tile's score amount without ScoreComponent's source reference.
 */
using Entitas;

namespace TelleFen
{
    public sealed class TileScoreComponent : IComponent
    {
        public float amount;
    }
}
