/*
 * Finds matching cells on the level's active board by a breadth-first flood fill from a source
 * cell, and collects the cells around a match. Both walks ask the active board controller for
 * neighbours and return an empty list when there is no active board. isCellMatched compares the
 * tile on each candidate cell with the tile of matchSource, falling back to the tile of source. It
 * checks the tile's match flags in a fixed order, so the first flag that is set decides.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    /// <summary>
    /// Finds the group of board cells whose tiles match the source tile, walking from cell to
    /// neighbouring cell on the active board; each tile's match flags decide how it matches.
    /// </summary>
    public class UnityMatchesFinderService : IMatchesFinderService
    {
        private readonly GameContext _context;

        public UnityMatchesFinderService(Contexts contexts)
        {
            _context = contexts.game;
        }

        public List<GameEntity> findMatchFrom(GameEntity source, GameEntity matchSource, bool matchNeighbours = false)
        {
            var matches = new List<GameEntity>();
            var board = activeBoard();
            if (source == null || board == null)
            {
                return matches;
            }
            // The source counts as visited and matched from the start, so it is never tested
            // against itself and always comes first in the result.
            var visited = new HashSet<GameEntity> { source };
            var pending = new Queue<GameEntity>();
            pending.Enqueue(source);
            matches.Add(source);
            while (pending.Count > 0)
            {
                // Asks for neighbours at range 1 without empty cells. canMatchBySource is false,
                // so tiles that match only by source never join a flood fill.
                foreach (var neighbour in board.GetCellNeighbours(pending.Dequeue(), 1, false))
                {
                    // visited.Add runs before the match test, so a rejected cell is not tested
                    // again when another matched cell reaches it.
                    if (neighbour != null && visited.Add(neighbour) && isCellMatched(neighbour, source, matchSource, false, matchNeighbours))
                    {
                        matches.Add(neighbour);
                        pending.Enqueue(neighbour);
                    }
                }
            }
            return matches;
        }

        public List<GameEntity> getFilteredNeighbours(GameEntity source, int range, List<GameEntity> matches, bool getEmptyCells = false)
        {
            var result = new List<GameEntity>();
            var board = activeBoard();
            if (source == null || board == null)
            {
                return result;
            }
            // A null or empty matches list falls back to the source alone; otherwise only the
            // matches are used as starting cells.
            var sources = matches != null && matches.Count > 0 ? matches : new List<GameEntity> { source };
            foreach (var neighbour in board.GetCellsNeighbours(sources, range, getEmptyCells))
            {
                // Keeps the board's order while dropping repeats and any cell already in matches.
                if (neighbour != null && !result.Contains(neighbour) && (matches == null || !matches.Contains(neighbour)))
                {
                    result.Add(neighbour);
                }
            }
            return result;
        }

        public bool isCellMatched(GameEntity neighbor, GameEntity source, GameEntity matchSource, bool canMatchBySource, bool matchNeighbours = false)
        {
            var tile = attachedTile(neighbor);
            var sourceTile = attachedTile(matchSource) ?? attachedTile(source);
            if (tile == null || sourceTile == null || tile.isDestroyed || !tile.hasTile || !sourceTile.hasTile)
            {
                return false;
            }
            // The blocking flags win over every other flag. After them come any, source,
            // neighbours, type, and type with color; plain color matching is the default.
            if (tile.isMatchedByNone || tile.isMatchFinderBlocker)
            {
                return false;
            }
            if (tile.isMatchedByAny)
            {
                return true;
            }
            if (tile.isMatchedBySource)
            {
                return canMatchBySource;
            }
            if (tile.isMatchedByNeighbours)
            {
                return matchNeighbours;
            }
            if (tile.isMatchedByType)
            {
                // Type-only matching ignores color.
                return tile.tile.type == sourceTile.tile.type;
            }
            if (tile.isMatchedByTypeAndColor)
            {
                return tile.tile.type == sourceTile.tile.type && colorsMatch(tile, sourceTile);
            }
            return colorsMatch(tile, sourceTile);
        }

        static bool colorsMatch(GameEntity tile, GameEntity other)
        {
            var colors = tileColors(tile);
            foreach (var color in tileColors(other))
            {
                // Any overlap counts: a multicolor tile whose list holds the other tile's color
                // matches it, and Any on either side matches every color.
                if (color == TileColor.Any || colors.Contains(color) || colors.Contains(TileColor.Any))
                {
                    return true;
                }
            }
            return false;
        }

        static List<TileColor> tileColors(GameEntity tile)
        {
            // A multicolor tile with a non-empty color list uses that list instead of its single
            // tile color.
            return tile.hasMulticolor && tile.multicolor.colors != null && tile.multicolor.colors.Count > 0
                ? tile.multicolor.colors : new List<TileColor> { tile.tile.color };
        }

        static GameEntity attachedTile(GameEntity cell)
        {
            if (cell == null)
            {
                return null;
            }
            // Accepts either a tile entity or a cell; for a cell, the attached entity is taken as
            // its tile.
            if (cell.hasTile)
            {
                return cell;
            }
            return cell.hasAttached ? cell.attached.entity : null;
        }

        IBoardController activeBoard()
        {
            // Returns null when there is no level, no active board or no Board component.
            var board = _context.hasLevel ? _context.level.activeBoardEntity : null;
            return board != null && board.hasBoard ? board.board.instance : null;
        }
    }
}
