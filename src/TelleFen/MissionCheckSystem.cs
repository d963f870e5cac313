/*
 * When the mission-check flag is added to a game entity that is not consumed, this has the current
 * gameplay game mode report and clear the destroyed tiles and layers. It then marks the entity
 * consumed and destroyed so that DestroySystem removes it.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class MissionCheckSystem : ReactiveSystem<GameEntity>
	{
		public MissionCheckSystem(Contexts contexts) : base(contexts.game)
		{
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.MissionCheck.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			return !entity.isConsumed;
		}

        protected override void Execute(List<GameEntity> entities)
        {
            // Only the first collected entity is marked, while the check itself covers all
            // accumulated stats at once.
            GameEntity entity = entities[0];
            GameplayGameMode gameModeController = GameManager.instance.CurrentGameplayGameMode;
            gameModeController.CheckTilesMissions();
            entity.isConsumed = true;
            entity.isDestroyed = true;
        }
	}
}
