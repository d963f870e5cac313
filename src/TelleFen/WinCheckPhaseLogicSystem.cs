/*
 * Checks for victory when a win condition is completed or the WinCheck phase activates. It listens
 * to Completed added in the game context and Activated added in the gameState context. The filter
 * keeps only completed win conditions or a non-finished WinCheck phase. If no win condition that
 * is active but not completed remains, it finishes the current turn and requests a change to the
 * game mode's win turn. Analytics state is updated on every run, and the phase is finished only
 * when the batch includes the phase entity.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using ZalvaNexLogic;

namespace TelleFen
{
	public sealed class WinCheckPhaseLogicSystem : MultiReactiveSystem<IEntity, Contexts>
	{
		private readonly GameContext _context;
		private readonly GameStateContext _gameStateContext;
		private readonly IGroup<GameEntity> _notCompletedWinConditions;
		
		public WinCheckPhaseLogicSystem(Contexts contexts) : base(contexts)
		{
			_context = contexts.game;
			_gameStateContext = contexts.gameState;
			// The group holds active win conditions without Completed. An empty group counts as a
			// win, including the case where no active win conditions exist.
			_notCompletedWinConditions = _context.GetGroup(
							GameMatcher
								.AllOf(GameMatcher.WinCondition, GameMatcher.Active)
								.NoneOf(GameMatcher.Completed));
		}

		protected override ICollector[] GetTrigger(Contexts contexts)
		{
			return new ICollector[] { 
				contexts.game.CreateCollector(GameMatcher.Completed.Added()),
				contexts.gameState.CreateCollector(GameStateMatcher.Activated.Added())	
			};
		}

		protected override bool Filter(IEntity entity)
		{
			bool result = false;
			if (entity is GameEntity) {
				GameEntity gameEntity = (GameEntity) entity;
				result = gameEntity.hasWinCondition && gameEntity.isCompleted;
			} else if (entity is GameStateEntity) {
				GameStateEntity gameStateEntity = (GameStateEntity) entity;
				result = gameStateEntity.hasPhase && !gameStateEntity.isFinished && gameStateEntity.phase.id.Equals(PhaseSchema.KeyWinCheck);
			}
			return result;
		}

		protected override void Execute(List<IEntity> entities)
		{
			// The gameState entity is preferred so that the phase finish below targets it; without
			// one, the first completed win condition is used.
			IEntity entity = entities.Find(e => e is GameStateEntity) ?? entities[0];

			// For example, with three active conditions of which two are completed, the count is 1
			// and there is no win. Completing the third makes the count 0.
			bool isAllWinConditionComplete = _notCompletedWinConditions == null || !(_notCompletedWinConditions.count > 0);
			
			if (isAllWinConditionComplete) {
				// The turn finish command is created before the command to change to the win turn.
				interruptCurrentTurn();
				goToWinTurn();
			}

			UpdateGameState();
			
			// A batch that holds only completed win conditions does not finish any phase.
			if (entity is GameStateEntity) {
				_gameStateContext.CreatePhaseFinishCommand((GameStateEntity) entity);
			}
		}

		private void interruptCurrentTurn()
		{
			_gameStateContext.CreateTurnFinishCommand(_gameStateContext.turnEntity);
		}

		private void goToWinTurn()
		{
			if (_gameStateContext.hasGameplayGameMode && !string.IsNullOrEmpty(_gameStateContext.gameplayGameMode.winTurn)) {
				_gameStateContext.CreateGameModeChangeTurnCommand(_gameStateContext.gameplayGameMode.winTurn);
			} else {
				Debug.LogError("[" + GetType().Name + "] There is no Win Turn to go to.");
			}
		}

		private void UpdateGameState()
		{
			_context.analyticsService.instance.UpdateGameState();
		}
	}
}
