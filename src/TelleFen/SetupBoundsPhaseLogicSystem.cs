/*
 * Handles the bounds-setup phase when it is activated. The phase finishes at once when the game is
 * restarting or the bounds already exist. Otherwise, a bounds-initialize command is created, and
 * SetupBoundsFinishedPhaseLogicSystem finishes the phase when that command's flag is removed.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    public sealed class SetupBoundsPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameContext _gameContext;

        /// <summary>
        /// Holds game entities that carry all four bound components together.
        /// </summary>
        readonly IGroup<GameEntity> _gameBounds;

        public SetupBoundsPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameContext = contexts.game;
            _gameBounds = _gameContext.GetGroup (GameMatcher.AllOf (
                GameMatcher.TopBound,
                GameMatcher.BottomBound,
                GameMatcher.LeftBound,
                GameMatcher.RightBound));
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished
                && entity.phase.id.Equals(PhaseSchema.KeySetupBounds);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var phaseEntity = entities[0];

            // The group must hold exactly four such entities for setup to be skipped. For example,
            // a count of 4 finishes the phase directly, while 0 creates the initialize command.
            if (Contexts.sharedInstance.gameState.isRestarting || (_gameBounds != null && _gameBounds.count == 4))
            {
                // Uses the shared Contexts instance rather than the contexts passed to the
                // constructor.
                Contexts.sharedInstance.gameState.CreatePhaseFinishCommand(Contexts.sharedInstance.gameState.currentPhase.entity);
            }
            else
            {
                createBoundInitializeCommand();
            }
        }

        void createBoundInitializeCommand()
        {
            var command = _gameContext.CreateEntity();
            command.isBoundsInitialize = true;
            command.isCommand = true;
        }
    }
}
