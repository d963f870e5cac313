/*
 * Completes the ShowTileCollectorZone phase when some game entity gains TileCollectorZoneShow,
 * which ShowTileCollectorZonePhaseLogicSystem sets on the command entity it creates. That entity
 * is marked consumed and destroyed, then the current phase is finished.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
	public sealed class ShowTileCollectorZoneFinishedPhaseLogicSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameStateContext _gameStateContext;

		public ShowTileCollectorZoneFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.game)
		{
			_gameStateContext = contexts.gameState;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.TileCollectorZoneShow.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			return true;
		}

		protected override void Execute(List<GameEntity> entities)
		{
			GameEntity entity = entities[0];
			entity.isConsumed = true;
			entity.isDestroyed = true;

			// This finishes whatever phase is current in the gameState context, not an entity
			// taken from the trigger.
			_gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
		}
	}
}
