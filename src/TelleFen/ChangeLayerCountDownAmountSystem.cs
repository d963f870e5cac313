/*
 * Reacts to RemoveMove being added in the game-state context. Once per batch, however many move
 * entities were collected, it lowers the Amount of every active countdown layer in the game
 * context by one and queues a layer destroy command when the amount runs out.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Each move taken lowers the moves a countdown layer still gives; at zero the layer goes.
    /// </summary>
    public sealed class ChangeLayerCountDownAmountSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _layers;

        public ChangeLayerCountDownAmountSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.game;
            _layers = _context.GetGroup(GameMatcher.AllOf(GameMatcher.MovesCountDownLayer, GameMatcher.Amount, GameMatcher.Active));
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
                // Layers already being destroyed keep their amount and get no second destroy
                // command.
                if (layer.isLayerDestroyed)
                {
                    continue;
                }
                int amount = layer.amount.value - 1;
                layer.ReplaceAmount(amount);
                // The <= test also catches layers at zero or below: an amount of 1 becomes 0 and
                // is destroyed, and 0 becomes -1 and is destroyed as well.
                if (amount <= 0)
                {
                    _context.CreateLayerDestroyCommand(layer);
                }
            }
        }
    }
}
