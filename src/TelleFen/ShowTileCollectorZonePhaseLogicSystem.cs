/*
 * When a non-finished ShowTileCollectorZone phase is activated, this creates a game entity flagged
 * TileCollectorZoneShow and Command. The phase is not finished here.
 * ShowTileCollectorZoneFinishedPhaseLogicSystem reacts to that flag being added and closes the
 * phase.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
	public sealed class ShowTileCollectorZonePhaseLogicSystem : ReactiveSystem<GameStateEntity>
	{
		private readonly GameContext _gameContext;

		public ShowTileCollectorZonePhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
		{
			_gameContext = contexts.game;
		}

		protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
		{
			return context.CreateCollector(GameStateMatcher.Activated.Added());
		}

		protected override bool Filter(GameStateEntity entity)
		{
			return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyShowTileCollectorZone);
		}

		protected override void Execute(List<GameStateEntity> entities)
		{
			GameStateEntity entity = entities[0];

			createShowTileCollectorZoneCommand();
		}

		private void createShowTileCollectorZoneCommand()
		{
			// Setting TileCollectorZoneShow on this entity is what fires the collector in
			// ShowTileCollectorZoneFinishedPhaseLogicSystem.
			GameEntity entity = _gameContext.CreateEntity();
			entity.isTileCollectorZoneShow = true;
			entity.isCommand = true;
		}
	}
}
