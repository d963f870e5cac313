/*
 * When a non-finished SpecialTileActions phase is activated, this creates a game entity flagged
 * SpecialActions, Command and Consumed. It then finishes the current phase within the same
 * Execute, so the phase does not wait for those actions.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
	public sealed class SpecialActionsPhaseLogicSystem : ReactiveSystem<GameStateEntity>
	{
		private readonly GameContext _context;
		private readonly GameStateContext _gameStateContext;

		public SpecialActionsPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
		{
			_context = contexts.game;
			_gameStateContext = contexts.gameState;
		}

		protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
		{
			return context.CreateCollector(GameStateMatcher.Activated.Added());
		}

		protected override bool Filter(GameStateEntity entity)
		{
			return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeySpecialTileActions);
		}

		protected override void Execute(List<GameStateEntity> entities)
		{
			GameStateEntity phaseEntity = entities[0];
			
			// Create the special action command
			GameEntity entity = _context.CreateEntity();
			entity.isSpecialActions = true;			
			entity.isCommand = true;

			// Signal that the command was consumed
			entity.isConsumed = true;

			// The finish targets the context's current phase rather than phaseEntity, the
			// activated entity taken from the trigger.
			_gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
		}
	}
}
