/*
 * When the HUD-initialise flag is added to a game entity that is not consumed, this asks the
 * current gameplay game mode to initialise its HUD and then clears the flag.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class HudInitializeSystem : ReactiveSystem<GameEntity>
	{
		public HudInitializeSystem(Contexts contexts) : base(contexts.game)
		{
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.HudInitialize.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			return !entity.isConsumed;
		}

        protected override void Execute(List<GameEntity> entities)
        {
            // Only the first collected entity is handled; clearing its flag lets a later set
            // trigger again, while others collected in the same pass keep theirs.
            GameEntity entity = entities[0];
            GameplayGameMode gameModeController = GameManager.instance.CurrentGameplayGameMode;
            gameModeController.InitHUD();
            entity.isHudInitialize = false;
        }
	}
}
