/*
 * Resolves each new isolated island in turn. An island is kept when any of its cells is a hook at
 * board row y of 1 or less with an attached entity. Otherwise, every attached entity in the island
 * gets an isolated-matched command carrying the island's source tile id, source position and the
 * configured destroy delay, and the fall and power-up statistics are updated. Every island entity
 * is then consumed and destroyed.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen {
    public sealed class ConsumeIsolatedIslandSystem : ReactiveSystem<GameEntity> {
        private readonly GameContext _context;
        private readonly GameStateContext _gameState;

        public ConsumeIsolatedIslandSystem(Contexts contexts) : base(contexts.game) {
            _context = contexts.game;
            _gameState = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
            return context.CreateCollector(GameMatcher.IsolatedIsland.Added());
        }

        protected override bool Filter(GameEntity entity) {
            return true;
        }

        protected override void Execute(List<GameEntity> entities) {
            if (entities != null && entities.Count > 0) {
                foreach (var island in entities) {
                    // Destruction is the default, and one anchoring hook cell is enough to cancel
                    // it for the whole island.
                    var destroy = true;
                    foreach (var cell in island.isolatedIsland.cells) {
                        // Both the hook flag and a non-null attached entity are required; an empty
                        // hook at y 0.5 does not anchor the island.
                        if (cell.isHook && cell.boardPosition.value.y <= 1f
                            && cell.hasAttached && cell.attached.entity != null) {
                            destroy = false;
                            break;
                        }
                    }

                    if (destroy) {
                        // The delay is read once per island and shared by all its tiles.
                        var destroyDelay = Contexts.sharedInstance.gameState.gameConfigEntity.gameConfig.data.tilesDestroyDelay;
                        foreach (var destroyCell in island.isolatedIsland.cells) {
                            if (destroyCell.hasAttached && destroyCell.attached.entity != null) {
                                // Cells without an attached entity create no command.
                                _context.CreateTileIsolatedMatchedCommand(destroyCell.attached.entity,
                                                                          island.isolatedIsland.sourceTileId,
                                                                          island.isolatedIsland.sourcePosition,
                                                                          int.MaxValue,
                                                                          destroyDelay);
                                // Example: an island of 5 cells with 3 attached tiles and no
                                // anchor raises totalBubblesFallen by 3.
                                Contexts.sharedInstance.gameState.stats.totalBubblesFallen++;
                            }
                            // This counter sits outside the attachment check, so with a power-up
                            // in use that same 5-cell island adds 5 here.
                            if (_gameState.stats.powerUpUsed) {
                                _gameState.stats.destroyedByPowerUp++;
                            }
                        }
                    }

                    // Kept islands are consumed and destroyed as well, so no island entity
                    // outlives this pass.
                    island.isConsumed = true;
                    island.isDestroyed = true;
                }

                // Cleared once per non-empty batch after all islands are resolved, whether they
                // were destroyed or kept.
                this._context.currentLevelBoardEntity.isNotReady = false;
            }
        }
    }
}
