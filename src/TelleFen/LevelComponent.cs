/*
 * Unique Game-context component holding the level id, its board ids, and the entities of the
 * active and next boards.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game, Unique]
    public sealed class LevelComponent : IComponent
    {
        public string levelId;
        public List<string> boardIds;
        public GameEntity activeBoardEntity;
        public GameEntity nextBoardEntity;
    }
}
