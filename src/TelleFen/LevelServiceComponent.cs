/*
 * Unique Game-context component holding the single ILevelService instance for the context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game, Unique]
    public sealed class LevelServiceComponent : IComponent
    {
        public ILevelService instance;
    }
}
