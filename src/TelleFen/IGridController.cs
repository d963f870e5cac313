/*
 * Grid contract tied to an Entitas entity. It returns neighbour and row-neighbour positions within
 * a float range. It also looks up the cell, entity or view controller at a board position.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public interface IGridController
    {
        IEntity Entity { get; set; }
        List<Vector2> GetNeighbours(Vector2 boardPosition, float range);
        List<Vector2> GetRowNeighbours(Vector2 boardPosition, float range);
        GameCell GetGameCellFromPosition(Vector2 boardPosition);
        GameEntity GetGameEntityFromPosition(Vector2 boardPosition);
        IViewController GetValue(Vector2 boardPosition);
    }
}
