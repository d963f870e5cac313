/*
 * Activates a win condition when a WinConditionActivate request is added: the referenced condition
 * is marked active, which puts it in the groups the win-condition update systems read, and the
 * request is consumed and flagged destroyed.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class WinConditionActivateSystem : ReactiveSystem<GameEntity>
    {
        public WinConditionActivateSystem( Contexts contexts ) : base( contexts.game )
        {
        }

        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.WinConditionActivate.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            return !entity.isConsumed;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            foreach( var item in entities )
            {
                item.winConditionActivate.winConditionEntity.isActive = true;
                item.isConsumed = true;
                item.isDestroyed = true;
            }
        }
    }
}
