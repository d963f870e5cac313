/*
 * Reacts when a game-state entity gains Activated. Filter passes only an unfinished phase whose id
 * is the Lose key. The lose command is a new entity in the game context, flagged as both LevelLose
 * and Command, which leaves the handling of the loss to the systems that consume it.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    /// <summary>
    /// Issues the level-lose command and finishes the lose phase in the same frame.
    /// </summary>
    public sealed class LosePhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        readonly GameContext _gameContext;

        public LosePhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
            _gameContext = contexts.game;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyLose);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            // Entitas calls Execute only with a non-empty list, so entities[0] always exists. Only
            // that first entity is handled.
            GameStateEntity entity = entities[0];

            GameEntity command = _gameContext.CreateEntity();
            command.isLevelLose = true;
            // Without the Command flag, the entity is just a LevelLose marker and not a command.
            command.isCommand = true;

            _gameStateContext.CreatePhaseFinishCommand(entity);
        }
    }
}
