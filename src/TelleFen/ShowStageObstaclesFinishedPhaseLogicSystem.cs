/*
 * Finishes the show-stage-obstacle phase once every stage obstacle is ready. It reacts to NotReady
 * being removed from a stage element with obstacle data. When no entity is left that combines
 * stage element, obstacle data, view and NotReady, it finishes the current phase, but only if the
 * current phase id is KeyShowStageObstacle.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShowStageObstaclesFinishedPhaseLogicSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _gameContext;
        readonly GameStateContext _gameStateContext;
        /// <summary>
        /// Live group of obstacles still carrying NotReady; an empty group means the last one has
        /// become ready.
        /// </summary>
        readonly IGroup<GameEntity> _stageObstacles;
        
        public ShowStageObstaclesFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
            _gameStateContext = contexts.gameState;
            _stageObstacles = _gameContext.GetGroup(GameMatcher.AllOf(
                GameMatcher.StageElement,
                GameMatcher.StageObstacleData,
                GameMatcher.View,
                GameMatcher.NotReady
            ));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.NotReady.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isStageElement && entity.hasStageObstacleData;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var e = entities[0];

            // Example: three obstacles lose NotReady over several frames; only after the third
            // does the group count reach 0 and the phase finish.
            if (_stageObstacles == null || _stageObstacles.count <= 0)
            {
                if (isValidPhase())
                {
                    _gameStateContext.CreatePhaseFinishCommand(
                        _gameStateContext.currentPhase.entity
                    );
                }
            }
        }

        /// <summary>
        /// Checks the context's current phase rather than the collected entity, so NotReady
        /// removals during other phases finish nothing; a null or empty id counts as not valid.
        /// </summary>
        private bool isValidPhase()
        {
            return !string.IsNullOrEmpty(_gameStateContext.currentPhase.id) &&
                   _gameStateContext.currentPhase.id.Equals(
                       ZalvaNexLogic.PhaseSchema.KeyShowStageObstacle);
        }
    }
}
