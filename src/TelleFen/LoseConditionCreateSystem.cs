/*
 * Creates lose conditions from LoseConditionCreate requests: the level service looks up the
 * condition data by id and creates the condition with the requested amount. Each request is marked
 * consumed and destroyed afterward.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class LoseConditionCreateSystem : ReactiveSystem<GameEntity>
    {
        #region Fields
        private readonly GameContext _context;
        #endregion

        #region Constructor
        public LoseConditionCreateSystem( Contexts contexts ) : base( contexts.game )
        {
            _context = contexts.game;
        }
        #endregion

        #region ReactiveSystem
        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.LoseConditionCreate.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            return !entity.isConsumed;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            foreach( var item in entities )
            {
                // The amount comes from the request, not from the looked-up data, so one condition
                // definition can be created with different amounts.
                var data = _context.levelService.instance.GetLoseConditionData( item.loseConditionCreate.loseConditionId );
                _context.levelService.instance.CreateLoseCondition( data, item.loseConditionCreate.amount );

                item.isConsumed = true;
                item.isDestroyed = true;
            }
        }
        #endregion
    }
}
