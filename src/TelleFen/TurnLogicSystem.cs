/*
 * Drives phase progression for the game state. It collects entities whose Delay was removed and
 * entities that gained PhaseFinish. An unfinished turn entity coming off a delay gets a
 * TurnActivate command, which TurnActivateSystem resolves. A PhaseFinish for the current turn
 * starts the next phase, or finishes the turn and requests the next one from the game mode when
 * none is left. PhaseFinish entities for another turn id are ignored.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class TurnLogicSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameStateContext _context;
        
        public TurnLogicSystem(Contexts contexts): base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Delay.Removed(), GameStateMatcher.PhaseFinish.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            // PhaseFinish entities always pass. Turn entities pass only while not finished, and
            // any other entity whose Delay was removed is dropped.
            return (entity.hasPhaseFinish || (entity.hasTurn && !entity.isFinished));
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            // Every collected entity in the batch is handled in order.
            foreach (GameStateEntity entity in entities)
            {
                if (entity.hasTurn)
                {
                    _context.CreateTurnActivateCommand(entity);
                }
                else
                {
                    GameStateEntity turnEntity = getCurrentTurnEntity();

                    // The finishing phase's turnId is compared with the unique Turn's id, so
                    // phases left over from another turn do not advance this one.
                    if (entity.phaseFinish.phaseEntity.phase.turnId.Equals(turnEntity.turn.id))
                    {
                        if (hasPhasesRemaining(turnEntity))
                        {
                            startNextPhase(turnEntity);
                        }
                        else
                        {
                            finishTurn(turnEntity);
                        }
                    }
                }
            }
        }

        private GameStateEntity getCurrentTurnEntity()
        {
            return _context.hasTurn ? _context.turnEntity : null;
        }

        /// <summary>
        /// Same rule as in TurnActivateSystem: with phases [a, b], an empty currentPhase or a gives
        /// true, while b or an unknown id gives false.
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
        /// Advances currentPhase to the next id before asking the phase service to start it; from
        /// an empty currentPhase it picks index 0.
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
        /// Does nothing for a null turn. Otherwise the finish command is created before the
        /// next-turn command.
        /// </summary>
        private void finishTurn(GameStateEntity turnEntity)
        {
            if (turnEntity != null)
            {
                _context.CreateTurnFinishCommand(turnEntity);
                _context.CreateGameModeNextTurnCommand();
            }
        }
    }
}
