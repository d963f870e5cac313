/*
 * Components for damage on game entities: Damage holds an amount that DamageSystem removes and
 * passes to ApplyDamage, four flags name the source of the damage, and Damaged raises self events
 * when added and when removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game]
    public sealed class DamageComponent : IComponent
    {
        public int value;
    }

    [Game]
    public sealed class DamagedByIsolatedMatchComponent : IComponent { }

    [Game]
    public sealed class DamagedByMatchComponent : IComponent { }

    [Game]
    public sealed class DamagedByPowerUpComponent : IComponent { }

    [Game]
    public sealed class DamagedBySpecialsComponent : IComponent { }

    [Game]
    [Event(EventTarget.Self)]
    [Event(EventTarget.Self, EventType.Removed)]
    public sealed class DamagedComponent : IComponent { }
}
