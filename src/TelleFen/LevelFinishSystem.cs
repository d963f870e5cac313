/*
 * Reacts to a LevelFinish component being added by running the finish steps once for the batch and
 * marking the first collected entity consumed.
 */
using Entitas;
using System.Collections.Generic;


namespace TelleFen
{
    public sealed class LevelFinishSystem : ReactiveSystem<GameEntity>
    {
        public LevelFinishSystem( Contexts contexts ) : base( contexts.game )
        {
        }

        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.LevelFinish.Added() );
        }


        protected override bool Filter( GameEntity entity )
        {
            return !entity.isDestroyed;
        }


        protected override void Execute( List<GameEntity> entities )
        {
            var item = entities[0];

            finishActions();

            item.isConsumed = true;
        }


        /// <summary>
        /// Performs no action, so the reaction's only effect is the consumed flag set in Execute.
        /// </summary>
        private void finishActions()
        {
        }
    }
}
