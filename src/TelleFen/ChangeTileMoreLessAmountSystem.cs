/*
 * Whenever any entity gains SpecialActions, each more-less tile on the board that is not matched
 * or isolated-matched flips the sign of its amount, e.g. 3 becomes -3 and then 3 again. If the
 * tile has an animator and more-less data, the animator is activated and sent to the more or less
 * state according to the new sign.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen {

	public sealed class ChangeTileMoreLessAmountSystem : ReactiveSystem<GameEntity> {
		private readonly GameContext _context;
		private readonly IGroup<GameEntity> _moreLessTiles;

		public ChangeTileMoreLessAmountSystem(Contexts contexts) : base(contexts.game) {
			_context = contexts.game;
			_moreLessTiles = _context.GetGroup(GameMatcher
				.AllOf(GameMatcher.Tile,
						GameMatcher.SpecialTile,
						GameMatcher.MoreLessTile,
					    GameMatcher.Amount));
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
			return context.CreateCollector(GameMatcher.SpecialActions.Added());
		}

		protected override bool Filter(GameEntity entity) {
			return true;
		}

		protected override void Execute(List<GameEntity> entities) {
			if (_moreLessTiles != null && _moreLessTiles.count > 0) {
				foreach (GameEntity entity in _moreLessTiles) {
					if (!entity.hasMatched && !entity.isIsolatedMatched && entity.isBoardElement) {
						changeAmount(entity);
					}
				}
			}
		}

		private void changeAmount(GameEntity entity) {
			var oldAmount = entity.amount.value;
			// An amount of 0 stays 0 and, since it is not positive, triggers the less animation.
			var newAmount = oldAmount * -1;
			entity.ReplaceAmount(newAmount);
			
			if (entity.hasAnimator && entity.animator.instance != null) {
				var data = Singleton<DataManagerImpl>.instance.GetTileData(entity.tile.id).ToMoreLessTileData();
				if (data != null) {
					entity.animator.instance.Activate(true);
					entity.animator.instance.SetTrigger(newAmount > 0 ? data.goToMoreTrigger : data.goToLessTrigger);
				}
			}
		}
	}
}
