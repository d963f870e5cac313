/*
 * Contract for building and querying boards. It reads board, tile and spawn configuration, and
 * creates entities for boards, cells, layers and tiles at board positions. It also picks random or
 * rule-driven tile data and lists or reorders board tiles.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public interface IBoardService
    {
        BoardData GetCurrentBoardData(string id);
        /// <summary>
        /// The view, board controller and next-board flag are optional; go and board default to
        /// null.
        /// </summary>
        GameEntity CreateBoardEntity(BoardData data, IViewController go = null, IBoardController board = null, bool isNextBoard = false);
        List<TileColor> GetBoardAvailableColors();
        List<TileColor> GetBoardVisibleColors();
        List<string> GetBoardAvailableTilesIds(string boardId, bool useMulticolor = true);
        /// <summary>
        /// Filters by tile types, colours and ids. The available, excluding and multicolour lists
        /// are optional and default to null.
        /// </summary>
        TileData GetRandomTileData(List<TileType> tileTypes, List<TileColor> tileColors, List<string> tileIds, List<string> availableTiles = null, List<string> excludingTiles = null, List<string> multicolorConfigsData = null);
        GameEntity CreateCellEntity(CellData cellData, CellConfigData cellConfigData, Vector2 boardPosition, string boardId, bool applyBoardPosition = true, GameObject go = null);
        void RepositionCellEntity(GameEntity boardEntity, GameEntity cellEntity);
        void CreateGrid(BoardData data, string boardConfigurationId, bool isNextBoard, bool showExtraRows = false, bool activateCells = true, GameEntity commandEntity = null);
        GameEntity CreateLayerEntity(LayerData layerData, Vector2 boardPosition, bool applyBoardPosition = true);
        /// <summary>
        /// Two overloads take either TileData or a tile id. Both apply the populating effect and
        /// the board position by default.
        /// </summary>
        GameEntity CreateTileEntity(TileData tileData, Vector2 boardPosition, string layerConfigId, List<TileColor> multicolorData = null, bool applyPopulatingEffect = true, bool applyBoardPosition = true);
        GameEntity CreateTileEntity(string tileId, Vector2 boardPosition, string layerConfigId, List<TileColor> multicolorData = null, bool applyPopulatingEffect = true, bool applyBoardPosition = true);
        List<string> GetTilesIds(List<TileType> tileTypes, List<TileColor> tileColors, List<string> tileIds = null);
        TileData GetTileData(string tileId);
        int GetBoardTilesAmount();
        List<GameEntity> GetBoardTiles(string boardId);
        /// <summary>
        /// Overload of GetBoardTiles that narrows the result by one TileType and one TileColor.
        /// </summary>
        List<GameEntity> GetBoardTiles(string boardId, TileType type, TileColor color);
        GameTile CreateGameTileAtPosition(TileData tileData, Vector3 position, Transform parent);
        void SwitchTile(string newTileId, GameEntity cellEntity, bool replaceEntity, bool replaceControllers);
        void SetupMatchRuleConfig(string matchConfigId, string boardId);
        /// <summary>
        /// GetSpawnRuleTileData returns tile data for a rule. ApplySpawnRule returns a GameEntity
        /// and also takes a layer config id and an optional multicolour config.
        /// </summary>
        TileData GetSpawnRuleTileData(SpawnRuleData rule, string boardId, List<string> availableTiles = null, List<SpawnTileProbability> tilesProbability = null);
        GameEntity ApplySpawnRule(SpawnRuleData rule, string boardId, string layerConfigId, TileMulticolorData multicolorConfig = null, List<string> availableTiles = null, List<SpawnTileProbability> tilesProbability = null);
        List<TileColor> GetTileColorConfiguration(List<TileMulticolorConfigData> configs);
        List<GameEntity> OrderEntitiesByDistance(List<GameEntity> entities, GameEntity source);
    }
}
