/*
 * When a non-finished YouDidIt phase is activated, this creates a YouDidIt command in the game
 * context. It does not finish the phase itself, and the collected phase entity is not otherwise
 * used.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
	public sealed class YouDidItPhaseLogicSystem : ReactiveSystem<GameStateEntity>
	{
		private readonly GameContext _context;

		public YouDidItPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
		{
			_context = contexts.game;
		}

		protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
		{
			return context.CreateCollector(GameStateMatcher.Activated.Added());
		}

		protected override bool Filter(GameStateEntity entity)
		{
			return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyYouDidIt);
		}

		protected override void Execute(List<GameStateEntity> entities)
		{
			GameStateEntity entity = entities[0];

			_context.CreateYouDidItCommand();
		}
	}
}
