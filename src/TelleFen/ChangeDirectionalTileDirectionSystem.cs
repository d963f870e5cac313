/*
 * Whenever any entity gains SpecialActions, each directional line tile in the group rotates to the
 * next direction in its list, wrapping back to the first. A tile rotates only if it is not
 * destroyed, matched or isolated-matched, is a board element and can change state. The trigger
 * entities are ignored: Filter accepts everything and Execute walks the group instead. The
 * rotation plays an animator trigger and a sound only for tiles near the visible rows.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen {

	public sealed class ChangeDirectionalTileDirectionSystem : ReactiveSystem<GameEntity> {
		private readonly GameContext _context;
		private readonly IGroup<GameEntity> _directionalTiles;

		public ChangeDirectionalTileDirectionSystem(Contexts contexts) : base(contexts.game) {
			_context = contexts.game;
			_directionalTiles = _context.GetGroup(GameMatcher
				.AllOf(GameMatcher.Tile,
						GameMatcher.SpecialTile,
						GameMatcher.TileChangeDirection,
						GameMatcher.DestroyDirectionalLineTile,
					    GameMatcher.TileDirectionalDirection));
			
		}
		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
			return context.CreateCollector(GameMatcher.SpecialActions.Added());
		}

		protected override bool Filter(GameEntity entity) {
			return true;
		}

		protected override void Execute(List<GameEntity> entities) {
			if (_directionalTiles != null && _directionalTiles.count > 0) {
				foreach (GameEntity entity in _directionalTiles) {
					if (entity != null && !entity.isDestroyed && !entity.hasMatched && !entity.isIsolatedMatched && entity.isBoardElement && entity.canChangeState) {
						changeDirection(entity);
					}
				}
			}
		}

		/// <summary> Change direction when match. </summary>
		private void changeDirection( GameEntity entity,bool isInitial = false) {
			if (entity != null) {
				var currentDirection = entity.tileDirectionalDirection.currentDirection;
				var directions = entity.tileDirectionalDirection.directions;
				if (currentDirection != null && directions != null && directions.Count > 0) {
					var currentIndex = -1;
					for (int i = 0; i < directions.Count; i++) {
						// If the current direction is not in the list, currentIndex stays -1 and
						// the next index is 0.
						if (currentDirection.id.Equals(directions[i].id)) {
							currentIndex = i;
							break;
						}
					}

					// The index cycles through the list: with 4 directions, index 3 moves on to 0.
					var index = currentIndex + 1;
					if (index >= directions.Count) {
						index = 0;
					}

					var newDirection = directions[index];
					if (newDirection != null) {
						entity.tileDirectionalDirection.currentDirection = newDirection;
						
						var currentLine = _context.level.activeBoardEntity.currentVisibleRow.value;
						// Rows up to two above the visible row also count, e.g. with visible row
						// 10, tiles at y 8 or more animate.
						var isInViewPort = currentLine - 2 <= entity.boardPosition.value.y;
						if (entity.hasAnimator && entity.animator.instance != null && isInViewPort) {
							entity.animator.instance.SetTrigger("goTo" + newDirection.id);
							_context.soundService.instance.PlaySound("TileDirectionalRotate");
						}
					}
				} 
			}
		}
	}
}
