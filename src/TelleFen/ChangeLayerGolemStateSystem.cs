/*
 * On each batch of RemoveMove additions in the game-state context, flips the open flag of every
 * active golem layer in the game context once, regardless of how many moves the batch holds.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Golem layers open and close in turn with every move taken.
    /// </summary>
    public sealed class ChangeLayerGolemStateSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly IGroup<GameEntity> _layers;

        public ChangeLayerGolemStateSystem(Contexts contexts) : base(contexts.gameState)
        {
            _layers = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.GolemLayer, GameMatcher.Active));
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.RemoveMove.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return true;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var layer in _layers.GetEntities())
            {
                // Destroyed layers keep their last state. Two batches bring a layer back to where
                // it started, for example closed, then open, then closed again.
                if (!layer.isLayerDestroyed)
                {
                    layer.isGolemLayerOpen = !layer.isGolemLayerOpen;
                }
            }
        }
    }
}
