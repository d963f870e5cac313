/*
 * Closes the phase when the BoardSwitch component is removed from a game entity. The entity, as
 * created by SwitchBoardPhaseLogicSystem, is marked consumed and the current phase is finished.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class SwitchBoardFinishedPhaseLogicSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameStateContext _gameStateContext;

		public SwitchBoardFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.game)
		{
			_gameStateContext = contexts.gameState;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			// The trigger is removal, so this runs only after something else strips BoardSwitch
			// from the command entity.
			return context.CreateCollector(GameMatcher.BoardSwitch.Removed());
		}

		protected override bool Filter(GameEntity entity)
		{
			return true;
		}

		protected override void Execute(List<GameEntity> entities)
		{
			GameEntity entity = entities[0];
			entity.isConsumed = true;

			_gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
		}
	}
}
