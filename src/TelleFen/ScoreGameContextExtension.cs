using Entitas;
using Priravex.Common;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Score context extensions. Score entity factory
    /// </summary>
    public static class ScoreGameContextExtension
    {
        /// <summary>
        /// Creates a Score entity
        /// </summary>
        /// <returns>Score entity.</returns>
        public static GameEntity CreateScore(this GameContext context, GameEntity source, float amount)
        {
            var entity = context.CreateEntity();
            // Records the score event. Its consumers are outside this file.
            entity.AddScore(source, amount);

            return entity;
        }
    }
}
