/*
 * Turns on a lose condition when a LoseConditionActivate request entity is added: the referenced
 * condition entity is marked active, and the request is marked consumed and destroyed so it is
 * handled once.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class LoseConditionActivateSystem : ReactiveSystem<GameEntity>
    {
        public LoseConditionActivateSystem( Contexts contexts ) : base( contexts.game )
        {
        }

        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.LoseConditionActivate.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            return !entity.isConsumed;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            foreach( var item in entities )
            {
                item.loseConditionActivate.loseConditionEntity.isActive = true;
                item.isConsumed = true;
                item.isDestroyed = true;
            }
        }
    }
}
