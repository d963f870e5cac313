/*
 * Component pairing a score amount with the entity that produced it, filled by CreateScore.
 */
using Entitas;

namespace TelleFen
{
    public sealed class ScoreComponent : IComponent
    {
        public GameEntity source;
        public float amount;
    }
}
