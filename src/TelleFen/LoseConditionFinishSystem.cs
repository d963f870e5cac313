/*
 * Marks a lose condition finished when a LoseConditionFinish request is added, then consumes the
 * request and flags it destroyed. These requests are created by LoseConditionCompleteSystem,
 * making this the last step of that chain.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class LoseConditionFinishSystem : ReactiveSystem<GameEntity>
    {
        public LoseConditionFinishSystem( Contexts contexts ) : base( contexts.game )
        {
        }

        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.LoseConditionFinish.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            return !entity.isConsumed;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            foreach( var item in entities )
            {
                item.loseConditionFinish.loseConditionEntity.isFinished = true;

                item.isConsumed = true;
                item.isDestroyed = true;
            }
        }
    }
}
