/*
 * Starts turns from TurnStart commands. Each command's id is looked up through the registered turn
 * service. A known turn replaces the unique Turn component with that data, the command's count and
 * an empty currentPhase. It then resets the Activated and Finished flags and issues a TurnActivate
 * command, which starts the first phase. An unknown id changes nothing, and each command entity is
 * flagged destroyed.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class TurnStartSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameStateContext _context;
        
        public TurnStartSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.TurnStart.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in entities)
            {
                string turnId = e.turnStart.id;
                int turnCount = e.turnStart.count;

                TurnData turnData = _context.turnService.instance.GetTurnData(turnId);

                if (turnData != null)
                {
                    // ReplaceTurn creates the unique turn entity if none exists yet, so turnEntity
                    // is set by the next line.
                    _context.ReplaceTurn(turnData.id, turnCount, turnData.loop, turnData.phasesIds, string.Empty);
                    if (_context.turnEntity != null)
                    {
                        _context.turnEntity.isActivated = false;
                        _context.turnEntity.isFinished = false;
                    }
                    _context.CreateTurnActivateCommand(_context.turnEntity);
                }

                e.isDestroyed = true;
            }
        }
    }
}
