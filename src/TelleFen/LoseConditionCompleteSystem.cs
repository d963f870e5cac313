/*
 * Marks a lose condition completed when a LoseConditionComplete request arrives, then passes it on
 * by creating a new entity with a LoseConditionFinish request for the same condition. Each request
 * is consumed and flagged destroyed after handling, so the complete-then-finish chain runs once
 * per request.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class LoseConditionCompleteSystem : ReactiveSystem<GameEntity>
    {
        #region Fields
        private readonly GameContext _context;
        #endregion

        #region Constructor
        public LoseConditionCompleteSystem( Contexts contexts ) : base( contexts.game )
        {
            _context = contexts.game;
        }
        #endregion

        #region ReactiveSystem
        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.LoseConditionComplete.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            return !entity.isConsumed;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            foreach( var item in entities )
            {
                item.loseConditionComplete.loseConditionEntity.isCompleted = true;

                // A separate entity carries the finish request, so the finish step reacts to it
                // independently of this request's cleanup.
                var entity = _context.CreateEntity();
                entity.AddLoseConditionFinish( item.loseConditionComplete.loseConditionEntity );

                item.isConsumed = true;
                item.isDestroyed = true;
            }
        }
        #endregion
    }
}
