/*
 * Match finding from a source entity, with a separate matchSource and an optional neighbour flag.
 * It also filters neighbours by range against a match list and tests single cells for a match.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public interface IMatchesFinderService
    {
        List<GameEntity> findMatchFrom(GameEntity source, GameEntity matchSource, bool matchNeighbours = false);
        List<GameEntity> getFilteredNeighbours(GameEntity source, int range, List<GameEntity> matches, bool getEmptyCells = false);
        bool isCellMatched(GameEntity neighbor, GameEntity source, GameEntity matchSource, bool canMatchBySource, bool matchNeighbours = false);
    }
}
