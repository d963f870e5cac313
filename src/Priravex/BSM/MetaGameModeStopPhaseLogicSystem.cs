/*
 * Reacts to a phase being activated in the gameState context. When the activated phase is the
 * unfinished game-mode-stop phase, the system issues a game mode stop command and a finish command
 * for that phase.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;
using ZalvaNexLogic;
using UnityEngine;

namespace Priravex.BSM
{
    public sealed class MetaGameModeStopPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameStateContext _context;

        public MetaGameModeStopPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            // Cuando está activa la fase de Stop, ejecuto la lógica
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            // Phases with any other id, or already finished, are ignored.
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyGameModeStop);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            // Only the first matching phase is handled in each run.
            GameStateEntity phaseEntity = entities[0];
            _context.CreateGameModeStopCommand();
            _context.CreatePhaseFinishCommand(phaseEntity);
        }
    }
}
