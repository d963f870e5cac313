/*
 * Applies LoseConditionUpdate requests by replacing the condition's amount with the requested
 * value, an absolute count rather than a change. When the new amount is zero or below, a
 * LoseConditionComplete request is created for the condition. Each request is consumed and flagged
 * destroyed.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class LoseConditionUpdateSystem : ReactiveSystem<GameEntity>
    {
        #region Fields
        private readonly GameContext _context;
        #endregion

        #region Constructor
        public LoseConditionUpdateSystem( Contexts contexts ) : base( contexts.game )
        {
            _context = contexts.game;
        }
        #endregion

        #region ReactiveSystem
        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.LoseConditionUpdate.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            return !entity.isConsumed;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            foreach( var item in entities )
            {
                item.loseConditionUpdate.loseConditionEntity.ReplaceAmount( item.loseConditionUpdate.amount );

                // Example: updating a condition to 0 creates a complete request, updating it to 3
                // does not, and a negative value also completes it.
                if( item.loseConditionUpdate.loseConditionEntity.amount.value <= 0 )
                {
                    var entity = _context.CreateEntity();
                    entity.AddLoseConditionComplete( item.loseConditionUpdate.loseConditionEntity );
                }

                item.isConsumed = true;
                item.isDestroyed = true;
            }
        }
        #endregion
    }
}
