/*
 * When a directional line tile is Matched and may apply special actions, it damages tiles along
 * its current direction. The board's neighbours in that direction are ordered by distance. Each
 * valid attached tile either gets extra damage on its existing match, or is flagged not ready and
 * scheduled for a delayed match whose delay grows with world distance. Every newly scheduled tile
 * adds to the exploded-bubbles stat, and the source tile is made non-detachable.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen {
	public sealed class DestroyDirectionalLineTileMatchSystem : ReactiveSystem<GameEntity> {
		private readonly GameContext _gameContext;

		public DestroyDirectionalLineTileMatchSystem(Contexts contexts) : base(contexts.game) {
			_gameContext = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
			return context.CreateCollector(GameMatcher.Matched.Added());
		}

		protected override bool Filter(GameEntity entity) {
			return entity.hasTile && entity.isDestroyDirectionalLineTile && entity.hasTileDirectionalDirection;
		}

		protected override void Execute(List<GameEntity> entities) {
			if (entities != null && entities.Count > 0) {
				foreach (var entity in entities) {
					if (!entity.isIsolatedMatched && entity.canApplySpecialActions) {
						entity.isDetachable = false;
						applyDirectionalActions(entity, entity.hasDelay ? entity.delay.value : 0f);
					}
				}
			}
		}

		/** Remove nearby objects in specific direction from the center. */
		private void applyDirectionalActions(GameEntity entity, float matchDelay) {
			if (!entity.isIsolatedMatched && entity.hasTile) {
				var data = _gameContext.boardService.instance.GetTileData(entity.tile.id).ToDestroyDirectionalLineTileData();
				if (data != null) {
					var damage = data.damage;
					// Resolves to the tile's delay or 0, because Execute passes the same fallback
					// as matchDelay.
					var delay = entity.hasDelay ? entity.delay.value : matchDelay;
					var oldDelay = data.delay;
					var direction = entity.tileDirectionalDirection.currentDirection.direction;
					var attached = entity.hasAttached && entity.attached.entity != null ? entity.attached.entity : null;
					if (attached != null) {
						var bubbleNeighbors =
								_gameContext.level.activeBoardEntity.board.instance.GetNeighborsFromDirection(
									entity,
									direction,
									false);
						bubbleNeighbors = _gameContext.boardService.instance.OrderEntitiesByDistance(bubbleNeighbors, entity);
						if (bubbleNeighbors != null && bubbleNeighbors.Count > 0) {
							foreach (var bubbleNeighbor in bubbleNeighbors) {
								if (bubbleNeighbor.hasAttached) {
									var neighbor = bubbleNeighbor.attached.entity;
									if (neighbor != null && neighbor.hasBoardPosition && isCorrectTile(neighbor)) {
										// The base delay grows with world distance, e.g. a data
										// delay of 0.1 at distance 3 gives 0.3.
										var d = oldDelay * getDistance(neighbor, entity);
										// An unmatched neighbour that already has a delay chains
										// after it: 0.5 existing + 0.1 data + 0.2 source gives
										// 0.8.
										if (neighbor.hasDelay) {
											if (!neighbor.hasMatched) {
												d = neighbor.delay.value + oldDelay + delay;
											}
											else {
												d = neighbor.delay.value;
											}
										}

										var tileId = entity != null && entity.hasTile ? entity.tile.id : string.Empty;
										var matchPosition = entity != null && entity.hasPosition
												? entity.position.value
												: Vector3.zero;
										
										// A tile that is already matched accumulates damage
										// instead of getting a second match command.
										if (neighbor.hasMatched) {
											neighbor.matched.damage += damage;
										}
										else {
											neighbor.isNotReady = true;
											_gameContext.CreateTileDelayedMatchedCommand(
												neighbor,
												entity,
												tileId,
												matchPosition,
												damage,
												d,
												true,
												true);
											Contexts.sharedInstance.gameState.stats.totalBubblesExploded++;
										}
									}
								}
							}
						}
					}
				}
				entity.isDetachable = false;
			}
		}

		/// <summary>
		/// A matched tile stays valid while its health exceeds its accumulated damage, while it is
		/// isolated-matched, or if it is not a directional line tile. Every valid tile must also be
		/// undamaged, accept damage from specials, and sit on a row with y greater than the visible
		/// row.
		/// </summary>
		private bool isCorrectTile(GameEntity tile) {
			return tile != null && tile.hasTile &&
			       (!tile.hasMatched || tile.health.value > tile.matched.damage || tile.isIsolatedMatched || !tile.isDestroyDirectionalLineTile) &&
			       !tile.isDamaged && tile.isDamagedBySpecials &&
			       _gameContext.level.activeBoardEntity.currentVisibleRow.value < tile.boardPosition.value.y;
		}

		/// <summary>
		/// Measured in world space, not in cell steps.
		/// </summary>
		private float getDistance(GameEntity tile, GameEntity source) {
			return Vector3.Distance(tile.position.value, source.position.value);
		}
	}
}
