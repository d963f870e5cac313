/*
 * Handles StageDestroy commands. It flags the referenced stage entity destroyed, then flags the
 * command itself destroyed, even when the stage reference is null.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Destroys the stage named by the command.
    /// </summary>
    public sealed class StageDestroySystem : ReactiveSystem<GameEntity>
    {
        public StageDestroySystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.StageDestroy.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Commands already flagged destroyed are skipped, so each one is handled only once.
            return entity.hasStageDestroy && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                if (e.stageDestroy.stageEntity != null)
                {
                    e.stageDestroy.stageEntity.isDestroyed = true;
                }
                e.isDestroyed = true;
            }
        }
    }
}
