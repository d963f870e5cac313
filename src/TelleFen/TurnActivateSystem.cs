/*
 * Handles TurnActivate commands. For the referenced turn entity it either starts the next phase in
 * the turn's phase list or, when none remain, finishes the turn and asks the game mode for the
 * next one. Each command entity is flagged destroyed afterwards. TurnStartSystem and
 * TurnLogicSystem create these commands.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class TurnActivateSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameStateContext _context;
        
        public TurnActivateSystem(Contexts contexts)
            : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.TurnActivate.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in entities)
            {
                GameStateEntity turnEntity = e.turnActivate.turnEntity;

                if (hasPhasesRemaining(turnEntity))
                {
                    startNextPhase(turnEntity);
                }
                else
                {
                    finishTurn(turnEntity);
                }

                e.isDestroyed = true;
            }
        }

        /// <summary>
        /// Phases remain when no phase has started yet or the current one is not the last. With
        /// phases [a, b, c]: an empty currentPhase gives true, b gives true, c gives false, and an
        /// id not in the list gives false. A null turn, or a missing or empty list, also gives
        /// false.
        /// </summary>
        private bool hasPhasesRemaining(GameStateEntity turnEntity)
        {
            bool flag = false;
            if (turnEntity != null && turnEntity.hasTurn && turnEntity.turn.phases != null &&
                turnEntity.turn.phases.Count > 0)
            {
                if (!string.IsNullOrEmpty(turnEntity.turn.currentPhase))
                {
                    int index = turnEntity.turn.phases.IndexOf(turnEntity.turn.currentPhase);
                    flag = index != -1 && index < turnEntity.turn.phases.Count - 1;
                }
                else
                {
                    flag = true;
                }
            }

            return flag;
        }

        /// <summary>
        /// Starts at index 0 when currentPhase is empty, otherwise one past the current phase, so
        /// the order is a, then b, then c. currentPhase is updated before the phase service is
        /// called.
        /// </summary>
        private void startNextPhase(GameStateEntity turnEntity)
        {
            if (turnEntity != null && turnEntity.hasTurn && turnEntity.turn.phases != null &&
                turnEntity.turn.phases.Count > 0)
            {
                int index = 0;
                if (!string.IsNullOrEmpty(turnEntity.turn.currentPhase))
                {
                    index = turnEntity.turn.phases.IndexOf(turnEntity.turn.currentPhase) + 1;
                }

                string phaseId = turnEntity.turn.phases[index];

                turnEntity.turn.currentPhase = phaseId;

                createPhase(phaseId);
            }
        }

        private void createPhase(string phaseId)
        {
            _context.phaseService.instance.StartPhase(_context, phaseId);
        }

        /// <summary>
        /// The TurnFinish command copies the turn's id and count, which TurnFinishSystem compares
        /// against the current turn.
        /// </summary>
        private void finishTurn(GameStateEntity turnEntity)
        {
            _context.CreateTurnFinishCommand(turnEntity);
            _context.CreateGameModeNextTurnCommand();
        }
    }
}
