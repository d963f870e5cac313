/*
 * Starts the camera-setup phase when it is activated by adding a camera-initialize command to the
 * game context. The phase stays open until SetupCameraFinishedPhaseLogicSystem sees that flag
 * removed.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    public sealed class SetupCameraPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameContext _gameContext;

        public SetupCameraPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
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
                && entity.phase.id.Equals(PhaseSchema.KeySetupCamera);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var phaseEntity = entities[0];

            createCameraInitializeCommand();
        }

        /// <summary>
        /// The camera-initialize flag and the generic command flag are set on one new entity.
        /// </summary>
        void createCameraInitializeCommand()
        {
            var command = _gameContext.CreateEntity();
            command.isCameraInitialize = true;
            command.isCommand = true;
        }
    }
}
