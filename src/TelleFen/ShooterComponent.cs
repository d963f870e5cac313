/*
 * Unique game-context component bundling a shooter controller with its aim id, ball limits, total
 * moves, minimum aim angle, sound config and weighted tile spawn probabilities.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game, Unique]
    public sealed class ShooterComponent : IComponent
    {
        public IShooterController instance;

		public string aimId;
        public int maxBalls;
        public int minBalls;
        public int totalMoves;
        public float minAimAngle;
        public ShooterSoundConfigData soundConfig;
        public List<SpawnTileProbability> tilesProbability;
    }
}
