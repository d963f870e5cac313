/*
 * Starts the character-setup phase when it is activated by adding a character-initialize command
 * to the game context. The phase remains open until SetupCharacterFinishedPhaseLogicSystem sees
 * that flag removed and issues the finish.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    public sealed class SetupCharacterPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameContext _gameContext;

        public SetupCharacterPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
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
                                   && entity.phase.id.Equals(PhaseSchema.KeySetupCharacter);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var phaseEntity = entities[0];

            createCharacterInitializeCommand();
        }

        /// <summary>
        /// The character-initialize flag and the generic command flag are set on one new entity.
        /// </summary>
        void createCharacterInitializeCommand()
        {
            var command = _gameContext.CreateEntity();
            command.isCharacterInitialize = true;
            command.isCommand = true;
        }
    }
}
