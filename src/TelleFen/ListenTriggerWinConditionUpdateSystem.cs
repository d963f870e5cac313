/*
 * Advances listen-trigger win conditions when named gameplay triggers fire. Each new
 * GameplayTrigger entity that is not consumed or destroyed is compared by name with every active,
 * uncompleted condition. Every match creates an entity with a WinConditionUpdate of -1 and spawns
 * the condition's step effects at the trigger's position. The trigger entity is not marked
 * consumed here.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class ListenTriggerWinConditionUpdateSystem : ReactiveSystem<GameEntity>
    {
        #region Fields
        private readonly GameContext _context;
        private IGroup<GameEntity> _winConds;
        #endregion

        #region Constructor
        public ListenTriggerWinConditionUpdateSystem( Contexts contexts ) : base( contexts.game )
        {
            _context = contexts.game;
            // Holds conditions with WinCondition, ListenTriggerWinCondition and Active; Entitas
            // keeps it current as conditions are activated.
            _winConds = contexts.game
                .GetGroup( GameMatcher.AllOf( GameMatcher.WinCondition, GameMatcher.ListenTriggerWinCondition, GameMatcher.Active ) );
        }
        #endregion

        #region ReactiveSystem
        protected override ICollector<GameEntity> GetTrigger( IContext<GameEntity> context )
        {
            return context.CreateCollector( GameMatcher.GameplayTrigger.Added() );
        }

        protected override bool Filter( GameEntity entity )
        {
            return !entity.isConsumed && !entity.isDestroyed;
        }

        protected override void Execute( List<GameEntity> entities )
        {
            // Without active listen-trigger conditions the batch is dropped, not held for later.
            if( _winConds != null && _winConds.count > 0 )
            {
                foreach( GameEntity item in entities )
                {
                    foreach( GameEntity winCond in _winConds )
                    {
                        if( !winCond.isCompleted && isValidForWinCondition( winCond, item.gameplayTrigger.name ) )
                        {
                            GameEntity entity = _context.CreateEntity();
                            entity.AddWinConditionUpdate( winCond, -1 );

                            if( winCond.hasWinConditionEffectConfig &&
                                winCond.winConditionEffectConfig.stepEffectIds != null &&
                                winCond.winConditionEffectConfig.stepEffectIds.Count > 0 )
                            {
                                foreach( string id in winCond.winConditionEffectConfig.stepEffectIds )
                                {
                                    // The trigger's position is read without a hasPosition check,
                                    // so triggers that match need a Position component.
                                    _context.effectService.instance.CreateEffect(
                                        id,
                                        item.position.value,
                                        item.hasView ? item.view.instance : null,
                                        true );
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region PRIVATE
        /// <summary>
        /// Names must be nonempty on both sides and equal by ordinal, case-sensitive comparison; an
        /// empty trigger name never matches.
        /// </summary>
        private bool isValidForWinCondition( GameEntity winCond, string triggerName )
        {
            return winCond != null &&
                   winCond.hasListenTriggerWinCondition &&
                   !string.IsNullOrEmpty( triggerName ) &&
                   !string.IsNullOrEmpty( winCond.listenTriggerWinCondition.triggerName ) &&
                   winCond.listenTriggerWinCondition.triggerName.Equals( triggerName );
        }
        #endregion
    }
}
