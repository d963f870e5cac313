/*
 * When a change tile is Matched and may apply special actions, it sends a switch wave to nearby
 * tiles. Neighbours within a radius derived from the amplitude reduction get a Switch component.
 * The switch carries an amplitude that fades with distance, a delay that grows with distance and,
 * inside the configured range, a replacement tile id. Targets in range first lose their cell and
 * tile layers and get their health reset from their tile data. The entity that started the current
 * match search is never switched.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen {
	public sealed class ChangeTileMatchSystem : ReactiveSystem<GameEntity> {
		private readonly GameContext _context;
		private readonly GameStateContext _gameStateContext;

		public ChangeTileMatchSystem(Contexts contexts) : base(contexts.game) {
			_context = contexts.game;
			_gameStateContext = contexts.gameState;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
			return context.CreateCollector(GameMatcher.Matched.Added());
		}

		protected override bool Filter(GameEntity entity) {
			return entity.hasTile && entity.isTileChange;
		}

		protected override void Execute(List<GameEntity> entities) {
			if (entities != null && entities.Count > 0) {
				foreach (GameEntity entity in entities) {
					if (!entity.isIsolatedMatched && entity.canApplySpecialActions) {
						entity.isDetachable = false;
						applyChangeActions(entity);
					}
				}
			}
		}
		/** Change nearby objects. */
		private void applyChangeActions(GameEntity entity) {
			if (!entity.isIsolatedMatched && entity.hasTile) {
				ChangeTileData data = _context.boardService.instance.GetTileData(entity.tile.id).ToChangeTileData();
				if (data != null) {
					// Radius is how many cell steps the amplitude lasts. Example: reduction 0.25
					// gives radius 4; at 0 the radius is unbounded.
					var radius = data.amplitudeReduction == 0f ? int.MaxValue : Mathf.FloorToInt(1f / data.amplitudeReduction);
					var attached = entity.hasAttached ? entity.attached.entity : null;
					if (attached != null) {
						List<GameEntity> neighbours;
						// The cached direct neighbours are reused only when the radius is 1 or
						// less. Otherwise the board computes neighbours out to the radius.
						if (attached.hasNeighbours && radius <= 1) {
							neighbours = attached.neighbours.list;
						}
						else {
							neighbours = _context.level.activeBoardEntity.board.instance.GetCellNeighbours(attached, radius, false);
						}
						
						if (neighbours != null && neighbours.Count > 0) {
							foreach (var neighbour in neighbours) {
								if (neighbour != null && neighbour.hasAttached && neighbour.attached.entity != null) {
									var target = neighbour.attached.entity;
									if (target != _gameStateContext.findMatchSource.entity) {
										// The change tile itself can appear among its neighbours.
										// It always gets the full amplitude factor, whatever its
										// distance.
										var isTargetCell = target == entity;
										var distance = _context.level.activeBoardEntity.board.instance.GetCellsDistance(
												neighbour.boardPosition.value,
												entity.boardPosition.value);
										
										// Example: factor 1, reduction 0.25 and distance 2 give
										// 0.5. Negative results are clamped to 0, and a tile at 0
										// gets no switch.
										var amplitude = isTargetCell ? data.amplitudeFactor : data.amplitudeFactor - distance * data.amplitudeReduction;
										if (amplitude < 0f) {
											amplitude = 0f;
										}

										var switchTime = data.switchTime;
										var changeTileId = string.Empty;
										// Example: delayToStart 0.2 and delay 0.1 give 0.4 at
										// distance 2.
										var changingDelay = data.delayToStart + data.delay * distance;
										// A tile beyond the range still switches if its amplitude
										// is above zero, but with an empty replacement id.
										if (distance <= data.range) {
											if (target != null && target.hasTile) {
												removeLayers(target);
											}
											// Any type other than normal, butterfly, change-colour
											// or rescue becomes the configured type and colour.
											// Plain normal, butterfly and rescue tiles keep an
											// empty id.
											if (target.tile.type != TileType.Normal && target.tile.type != TileType.Butterfly &&
											    target.tile.type != TileType.ChangeColor && target.tile.type != TileType.Rescue) {
												changeTileId = getTileIdFromSpecial(data.changeToType, data.changeToColor);
											}
											else if (target.tile.type == TileType.Normal && target.tile.color == TileColor.Multicolor) {
												changeTileId = getTileIdFromMulticolor(target.multicolor.colors);
											}
											else if (target.tile.type == TileType.ChangeColor) {
												changeTileId = getTileIdFromChangeColor(target.tile.color);
											}
										}

										// Tiles that already have a switch are left unchanged. New
										// targets are flagged not ready when their switch is
										// added.
										if (amplitude > 0f && !target.hasSwitch) {
											target.isNotReady = true;
											target.AddSwitch(changeTileId, amplitude, switchTime, changingDelay);
										}
									}
								}
							}
						}
					}
					else {
						Debug.LogError("NULL CELL: " + entity);
					}
				}
				entity.isDetachable = false;
			}
		}

		/// <summary>
		/// Queues a destroy command for every cell layer and tile layer, then resets health to the
		/// value in the tile's data.
		/// </summary>
		private void removeLayers(GameEntity tileEntity) {
			if (tileEntity.hasTileLayerList) {
				if (tileEntity.tileLayerList.cellLayers != null && tileEntity.tileLayerList.cellLayers.Count > 0) {
					foreach (var item in tileEntity.tileLayerList.cellLayers) {
						_context.CreateLayerDestroyCommand(item);
					}
				}

				if (tileEntity.tileLayerList.tileLayers != null && tileEntity.tileLayerList.tileLayers.Count > 0) {
					foreach (var item in tileEntity.tileLayerList.tileLayers) {
						_context.CreateLayerDestroyCommand(item);
					}
				}
			}

			TileData tileData = Singleton<BoardManagerImpl>.instance.GetTileData(tileEntity.tile.id);
			if (tileData != null) {
				tileEntity.ReplaceHealth(tileData.health);
			}
		}

		private string getTileIdFromSpecial(TileType changeToType, TileColor changeToColor) {
			var newBubbleId = string.Empty;
			List<string> newBubbles;
			newBubbles = Singleton<BoardManagerImpl>.instance.GetBoardTileIdsByTypeAndColor(false,
				new List<TileType> { changeToType }, new List<TileColor> { changeToColor }, false);
			if (newBubbles != null && newBubbles.Count > 0) {
				// Picks uniformly among the matching board tile ids. Returns an empty id when none
				// match.
				newBubbleId = newBubbles[Random.Range(0, newBubbles.Count)];
			}
			return newBubbleId;
		}
		
		private string getTileIdFromMulticolor(List<TileColor> colors) {
			var newBubbleId = string.Empty;
			// Uses the shared game-state index that the butterfly system also reads, not a fresh
			// roll. The index must be below the colour count.
			var color = colors[_gameStateContext.butterflyMulticolorRandom.random];
			newBubbleId = Singleton<BoardManagerImpl>.instance.GetRandomTileId(new List<TileType> { TileType.Normal }, new List<TileColor> { color });
			return newBubbleId;
		}
		
		private string getTileIdFromChangeColor(TileColor color) {
			var newBubbleId = string.Empty;
			newBubbleId = Singleton<BoardManagerImpl>.instance.GetRandomTileId(new List<TileType> { TileType.Normal }, new List<TileColor> { color });
			return newBubbleId;
		}
	}
}
