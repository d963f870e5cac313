/*
 * Contract for a board grid built on Gamelogic Grids2. It maps board coordinates given as Vector2
 * to world positions, cells and entities. It answers neighbour queries by range, row or direction,
 * and it populates, activates, deactivates and cleans the board.
 */
using Gamelogic.Grids2;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public interface IBoardController
    {
        Vector3 GetCellPosition(Vector2 point);
        Vector3 GetCellEntityPosition(Vector2 point);
        GameEntity GetNeighbourEntity(Vector2 boardPosition, Vector2 direction);
        GameEntity GetGameEntityFromPosition(Vector2 boardPosition);
        GameCell GetGameCellFromPosition(Vector2 boardPosition);
        List<Vector2> GetNeighboursPositions(Vector2 boardPosition);
        List<Vector2> GetNeighboursPositionsWithinRange(Vector2 boardPosition, int range);
        float GetCellsDistance(Vector2 cell1, Vector2 cell2);
        /// <summary>
        /// Range defaults to one, and empty cells are left out unless getEmptyCells is true. The
        /// same flag appears on the other entity-returning neighbour queries.
        /// </summary>
        List<GameEntity> GetCellNeighbours(GameEntity source, int range = 1, bool getEmptyCells = false);
        List<GameEntity> GetCellsNeighbours(List<GameEntity> sources, int range, bool getEmptyCells = false);
        List<Vector2> GetRowNeighboursPositions(Vector2 boardPosition, int range);
        List<GameEntity> GetRowCells(int row, bool getEmptyCells = false);
        List<GameEntity> GetRowNeighbours(GameEntity source, int range, bool getEmptyCells = false);
        List<GameEntity> GetNeighborsFromDirection(GameEntity source, Vector2 direction, bool getEmptyCells = false);
        /// <summary>
        /// Takes the direction as a string id and returns one entity, unlike
        /// GetNeighborsFromDirection, which takes a Vector2 and returns a list.
        /// </summary>
        GameEntity GetNeighborFromDirection(GameEntity source, string directionId);
        Vector2 CalculateSnapDirection(Vector3 position, Vector3 hitPoint, Vector2 boardPosition);
        /// <summary>
        /// Hands the built grid back through the out boardGrid parameter. Optional flags control
        /// extra rows and cell activation, and commandEntity defaults to null.
        /// </summary>
        void Populate(BoardData data, string boardConfigurationId, out Grid2<GameCell> boardGrid, bool isNextBoard, bool showExtraRows = false, bool activateCells = true, GameEntity commandEntity = null);
        void EditorPopulate(BoardData data, System.Action<Grid2<GameCell>, GridMap<GridPoint2>> createCells = null, bool showExtraRows = false);
        void CleanBoard(GameEntity board, GameEntity[] cells, GameEntity cleanBoardEntity);
        void Activate(GameEntity board, bool activate, GameEntity[] cells);
        void Deactivate(GameEntity board, GameEntity[] cells);
    }
}
