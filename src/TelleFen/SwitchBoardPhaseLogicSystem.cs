/*
 * When a non-finished SwitchBoard phase is activated, this creates a command entity whose
 * BoardSwitch component carries the level's active and next board entities. The phase stays open
 * until SwitchBoardFinishedPhaseLogicSystem sees BoardSwitch removed.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
	public sealed class SwitchBoardPhaseLogicSystem : ReactiveSystem<GameStateEntity>
	{
		private readonly GameContext _gameContext;

		public SwitchBoardPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
		{
			_gameContext = contexts.game;
		}

		protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
		{
			return context.CreateCollector(GameStateMatcher.Activated.Added());
		}

		protected override bool Filter(GameStateEntity entity)
		{
			return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeySwitchBoard);
		}

		protected override void Execute(List<GameStateEntity> entities)
		{
			GameStateEntity entity = entities[0];

			createSwitchBoardCommand();
		}

		private void createSwitchBoardCommand()
		{
			GameEntity entity = _gameContext.CreateEntity();
			// This reads the unique level component, so the level has to exist in the game context
			// when the phase activates.
			entity.AddBoardSwitch(_gameContext.level.activeBoardEntity, _gameContext.level.nextBoardEntity);
			entity.isCommand = true;
		}
	}
}
