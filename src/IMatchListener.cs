/*
 * Callback contract that receives a match with its source entity, matched cells list and four
 * behavior flags.
 */
using Entitas;
using System.Collections.Generic;

public interface IMatchListener
{
    void OnMatch(GameEntity entity, GameEntity source, List<GameEntity> matchedCells, bool triggerNearbyMatches, bool isSpecial, bool ignoreMatchesCount, bool removeDetachableFromAllTilesAffected);
}
