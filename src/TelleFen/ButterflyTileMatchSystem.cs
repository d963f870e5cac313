/*
 * Reacts to match records whose tile is a butterfly tile. Each butterfly that is not consumed and
 * may apply special actions picks random target tiles on the active board and schedules delayed
 * matches on them. It is then marked consumed, so it acts once. Candidates come from a group of
 * positioned board tiles that are not matched, match-pending or damaged, and isCorrectTile filters
 * them again. The number of targets is the butterfly's range, capped at the number of candidates.
 * Each target adds to the exploded-bubbles stat.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen {
	public sealed class ButterflyTileMatchSystem : ReactiveSystem<GameEntity> {
		private readonly GameContext _context;
		private readonly GameStateContext _gameStatecontext;
		/// <summary>
		/// Candidate targets: positioned board tiles with no TileMatch, Matched or Damaged
		/// component. isCorrectTile narrows this set further by tile kind and visibility.
		/// </summary>
		private readonly IGroup<GameEntity> _targetGroup;
		private bool useSimpleBehavior;

		public ButterflyTileMatchSystem(Contexts contexts) : base(contexts.game) {
			_context = contexts.game;
			_gameStatecontext = contexts.gameState;

			_targetGroup = _context.GetGroup(GameMatcher
			                           .AllOf(GameMatcher.Tile,
				                           GameMatcher.BoardId,
				                           GameMatcher.BoardPosition)
			                           .NoneOf(GameMatcher.TileMatch,
				                           GameMatcher.Matched,
				                           GameMatcher.Damaged));
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
			return context.CreateCollector(GameMatcher.TileMatch.Added());
		}

		protected override bool Filter(GameEntity entity) {
			// The trigger entity is a match record. The butterfly is the tile that the record
			// refers to, not the entity itself.
			return entity.hasTileMatch && entity.tileMatch.tile.hasTile && entity.tileMatch.tile.isButterflyTile;
		}

		protected override void Execute(List<GameEntity> entities) {
			if (entities != null && entities.Count > 0) {
				foreach (var entity in entities) {
					if (!entity.tileMatch.tile.isConsumed && entity.tileMatch.tile.canApplySpecialActions) {
						applyButterflyActions(entity.tileMatch.tile);
						// Setting consumed after acting means a later TileMatch on the same
						// butterfly fails the check above.
						entity.tileMatch.tile.isConsumed = true;
					}
				}
			}
		}

		/** Match random objects on the board. */
		private void applyButterflyActions( GameEntity entity) {
			if (!entity.isIsolatedMatched) {
				// Becomes true once any target is chosen. At the end, the butterfly is detachable
				// by island only if no target was picked.
				var tooFar = false;
				var data = _context.boardService.instance.GetTileData(entity.tile.id).ToButterflyTileData();
				if (data != null) {
					var damage = data.damage;
					// The total delay is the configured delay plus any pending delay on the
					// butterfly, e.g. 0.3 + 0.5 gives 0.8.
					var delay = data.delay + (entity.hasDelay ? entity.delay.value : 0f);
					// The cast truncates the range to a whole target count, e.g. 3.9 becomes 3.
					var range = (int)entity.range.value;
					var attached = entity.hasAttached ? entity.attached.entity : null;
					// Only a butterfly attached to a cell picks targets. Without a cell, an error
					// is logged instead.
					if (attached != null) {
						var boardId = _context.level.activeBoardEntity.board.boardId;
						var targetables = new List<GameEntity>();
						
						if (_targetGroup != null && _targetGroup.count > 0) {
							foreach (var item in _targetGroup) {
								if (isCorrectTile(item) && item.boardId.value.Equals(boardId)) {
									targetables.Add(item);
								}
							}
						}

						if (targetables != null && targetables.Count > 0) {
							var availableCount = targetables.Count;
							var list = new List<GameEntity>();
							// Capping at the candidate count lets the selection loop finish, e.g.
							// range 5 with 2 candidates picks 2 targets.
							if ( availableCount < range) {
								range = availableCount;
							}
							
							// Random draws can repeat, so the loop retries up to range*10+1 times:
							// range 3 allows 31 draws. It can therefore end with fewer targets
							// than the range.
							for (var i = 0; list.Count < range && i <= range * 10; i++) {
								// Unity's integer Random.Range excludes the upper bound, so the
								// index is always inside the list.
								var index = Random.Range(0, availableCount);
								var cell = targetables[index];
								if (isCorrectTile(cell) && !list.Contains(cell)) {
									tooFar = true;
									list.Add(cell);
									// Only the first target chosen becomes the butterfly's effect
									// destination.
									if (!entity.hasTileEffectDestiny) {
										entity.AddTileEffectDestiny(cell.position.value);
									}
								}
							}

							if (list != null && list.Count > 0) { 
								if (useSimpleBehavior) {
									applyDestroyActions(entity, list, damage, delay);
								}
								else {
									foreach (var bubbleOnList in list) {
										// If the target's damage config lists an entry keyed by
										// this butterfly's data id, that entry overrides the
										// damage for the scheduled match.
										var tileData = Singleton<DataManagerImpl>.instance.GetTileData(bubbleOnList.tile.id);
										TileDamageConfigData.DamageBySourceConfigData specialDamage = null;
										if (tileData != null && tileData.damageConfig != null && 
											tileData.damageConfig.damageBySource != null && 
											tileData.damageConfig.damageBySource.Count > 0 && 
											tileData.damageConfig.damageBySource.ContainsKey(data.id)) {
											specialDamage = tileData.damageConfig.damageBySource[data.id];
										}
										
										if (bubbleOnList.hasMulticolor) {
											// The colour index is read from shared game state
											// rather than rolled here, so every multicolor target
											// in this pass uses the same index. That index must be
											// below the target's colour count.
											var color = bubbleOnList.multicolor.colors[_gameStatecontext.butterflyMulticolorRandom.random];
											var newBubbleId = Singleton<BoardManagerImpl>.instance.GetRandomTileId(new List<TileType> { TileType.Normal }, new List<TileColor> { color });
											// An existing butterfly target is kept, so the first
											// colour assigned stays.
											if (!bubbleOnList.hasButterflyTarget) {
												bubbleOnList.AddButterflyTarget(color, newBubbleId);	
											}
											
											if (bubbleOnList.hasTileLayerList && bubbleOnList.tileLayerList.tileLayers != null && 
											    bubbleOnList.tileLayerList.tileLayers.Count > 0) {
												foreach (var item in bubbleOnList.tileLayerList.tileLayers) {
													if (item != null && item.isBlockerLayer && item.isActive) {
														_context.CreateLayerDestroyCommand(item);
													}	
												}
											}
										}
										
										// The match is scheduled on the entity attached to the
										// target, using the butterfly's combined delay.
										_context.CreateStartDelayedMatchCommand(bubbleOnList.attached.entity, delay, false, true,
											false, false, true, specialDamage);
										Contexts.sharedInstance.gameState.stats.totalBubblesExploded++;
									}
								}
							}
						}
					}
					else {
						Debug.LogError("NULL CELL: " + entity);
					}
				}
				// With no tile data or no targets, tooFar stays false, so the butterfly is marked
				// detachable by island.
				entity.isDetachableByIsland = !tooFar;
			}
		}

		/// <summary>
		/// A valid target is a tile that is not matched, match-pending or damaged, and is not
		/// either kind of mimetic tile. Its board row y must also be greater than the active
		/// board's current visible row.
		/// </summary>
		private bool isCorrectTile(GameEntity tile) {
			return tile != null && !tile.hasTileMatch && tile.hasTile && !tile.hasMatched && !tile.isDamaged &&
			       !tile.isMimeticTile && !tile.isMimeticV2Tile &&
			       _context.level.activeBoardEntity.currentVisibleRow.value < tile.boardPosition.value.y;
		}

		/// <summary>
		/// The other path creates direct tile-match commands with the flat configured damage. The
		/// butterfly's tile id and its world position (or zero) are given as the source.
		/// </summary>
		private void applyDestroyActions(GameEntity entity, List<GameEntity> tilesAffected, int damage, float delay) {
			if (tilesAffected != null && tilesAffected.Count > 0) {
				foreach (GameEntity cmd in tilesAffected) {
					if (cmd != null) {
						var tileId = entity != null && entity.hasTile ? entity.tile.id : string.Empty;
						var matchPosition = entity != null && entity.hasPosition
							? entity.position.value
							: Vector3.zero;
						_context.CreateTileMatchCommand(cmd, entity, tileId, matchPosition, damage, delay, true, false);
						Contexts.sharedInstance.gameState.stats.totalBubblesExploded++;
					}
				}
			}
		}
	}
}
