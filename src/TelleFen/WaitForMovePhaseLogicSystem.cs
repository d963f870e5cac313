/*
 * Reacts to gameState entities gaining Activated or FindMatchSource, and then decides based on the
 * context's current phase rather than on the triggering entity. When the current phase is
 * WaitForMove, it resets the ballsChanged stat and picks 0 or 1 for the butterfly multicolor
 * value. The phase is finished only when a find-match source entity is set; otherwise a warning is
 * logged and the phase stays open.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;
using UnityEngine;

namespace TelleFen
{
	public sealed class WaitForMovePhaseLogicSystem : ReactiveSystem<GameStateEntity>
	{
		private readonly GameStateContext _gameStateContext;

		public WaitForMovePhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
		{
			_gameStateContext = contexts.gameState;
		}

		protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
		{
			return context.CreateCollector(
						GameStateMatcher.Activated.Added(), 
						GameStateMatcher.FindMatchSource.Added());
		}

		protected override bool Filter(GameStateEntity entity)
		{
			// Because && binds tighter than ||, any entity with FindMatchSource passes regardless
			// of its phase, and any non-finished Move phase passes as well.
			return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyMove) || entity.hasFindMatchSource;
		}

		protected override void Execute(List<GameStateEntity> entities)
		{
			GameStateEntity entity = entities[0];

			// The collected entity is not used past this point; the checks read the context's
			// current phase instead.
			if (_gameStateContext.hasCurrentPhase && !string.IsNullOrEmpty(_gameStateContext.currentPhase.id)) {
				if (_gameStateContext.currentPhase.id.Equals(PhaseSchema.KeyWaitForMove)) {
					Contexts.sharedInstance.gameState.stats.ballsChanged = 0;
					// The int overload of Random.Range excludes its upper bound, so the value is 0
					// or 1.
					_gameStateContext.ReplaceButterflyMulticolorRandom(Random.Range(0, 2));
					
					if (_gameStateContext.hasFindMatchSource && _gameStateContext.findMatchSource.entity != null) {
						_gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
					} else {
						Debug.LogWarning("[" + GetType().Name + "] Unable to create Find Match command: Incomplete requisites.");
					}
				}
			}					
		}
	}
}
