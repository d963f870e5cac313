/*
 * Reacts to tiles that gain the Matched component. For each add-moves tile that still allows
 * special actions and was not matched in isolation, it adds the tile's amount to the game-state
 * move count and creates a command entity that carries a delay and the delayed-add-moves flag. It
 * then marks the tile as not detachable.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen {

	public sealed class AddMovesTileMatchSystem : ReactiveSystem<GameEntity> {
		private readonly GameContext _gameContext;
		private readonly GameStateContext _gameStateContext;
		public AddMovesTileMatchSystem(Contexts contexts) : base(contexts.game) {
			_gameContext = contexts.game;
			_gameStateContext = contexts.gameState;
		}
		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
			return context.CreateCollector(GameMatcher.Matched.Added());
		}

		protected override bool Filter(GameEntity entity) {
			return entity.hasTile && entity.isAddMovesTile;
		}

		protected override void Execute(List<GameEntity> entities) {
			if (entities != null && entities.Count > 0) {
				foreach (GameEntity entity in entities) {
					if (entity != null && !entity.isIsolatedMatched && entity.canApplySpecialActions) {
						applyMoreLessActions(entity);
						entity.isDetachable = false;
					}
				}
			}
		}

		/// <summary> More less actions. </summary>
		private void applyMoreLessActions(GameEntity entity) {
			if (entity.hasAmount) {
				// The amount is added as it is, so a negative amount lowers the count: 10 moves
				// with amount -2 gives 8. A tile without an amount leaves the moves unchanged.
				int moves = _gameStateContext.moves.count + entity.amount.value;
				_gameStateContext.ReplaceMoves(moves);
				GameEntity cmd = _gameContext.CreateEntity();
                cmd.AddDelay(1.8f);
                cmd.isDelayedAddMoves = true;
            }
		}
	}
}
