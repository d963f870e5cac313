/*
 * Watches both contexts: stage elements being removed in the game context and entities being
 * activated in the gameState context. Whenever either happens and the current phase is
 * WaitStageTiles or WaitStageTilesPartyTime, the phase is finished once no game entity still has
 * both StageElement and Tile. A phase that activates with no stage tiles therefore finishes
 * immediately.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using ZalvaNexLogic;

namespace TelleFen
{
	public sealed class WaitStageTilesPhaseLogicSystem : MultiReactiveSystem<IEntity, Contexts>
	{
		private readonly GameStateContext _gameStateContext;
		
		private readonly GameContext _gameContext;
		private IGroup<GameEntity> _stageTiles;

		public WaitStageTilesPhaseLogicSystem(Contexts contexts) : base(contexts)
		{
			_gameContext = contexts.game;
			_gameStateContext = contexts.gameState;
			_stageTiles = _gameContext.GetGroup(GameMatcher.AllOf(GameMatcher.StageElement, GameMatcher.Tile));
		}

		protected override ICollector[] GetTrigger(Contexts contexts)
		{
			return new ICollector[] { 
				contexts.game.CreateCollector(GameMatcher.StageElement.Removed()),
				contexts.gameState.CreateCollector(GameStateMatcher.Activated.Added())	
			};
		}

		protected override bool Filter(IEntity entity)
		{
			// Every collected entity passes the filter; all gating happens in Execute using
			// context state.
			return true;
		}

		protected override void Execute(List<IEntity> entities)
		{
			if (entities != null && entities.Count > 0) {
				if (_gameStateContext.hasCurrentPhase && !string.IsNullOrEmpty(_gameStateContext.currentPhase.id)) {
					if (_gameStateContext.currentPhase.id.Equals(PhaseSchema.KeyWaitStageTiles) || _gameStateContext.currentPhase.id.Equals(PhaseSchema.KeyWaitStageTilesPartyTime)) {
						int stageTileCount = _stageTiles.count;
						// For example, if two stage tiles remain, removing StageElement from one
						// leaves a count of 1 and the phase waits. Removing it from the last gives
						// 0, and the phase is finished.
						if (stageTileCount <= 0) {
							_gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
						}
					}			
				}
			}
		}
	}
}
