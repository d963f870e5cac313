/*
 * Starts the level-setup phase when it is activated by creating a level-initialize command in the
 * game context. SetupLevelFinishedPhaseLogicSystem finishes the phase when that command's flag is
 * removed.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    public sealed class SetupLevelPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameContext _gameContext;

        public SetupLevelPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameContext = contexts.game;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished
                                   && entity.phase.id.Equals(PhaseSchema.KeySetupLevel);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var phaseEntity = entities[0];

            _gameContext.CreateLevelInitializeCommand();
        }
    }
}
