/*
 * Unique Game-context component holding one board id string; at most one entity carries it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game, Unique]
    public sealed class CurrentLevelBoardComponent : IComponent
    {
        public string currentBoardId;        
    }
}
