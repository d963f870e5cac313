/*
 * When a non-finished Win phase is activated, this creates a level-win command in the game context
 * and finishes that phase within the same Execute, so the phase does not wait on the win handling.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
	public sealed class WinPhaseLogicSystem : ReactiveSystem<GameStateEntity>
	{
		private readonly GameStateContext _gameStateContext;
		private readonly GameContext _gameContext;

		public WinPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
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
			return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyWin);
		}

		protected override void Execute(List<GameStateEntity> entities)
		{
			GameStateEntity entity = entities[0];
			
			_gameContext.CreateLevelWinCommand();

			_gameStateContext.CreatePhaseFinishCommand(entity);
		}
	}
}
