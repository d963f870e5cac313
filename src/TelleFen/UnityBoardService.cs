/*
 * Runs board operations for the game systems. Most calls go to the BoardManagerImpl singleton,
 * which handles data, random tile choice and entity creation, and the rest are worked out from the
 * game context. The service keeps two live entity groups. Board entities are used to find a board
 * by id, and attached board tiles back the tile counts and the spawn limits. CreateBoardEntity can
 * record the new entity as the level's active or next board. CreateGrid later populates whichever
 * of the two the caller picks, so that board entity must already exist and hold a controller. Cell
 * positions come from the board's grid map when the controller is a GameBoard.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;
using Gamelogic.Grids2;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Board service over BoardManagerImpl (data and factories) and the board controllers held by
    /// the board entities (grid, cells and positions).
    /// </summary>
    public class UnityBoardService : IBoardService
    {
        private readonly GameContext _context;
        /// <summary>
        /// Holds every entity with a Board component; getBoard scans it in order by board id.
        /// </summary>
        private readonly IGroup<GameEntity> _boards;
        /// <summary>
        /// Holds tiles that have a board id and are attached to something. GetBoardTiles further
        /// keeps only those attached to a cell and not destroyed.
        /// </summary>
        private readonly IGroup<GameEntity> _boardTiles;

        public UnityBoardService(Contexts contexts)
        {
            _context = contexts.game;
            _boards = _context.GetGroup(GameMatcher.Board);
            _boardTiles = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Tile, GameMatcher.BoardId, GameMatcher.Attached));
        }

        /// <summary>
        /// Resolved on each access, so the service uses whatever instance the singleton holds at
        /// call time.
        /// </summary>
        BoardManagerImpl manager { get { return BoardManagerImpl.instance; } }

        public BoardData GetCurrentBoardData(string id)
        {
            return manager.GetCurrentBoardData(id);
        }

        public GameEntity CreateBoardEntity(BoardData data, IViewController go = null, IBoardController board = null, bool isNextBoard = false)
        {
            // Only a view that is a Unity Component supplies its GameObject; any other
            // IViewController, or none, passes null to the manager.
            GameObject viewObject = go is Component component ? component.gameObject : null;
            var entity = manager.GetNewGameBoardEntity(data, viewObject);
            // If the manager fails, this returns null before the Board or Level components are
            // touched.
            if (entity == null)
            {
                return null;
            }
            // Without a controller, no Board component is set here.
            if (board != null)
            {
                entity.ReplaceBoard(board, data.boardId, data.config);
            }
            // The new entity fills one of the level's two board slots: the next board slot when
            // isNextBoard is set, otherwise the active board slot. The other slot, the level id
            // and the board ids carry over unchanged. Without a Level component nothing is
            // recorded.
            if (_context.hasLevel)
            {
                var level = _context.level;
                _context.ReplaceLevel(level.levelId, level.boardIds,
                    isNextBoard ? level.activeBoardEntity : entity, isNextBoard ? entity : level.nextBoardEntity);
            }
            return entity;
        }

        public List<TileColor> GetBoardAvailableColors()
        {
            return manager.GetBoardAvailableColors();
        }

        public List<TileColor> GetBoardVisibleColors()
        {
            return manager.GetBoardVisibleColors();
        }

        public List<string> GetBoardAvailableTilesIds(string boardId, bool useMulticolor = true)
        {
            return manager.GetBoardAvailableTilesIds(boardId, useMulticolor);
        }

        public TileData GetRandomTileData(List<TileType> tileTypes, List<TileColor> tileColors, List<string> tileIds, List<string> availableTiles = null, List<string> excludingTiles = null, List<string> multicolorConfigsData = null)
        {
            // The sixth argument is the slot where GetSpawnRuleTileData passes its tile
            // probabilities; this overload always passes null there.
            return manager.GetRandomTileData(tileTypes, tileColors, tileIds, availableTiles, excludingTiles, null, multicolorConfigsData);
        }

        public GameEntity CreateCellEntity(CellData cellData, CellConfigData cellConfigData, Vector2 boardPosition, string boardId, bool applyBoardPosition = true, GameObject go = null)
        {
            var entity = manager.GetNewGameCellEntity(cellData, cellConfigData, boardPosition, boardId, go);
            // Positioning needs the board entity found by id. If no board has that id, the cell
            // keeps the position the manager gave it.
            if (entity != null && applyBoardPosition)
            {
                var board = getBoard(boardId);
                if (board != null)
                {
                    RepositionCellEntity(board, entity);
                }
            }
            return entity;
        }

        public void RepositionCellEntity(GameEntity boardEntity, GameEntity cellEntity)
        {
            // Does nothing unless the board has a live controller and the cell has a board
            // position; cellEntity itself must not be null, since it is dereferenced.
            if (boardEntity != null && boardEntity.hasBoard && boardEntity.board.instance != null && cellEntity.hasBoardPosition)
            {
                var gameBoard = boardEntity.board.instance as GameBoard;
                var point = cellEntity.boardPosition.value;
                // For a GameBoard with a map, the grid point goes through the map's GridToWorld
                // and then the board transform's TransformPoint. The float coordinates are
                // truncated to ints, so (2.9, 1.0) becomes grid point (2, 1). Other controllers
                // compute the position themselves.
                cellEntity.ReplacePosition(gameBoard != null && gameBoard.map != null
                    ? gameBoard.transform.TransformPoint(gameBoard.map.GridToWorld(new GridPoint2((int)point.x, (int)point.y)))
                    : boardEntity.board.instance.GetCellEntityPosition(point));
            }
        }

        public void CreateGrid(BoardData data, string boardConfigurationId, bool isNextBoard, bool showExtraRows = false, bool activateCells = true, GameEntity commandEntity = null)
        {
            // Unlike CreateBoardEntity, this reads the Level component without checking for it, so
            // a Level must exist before the call.
            var boardEntity = isNextBoard ? _context.level.nextBoardEntity : _context.level.activeBoardEntity;
            if (boardEntity != null && boardEntity.hasBoard && boardEntity.board.instance != null)
            {
                Grid2<GameCell> grid;
                boardEntity.board.instance.Populate(data, boardConfigurationId, out grid, isNextBoard, showExtraRows, activateCells, commandEntity);
                // Grid size and the visible row are recorded only when the controller produced a
                // grid. The visible row restarts at 0 on every populate.
                if (grid != null)
                {
                    boardEntity.ReplaceGrid(data.config.rows, data.config.columns);
                    boardEntity.ReplaceCurrentVisibleRow(0);
                }
            }
        }

        public GameEntity CreateLayerEntity(LayerData layerData, Vector2 boardPosition, bool applyBoardPosition = true)
        {
            return manager.GetNewGameLayerEntity(layerData, boardPosition, applyBoardPosition);
        }

        public GameEntity CreateTileEntity(TileData tileData, Vector2 boardPosition, string layerConfigId, List<TileColor> multicolorData = null, bool applyPopulatingEffect = true, bool applyBoardPosition = true)
        {
            return manager.GetNewGameTileEntity(tileData, boardPosition, layerConfigId, multicolorData, applyPopulatingEffect, applyBoardPosition);
        }

        public GameEntity CreateTileEntity(string tileId, Vector2 boardPosition, string layerConfigId, List<TileColor> multicolorData = null, bool applyPopulatingEffect = true, bool applyBoardPosition = true)
        {
            return CreateTileEntity(manager.GetTileData(tileId), boardPosition, layerConfigId, multicolorData, applyPopulatingEffect, applyBoardPosition);
        }

        public List<string> GetTilesIds(List<TileType> tileTypes, List<TileColor> tileColors, List<string> tileIds)
        {
            return manager.GetTilesIds(tileTypes, tileColors, tileIds);
        }

        public TileData GetTileData(string tileId)
        {
            return manager.GetTileData(tileId);
        }

        public int GetBoardTilesAmount()
        {
            // Counts only the active board's tiles. With no level, no active board or no Board
            // component, the count is 0.
            var board = _context.hasLevel ? _context.level.activeBoardEntity : null;
            return board != null && board.hasBoard ? GetBoardTiles(board.board.boardId).Count : 0;
        }

        public List<GameEntity> GetBoardTiles(string boardId)
        {
            // Filters the live group on every call; a tile attached to anything other than a cell
            // is not counted.
            return _boardTiles.GetEntities().Where(t => !t.isDestroyed && t.boardId.value == boardId && t.attached.entity != null && t.attached.entity.isCell).ToList();
        }

        public List<GameEntity> GetBoardTiles(string boardId, TileType type, TileColor color)
        {
            // TileType.Any and TileColor.Any act as wildcards for their own filter. For example,
            // type Any with one specific color keeps every tile of that color, whatever its type.
            return GetBoardTiles(boardId).Where(t => (type == TileType.Any || t.tile.type == type) && (color == TileColor.Any || t.tile.color == color)).ToList();
        }

        public GameTile CreateGameTileAtPosition(TileData tileData, Vector3 position, Transform parent)
        {
            GameTile tile = manager.GetNewGameTile(tileData);
            if (tile != null)
            {
                // worldPositionStays is false on SetParent, and the world position is set
                // afterwards, so the tile ends at the given world point whatever the parent's
                // transform is.
                tile.transform.SetParent(parent, false);
                tile.transform.position = position;
            }
            return tile;
        }

        public void SwitchTile(string newTileId, GameEntity cellEntity, bool replaceEntity, bool replaceControllers)
        {
            manager.SwitchTile(newTileId, cellEntity, replaceEntity, replaceControllers);
        }

        public void SetupMatchRuleConfig(string matchConfigId, string boardId)
        {
            manager.SetupMatchRuleConfig(matchConfigId, boardId);
        }

        public TileData GetSpawnRuleTileData(SpawnRuleData rule, string boardId, List<string> availableTiles = null, List<SpawnTileProbability> tilesProbability = null)
        {
            if (rule == null)
            {
                return null;
            }
            // Tiles already at the rule's cap are passed as the exclusion list, so the random pick
            // avoids them. A null here means nothing is excluded.
            var occurrences = maxedOutTiles(rule, boardId);
            return manager.GetRandomTileData(rule.tileTypes, rule.tileColors, null, availableTiles, occurrences, tilesProbability);
        }

        public GameEntity ApplySpawnRule(SpawnRuleData rule, string boardId, string layerConfigId, TileMulticolorData multicolorConfig = null, List<string> availableTiles = null, List<SpawnTileProbability> tilesProbability = null)
        {
            var tileData = GetSpawnRuleTileData(rule, boardId, availableTiles, tilesProbability);
            if (tileData == null)
            {
                return null;
            }
            // For a multicolor spawn, the board's selected config with the given id is looked up
            // and turned into a color list; otherwise the tile gets no multicolor data.
            List<TileColor> colors = multicolorConfig != null ? GetTileColorConfiguration(new List<TileMulticolorConfigData> { manager.GetBoardSelectedMultiColorConfigFromId(boardId, multicolorConfig.id) }) : null;
            // Created at Vector2.zero with applyBoardPosition false, so the caller has to place
            // the spawned tile; the populating effect stays on.
            return CreateTileEntity(tileData, Vector2.zero, layerConfigId, colors, true, false);
        }

        public List<TileColor> GetTileColorConfiguration(List<TileMulticolorConfigData> configs)
        {
            return manager.GetTileColorConfiguration(configs);
        }

        public List<GameEntity> OrderEntitiesByDistance(List<GameEntity> entities, GameEntity source)
        {
            // When there is no source position, the same list instance comes back unsorted, with
            // null and position-less entities still in it. Otherwise a new list is built without
            // them.
            if (entities == null || source == null || !source.hasPosition)
            {
                return entities;
            }
            Vector3 origin = source.position.value;
            // OrderBy is a stable sort, so entities at equal distance keep their input order.
            return entities.Where(e => e != null && e.hasPosition).OrderBy(e => Vector3.Distance(origin, e.position.value)).ToList();
        }

        GameEntity getBoard(string boardId)
        {
            foreach (var board in _boards)
            {
                if (board.board.boardId == boardId)
                {
                    return board;
                }
            }
            return null;
        }

        /// <summary>
        /// The tiles whose count on the board already reached the rule's maximum occurrences
        /// (a maximum of 0 means no limit).
        /// </summary>
        List<string> maxedOutTiles(SpawnRuleData rule, string boardId)
        {
            // Any maximum of 0 or below returns null, the same no-exclusion result as an empty
            // list.
            if (rule.maxOccurrences <= 0)
            {
                return null;
            }
            // Example: with maxOccurrences 3 and tiles with ids A, A, A, B on the board, A is
            // returned and B is not.
            return GetBoardTiles(boardId).GroupBy(t => t.tile.id).Where(g => g.Count() >= rule.maxOccurrences).Select(g => g.Key).ToList();
        }
    }
}
