/*
 * Game-context component holding the score service; the Unique attribute keeps at most one per
 * context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game, Unique]
    public sealed class ScoreServiceComponent : IComponent
    {
        public IScoreService instance;
    }
}
