/*
 * Processes TileAttach request entities. Each request attaches the tile to the cell, detaching a
 * previous occupant if there is one. If the cell has no neighbours, it requests an isolated-island
 * search. It then gives the tile a rebound from game config along its direction and sets the cell
 * as the find-match source. Each request is marked consumed, including ones with a missing tile or
 * cell.
 */
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class ShooterTileAttachSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly GameStateContext _gameStateContext;

        public ShooterTileAttachSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileAttach.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(System.Collections.Generic.List<GameEntity> entities)
        {
            foreach (GameEntity entity in entities)
            {
                GameEntity tile = entity.tileAttach.tileEntity;

                GameEntity cell = entity.tileAttach.cellEntity;

                if(tile != null && cell != null)
                {
                    // Detaching the previous tile is requested only when the cell already holds an
                    // attached entity.
                    attachTileToCell(tile, cell, cell.hasAttached && cell.attached.entity != null);

                    var neighbours = _context.level.activeBoardEntity.board.instance.GetCellNeighbours(cell, 1, false);
                    // A cell with no neighbours within range 1 logs a warning and triggers an
                    // isolated-island search from the tile's id and position.
                    if (neighbours == null || neighbours.Count == 0)
                    {
                        Debug.LogWarning("[" + GetType().Name + "] You are trying to attach a tile to an isolated cell. (Tile:" + tile + " -- Cell Position: " + cell.boardPosition+")");
                        var symbol = tile != null && tile.hasTile ? tile.tile.id : string.Empty;
                        Vector3 position = tile != null && tile.hasPosition ? tile.position.value : Vector3.zero;
                        _context.CreateFindIsolatedIslandCommand(symbol, position);
                    }

                    // The configured range is floored, e.g. 2.9 becomes 2.
                    int reboundRange = Mathf.FloorToInt(_gameStateContext.gameConfig.data.tileReboundRange);
                    float ReboundAmplitudeFactor = _gameStateContext.gameConfig.data.tileReboundAmplitudeFactor;

                    // The rebound direction is the tile's normalized Direction, so the tile needs
                    // a Direction component.
                    tile.AddRebound(ReboundAmplitudeFactor, tile.direction.value.normalized, reboundRange, _gameStateContext.gameConfig.data.tileReboundTime, true);

                    _gameStateContext.ChangeFindMatchSource(cell);
                }

                // Consumed even when the tile or cell is null, so Filter rejects the request if it
                // is collected again.
                entity.isConsumed = true;
            }
        }

        private void attachTileToCell(GameEntity tile, GameEntity cell, bool detachPreviousTile)
        {
            if(tile != null)
            {
                tile.AttachTileTo(cell, detachPreviousTile);
            }
        }
    }
}
