using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
	/// <summary>
	/// The continue offer's answer: a bought continue (its moves already added) refills the
	/// shooter, ends the lose turn and play goes on in the default turn; a declined one finishes
	/// the phase, so the lose turn goes on to the loss.
	/// </summary>
	public sealed class ContinueLoseFinishedPhaseLogicSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _context;
		private readonly GameStateContext _gameStateContext;

		public ContinueLoseFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.game)
		{
			_context = contexts.game;
			_gameStateContext = contexts.gameState;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.ContinueLoseFinish.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			return !entity.isDestroyed;
		}

		protected override void Execute(List<GameEntity> entities)
		{
			GameEntity entity = entities[0];

			if (entity.continueLoseFinish.continueLevel)
			{
				_context.shooterService.instance.CreateShooterFillInventoryCommand();
				_gameStateContext.CreateTurnFinishCommand(_gameStateContext.turnEntity);
				_gameStateContext.CreateGameModeChangeTurnCommand(TurnSchema.KeyTurnDefault);
			}
			else
			{
				_gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
			}

			entity.isDestroyed = true;
		}
	}
}
