/*
 * Keeps moves lose conditions in step with the moves counter in the game-state context. When the
 * Moves component is added or removed, the current moves count is sent to each moves lose
 * condition as a LoseConditionUpdate, which replaces the condition's amount. A completed condition
 * is reopened when moves are above zero again, so adding moves after running out brings it back.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class MovesLoseConditionUpdateSystem : ReactiveSystem<GameStateEntity>
    {
        #region Fields
        private readonly GameContext _context;
        private IGroup<GameEntity> _loseConds;
        #endregion

        #region Constructor
        public MovesLoseConditionUpdateSystem( Contexts contexts ) : base( contexts.gameState )
        {
            _context = contexts.game;
            _loseConds = contexts.game
                .GetGroup( GameMatcher.AllOf( GameMatcher.LoseCondition, GameMatcher.MovesLoseCondition ) );
        }
        #endregion

        #region ReactiveSystem
        protected override ICollector<GameStateEntity> GetTrigger( IContext<GameStateEntity> context )
        {
            return context.CreateCollector( GameStateMatcher.Moves.AddedOrRemoved() );
        }

        protected override bool Filter( GameStateEntity entity )
        {
            return true;
        }

        protected override void Execute( List<GameStateEntity> entities )
        {
            if( _loseConds != null && _loseConds.count > 0 )
            {
                foreach( GameStateEntity item in entities )
                {
                    // Read once per trigger entity from the shared game-state context, and the
                    // same value goes to every condition.
                    int count = Contexts.sharedInstance.gameState.moves.count;
                    foreach( GameEntity loseCond in _loseConds )
                    {
                        // Uncompleted conditions are updated whenever valid; completed ones only
                        // when moves remain. Example: a completed condition with count 0 is left
                        // as is, while with count 2 it is reopened and its amount set to 2.
                        if( !loseCond.isCompleted || ( loseCond.isCompleted && count > 0 )  )
                        {
                            if( isValidForLoseCondition( loseCond, item ) )
                            {
								loseCond.isCompleted = false;
                                GameEntity entity = _context.CreateEntity();
                                entity.AddLoseConditionUpdate( loseCond, count );
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region PRIVATE
        /// <summary>
        /// Requires the condition to carry the MovesLoseCondition flag; the trigger entity only has
        /// to be non-null.
        /// </summary>
        private bool isValidForLoseCondition( GameEntity condData, GameStateEntity entity )
        {
            return condData != null && condData.isMovesLoseCondition && entity != null;
        }
        #endregion
    }
}
