/*
 * Entitas unique game-context component holding the single analytics service instance.
 */
namespace Priravex.BSM
{
    using UnityEngine;
    using Entitas;
    using Entitas.CodeGeneration.Attributes;

    [Game]
    [UniqueAttribute]
    public sealed class AnalyticsServiceComponent : IComponent
    {
        public IAnalyticsService instance;
    }
}
