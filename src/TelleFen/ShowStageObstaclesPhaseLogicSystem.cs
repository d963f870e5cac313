/*
 * Starts the show-stage-obstacle phase when an unfinished KeyShowStageObstacle phase entity is
 * activated. Each stage obstacle with a view that is not Activated is told to show itself through
 * its GameStageObstacle view. The current phase is then finished through the shared Contexts
 * instance in the same Execute call.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShowStageObstaclesPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameContext _gameContext;
        readonly IGroup<GameEntity> _stageObstacles;
        
        public ShowStageObstaclesPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameContext = contexts.game;
            // Group of stage elements with obstacle data and a view; unlike the finished system's
            // group, it does not require NotReady.
            _stageObstacles = _gameContext.GetGroup(GameMatcher.AllOf(
                GameMatcher.StageElement,
                GameMatcher.StageObstacleData,
                GameMatcher.View
            ));
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && 
                   !entity.isFinished && 
                   entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyShowStageObstacle);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var e = entities[0];
            
            if (_stageObstacles != null && _stageObstacles.count > 0)
            {
                foreach (var stageObst in _stageObstacles)
                {
                    // Already-activated obstacles are skipped. The view instance is cast directly
                    // to GameStageObstacle, so a view of another type throws an
                    // InvalidCastException.
                    if (stageObst.hasView && !stageObst.isActivated)
                    {
                        var gameStageObst = (GameStageObstacle) stageObst.view.instance;
                        gameStageObst.ShowObstacle();
                    }
                }
            }
            
            // Finishing happens even when the group is empty, so the phase does not stall when
            // there are no obstacles.
            Contexts.sharedInstance.gameState.CreatePhaseFinishCommand(
                Contexts.sharedInstance.gameState.currentPhase.entity
            );
        }
    }
}
