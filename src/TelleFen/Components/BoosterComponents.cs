/*
 * Declares the Game-context booster components. Most are field-less flags; BoosterComponent and
 * ShowBoosterComponent carry a booster id, and each of the three show components with timing
 * carries an effectDelay and an actionsDelay.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game]
    public sealed class ApplyButterflyBoosterComponent : IComponent { }

    [Game]
    public sealed class ApplyExplosiveBoosterComponent : IComponent { }

    [Game]
    public sealed class ApplyMovesBoosterComponent : IComponent { }

    [Game]
    public sealed class BoosterButterflyCellComponent : IComponent { }

    [Game]
    public sealed class BoosterComponent : IComponent
    {
        public string id;
    }

    [Game]
    public sealed class BoosterExplosiveCellComponent : IComponent { }

    [Game]
    public sealed class BoosterTileComponent : IComponent { }

    [Game]
    public sealed class BoostersShowComponent : IComponent { }

    /// <summary>
    /// EventTarget.Any generates a listener that fires whenever any entity gains ShowBooster, not
    /// only the entity that carries the listener.
    /// </summary>
    [Game]
    [Event(EventTarget.Any)]
    public sealed class ShowBoosterComponent : IComponent
    {
        public string id;
    }

    [Game]
    public sealed class ShowButterflyBoosterComponent : IComponent
    {
        public float effectDelay;
        public float actionsDelay;
    }

    [Game]
    public sealed class ShowExplosiveBoosterComponent : IComponent
    {
        public float effectDelay;
        public float actionsDelay;
    }

    [Game]
    public sealed class ShowMoreInventoryBoosterComponent : IComponent { }

    [Game]
    public sealed class ShowMovesBoosterComponent : IComponent
    {
        public float effectDelay;
        public float actionsDelay;
    }
}
