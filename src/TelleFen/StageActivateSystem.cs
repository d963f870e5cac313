/*
 * Handles StageActivate commands. It marks the referenced stage entity active, turns its view
 * instance on when the stage has one, and then destroys the command entity.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Activates the stage and shows its view.
    /// </summary>
    public sealed class StageActivateSystem : ReactiveSystem<GameEntity>
    {
        public StageActivateSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.StageActivate.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Commands already flagged destroyed are skipped, so a command collected twice does
            // not run again.
            return entity.hasStageActivate && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                var stage = e.stageActivate.stageEntity;
                if (stage != null)
                {
                    stage.isActive = true;
                    // A stage with no view, or with a view whose instance is not yet set, only
                    // gets the isActive flag.
                    if (stage.hasView && stage.view.instance != null)
                    {
                        stage.view.instance.Active = true;
                    }
                }
                // The command is destroyed even when its stage reference is null, so each command
                // runs only once.
                e.isDestroyed = true;
            }
        }
    }
}
