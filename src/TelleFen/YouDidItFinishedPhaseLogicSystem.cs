/*
 * When a YouDidIt component is added to a game entity, this calls YouDidIt on the current gameplay
 * game mode. It then marks that entity consumed and destroyed and finishes the gameState context's
 * current phase. Only the first collected entity is handled.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

namespace TelleFen
{
	public sealed class YouDidItFinishedPhaseLogicSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameStateContext _gameStateContext;

		public YouDidItFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.game)
		{
			_gameStateContext = contexts.gameState;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.YouDidIt.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			return true;
		}

		protected override void Execute(List<GameEntity> entities)
		{
			GameEntity entity = entities[0];
			
			Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.YouDidIt();

			entity.isConsumed = true;
			entity.isDestroyed = true;

			_gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
		}
	}
}
