/*
 * Declares Entitas game components as plain data classes with no logic; the Entitas code generator
 * reads their attributes to build entity accessors. Unique components sit on one entity in the
 * context and hold the physics, time and view services. Event attributes on position, movable and
 * sync make the generator emit listener hooks.
 */
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    /// <summary>
    /// GameState places this component in a second context as well, so the generator builds
    /// lifetime accessors for both contexts.
    /// </summary>
    [Game]
    [GameState]
    public sealed class LifeTimeComponent : Entitas.IComponent
    {
        public float value;
    }
    [Game]
    public sealed class LookAtComponent : Entitas.IComponent
    {
        public UnityEngine.Vector3 value;
    }
    [Game]
    public sealed class MaxVelocityComponent : Entitas.IComponent
    {
        public float value;
    }
    /// <summary>
    /// A component with no fields becomes a bool flag on the entity, and a Self event notifies only
    /// listeners on that same entity.
    /// </summary>
    [Game]
    [Event(EventTarget.Self)]
    public sealed class MovableComponent : Entitas.IComponent
    {
    }
    [Game]
    public sealed class MissionCheckComponent : Entitas.IComponent
    {
    }
    [Game]
    public sealed class MovingToBoardPositionComponent : Entitas.IComponent
    {
    }
    [Game]
    public sealed class NonAttachableComponent : Entitas.IComponent
    {
    }
    [Game]
    public sealed class NotReadyComponent : Entitas.IComponent
    {
    }
    [Game]
    public sealed class ParentComponent : Entitas.IComponent
    {
        /// <summary>
        /// The parent is stored as a view controller, not as a Unity Transform.
        /// </summary>
        public IViewController transform;
    }
    /// <summary>
    /// Unique lets the context reach this component directly, without querying for the entity that
    /// holds it.
    /// </summary>
    [Unique]
    [Game]
    public sealed class PhysicServiceComponent : Entitas.IComponent
    {
        public IPhysicsService instance;
    }
    [Game]
    [Event(EventTarget.Self)]
    public sealed class PositionComponent : Entitas.IComponent
    {
        public UnityEngine.Vector3 value;
    }
    [Game]
    public sealed class RangeComponent : Entitas.IComponent
    {
        public float value;
    }
    [Game]
    public sealed class ScaleComponent : Entitas.IComponent
    {
        public UnityEngine.Vector3 value;
    }
    /// <summary>
    /// EventType.Removed makes listeners fire when the flag is taken off, not when it is set.
    /// </summary>
    [Game]
    [Event(EventTarget.Self, EventType.Removed)]
    public sealed class SyncComponent : Entitas.IComponent
    {
    }
    [Game]
    public sealed class TargetComponent : Entitas.IComponent
    {
        /// <summary>
        /// The target position is stored next to a detector offset, so both travel together on one
        /// component.
        /// </summary>
        public UnityEngine.Vector3 targetPosition;
        public float detectorOffset;
    }
    [Game]
    public sealed class TargetReachedComponent : Entitas.IComponent
    {
    }
    [Unique]
    [Game]
    public sealed class TimeServiceComponent : Entitas.IComponent
    {
        public ITimeService instance;
    }
    [Game]
    public sealed class VelocityComponent : Entitas.IComponent
    {
        public float value;
    }
    [Game]
    public sealed class ViewComponent : Entitas.IComponent
    {
        public IViewController instance;
    }
    [Unique]
    [Game]
    public sealed class ViewServiceComponent : Entitas.IComponent
    {
        public IViewService instance;
    }
    [Game]
    public sealed class VisibleComponent : Entitas.IComponent
    {
    }
}
