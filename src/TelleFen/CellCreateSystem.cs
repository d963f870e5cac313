/*
 * Reacts to entities that gain CellCreate, and marks each command consumed and destroyed whatever
 * its outcome. Cells are built by the board service, linked to the GameBoard grid through the
 * GameCell component on their view, and given a tile command or a group spawn from their config.
 * New cells are gathered during the loop so that the neighbour lookup runs only after the whole
 * batch exists.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Creates a board cell for each cell-create command: the cell entity at its board position,
    /// registered in the board's grid, with its empty flag from the cell configuration, and the
    /// configured tile (or a group spawn) on it.
    /// </summary>
    public sealed class CellCreateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public CellCreateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.CellCreate.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Consumed commands are skipped, so a command already handled is not built a second
            // time.
            return !entity.isConsumed && entity.hasCellCreate;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // Pairs each new cell with its board so the neighbour pass after the loop can reach
            // the right board.
            var created = new List<(GameEntity cell, GameEntity board)>();
            foreach (var command in entities)
            {
                var create = command.cellCreate;
                var boardEntity = create.boardEntity;
                // A command with no board entity, no Board component or no cell data builds
                // nothing, but it is still consumed below.
                if (boardEntity != null && boardEntity.hasBoard && create.cellData != null)
                {
                    string boardId = boardEntity.board.boardId;
                    var cell = _context.boardService.instance.CreateCellEntity(create.cellData, create.cellConfigData, create.boardPosition, boardId, true);
                    if (cell != null)
                    {
                        created.Add((cell, boardEntity));
                        var config = create.cellConfigData;
                        // Since && binds tighter than ||, this reads: no config, or
                        // config.isEmpty, or (no tileId and no groupSpawn). For example, isEmpty
                        // false with tileId "" and groupSpawn null makes the cell empty.
                        cell.isEmpty = config == null || config.isEmpty || string.IsNullOrEmpty(config.tileId) && config.groupSpawn == null;
                        // Only cells on the level's active board start out active.
                        cell.isActive = boardEntity == _context.level.activeBoardEntity;
                        cell.SetParentEntity(boardEntity);
                        var gameBoard = boardEntity.board.instance as GameBoard;
                        // A view whose instance is not a Component, or that has no GameCell, gives
                        // null, and the grid is then left untouched.
                        var gameCell = cell.hasView ? (cell.view.instance as Component)?.GetComponent<GameCell>() : null;
                        if (gameBoard != null && gameBoard.grid != null && gameCell != null)
                        {
                            // Board positions are floats, and the casts truncate, so an x of 2.7
                            // lands in grid column 2.
                            gameBoard.grid[new Gamelogic.Grids2.GridPoint2((int)create.boardPosition.x, (int)create.boardPosition.y)] = gameCell;
                        }
                        if (config != null && !config.isEmpty)
                        {
                            // A tile id takes precedence over a group spawn; the spawn is used
                            // only when tileId is empty and the spawn's groupId is set.
                            if (!string.IsNullOrEmpty(config.tileId))
                            {
                                _context.CreateTileCreateByCellCommand(config.tileId, cell, config.layerConfigId, boardId, null);
                            }
                            else if (config.groupSpawn != null && !string.IsNullOrEmpty(config.groupSpawn.groupId))
                            {
                                cell.AddGroupSpawn(config.groupSpawn, config.layerConfigId, null);
                            }
                        }
                    }
                }
                // Set on every command, even those that built nothing, so a failed command is not
                // retried.
                command.isConsumed = true;
                command.isDestroyed = true;
            }
            // Once the board's cells all stand, each keeps its neighbours (the island search reads them).
            foreach (var (cell, board) in created)
            {
                board.board.instance.GetCellNeighbours(cell, 1, true);
            }
        }
    }
}
