using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Moves added by tiles or the shop are shown after a delay: when it runs out the
    /// delayed-add-moves marker is removed (the HUD listens for that) and dropped.
    /// </summary>
    public sealed class AddMovesSystem : ReactiveSystem<GameEntity>
    {
        public AddMovesSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Delay.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isDelayedAddMoves && !entity.hasDelay;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                e.isDelayedAddMoves = false;
                e.isDestroyed = true;
            }
        }
    }
}
