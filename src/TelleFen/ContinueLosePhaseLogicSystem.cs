using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
	/// <summary>
	/// Only raises the ContinueLose flag, which shows the continue offer (ContinueLoseSystem).
	/// ContinueLoseFinishedPhaseLogicSystem finishes the phase with the player's answer.
	/// </summary>
	public sealed class ContinueLosePhaseLogicSystem : ReactiveSystem<GameStateEntity>
	{
		private readonly GameContext _context;

		public ContinueLosePhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
		{
			_context = contexts.game;
		}

		protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
		{
			return context.CreateCollector(GameStateMatcher.Activated.Added());
		}

		protected override bool Filter(GameStateEntity entity)
		{
			return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyContinueLose);
		}

		protected override void Execute(List<GameStateEntity> entities)
		{
			_context.CreateEntity().isContinueLose = true;
		}
	}
}
