using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    /// <summary>
    /// Turns the cell the shot attached to (the find-match source) into the move the match systems
    /// react to, then ends the phase in the same frame. The source stays until the next shot
    /// replaces it; the special tiles' systems read it.
    /// </summary>
    public sealed class MovePhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        readonly GameContext _gameContext;

        public MovePhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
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
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyMove);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            if (_gameStateContext.hasFindMatchSource)
            {
                var move = _gameContext.CreateEntity();
                move.AddMove(_gameStateContext.findMatchSource.entity);
                move.isCommand = true;
            }

            _gameStateContext.CreatePhaseFinishCommand(entities[0]);
        }
    }
}
