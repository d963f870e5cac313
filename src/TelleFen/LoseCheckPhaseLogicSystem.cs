/*
 * Reads the game context's lose conditions when a LoseCheck phase entity is activated, and writes
 * its results as commands in the game-state context: a turn finish, a change to the lose turn and
 * the phase finish.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    /// <summary>
    /// The LoseCheck phase ends the current turn and goes to the lose turn once a lose condition
    /// (such as running out of moves) is completed; it finishes at once either way.
    /// </summary>
    public sealed class LoseCheckPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        readonly IGroup<GameEntity> _loseConditions;

        public LoseCheckPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
            // Only conditions that are both LoseCondition and Active count; the group stays
            // current as entities change.
            _loseConditions = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.LoseCondition, GameMatcher.Active));
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyLoseCheck);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            bool lost = false;
            // OR over every condition: one completed condition is enough, e.g. three active with
            // one completed gives lost true; an empty group leaves it false.
            foreach (var condition in _loseConditions)
            {
                lost |= condition.isCompleted;
            }
            // Without a game mode or with an empty loseTurn, a completed condition does not change
            // the turn, yet the phase still finishes.
            if (lost && _gameStateContext.hasGameplayGameMode && !string.IsNullOrEmpty(_gameStateContext.gameplayGameMode.loseTurn))
            {
                _gameStateContext.CreateTurnFinishCommand(_gameStateContext.turnEntity);
                _gameStateContext.CreateGameModeChangeTurnCommand(_gameStateContext.gameplayGameMode.loseTurn);
            }
            // Only the first collected phase entity gets a finish command.
            _gameStateContext.CreatePhaseFinishCommand(entities[0]);
        }
    }
}
