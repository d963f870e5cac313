/*
 * When a game-state entity gains Activated while its phase id equals the wait-for-move key, every
 * game entity carrying either AI visited flag has both flags cleared.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Clears the AI's visited marks on cells and tiles when a new move is awaited.
    /// </summary>
    public sealed class AICleanCellsSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly IGroup<GameEntity> _visited;

        public AICleanCellsSystem(Contexts contexts) : base(contexts.gameState)
        {
            // AnyOf, so an entity marked with only one of the two flags is still reset.
            _visited = contexts.game.GetGroup(GameMatcher.AnyOf(GameMatcher.AICellVisited, GameMatcher.AITileVisited));
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyWaitForMove);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            // GetEntities gives an array, so clearing flags, which drops entities from the group,
            // does not disturb the loop.
            foreach (var e in _visited.GetEntities())
            {
                e.isAICellVisited = false;
                e.isAITileVisited = false;
            }
        }
    }
}
