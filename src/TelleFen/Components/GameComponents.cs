/*
 * Components of the Game context for tiles, boards, effects, collisions, the character, the
 * shooter and the flow of a match. A class with no fields becomes a boolean flag on GameEntity,
 * and a class with fields becomes data that systems add, replace and read. An Event attribute
 * makes Entitas call listeners on the entity itself (Self) or any registered listener (Any) when
 * the component is added, or when it is removed if EventType.Removed is given. RawCollision
 * describes a contact between two Unity GameObjects. Collision describes the other side as a
 * GameEntity and adds a strongCollision bool.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game]
    public sealed class AccelerationComponent : IComponent
    {
        public float value;
    }

    /// <summary>
    /// FlagPrefix makes the generated flag read wasActionApplied instead of the default is prefix.
    /// </summary>
    [Game, FlagPrefix("was")]
    public sealed class ActionAppliedComponent : IComponent { }

    /// <summary>
    /// Has self events on add and on removal, so a view listening on the entity hears about both
    /// changes.
    /// </summary>
    [Game]
    [Event(EventTarget.Self)]
    [Event(EventTarget.Self, EventType.Removed)]
    public sealed class ActiveComponent : IComponent { }

    [Game]
    public sealed class AddMovesTileComponent : IComponent { }

    /// <summary>
    /// Has a self event only for add and replace, so listeners see each new amount but are not told
    /// when the component goes away.
    /// </summary>
    [Game]
    [Event(EventTarget.Self)]
    public sealed class AmountComponent : IComponent
    {
        public int value;
    }

    [Game]
    public sealed class AnimationComponent : IComponent
    {
        public string animation;
    }

    [Game]
    public sealed class AnimatorComponent : IComponent
    {
        public IAnimatorController instance;
    }

    /// <summary>
    /// FlagPrefix names the generated flag canApplySpecialActions.
    /// </summary>
    [Game, FlagPrefix("can")]
    public sealed class ApplySpecialActionsComponent : IComponent { }

    [Game]
    public sealed class AssetComponent : IComponent
    {
        public string name;
    }

    [Game]
    public sealed class AttachedComponent : IComponent
    {
        public GameEntity entity;
    }

    [Game]
    public sealed class AttachedTileComponent : IComponent
    {
        public GameEntity entity;
    }

    [Game]
    public sealed class BlockerTileComponent : IComponent { }

    [Game]
    public sealed class ButterflyTargetComponent : IComponent
    {
        public TileColor color;
        public string tileId;
    }

    [Game]
    public sealed class ButterflyTileComponent : IComponent { }

    [Game]
    public sealed class CeilComponent : IComponent { }

    [Game]
    public sealed class CharacterComponent : IComponent { }

    [Game]
    public sealed class CharacterInitializeComponent : IComponent { }

    [Game]
    public sealed class CharacterShowComponent : IComponent { }

    [Game]
    public sealed class CheckShooterInventoryComponent : IComponent { }

    [Game]
    public sealed class CleanBoardComponent : IComponent { }

    [Game]
    public sealed class CollectedComponent : IComponent { }

    [Game]
    public sealed class CollidableComponent : IComponent { }

    [Game]
    public sealed class ColliderComponent : IComponent
    {
        public UnityEngine.Collider reference;
    }

    /// <summary>
    /// Holds the same contact data as RawCollision, with the other side given as a GameEntity
    /// instead of a GameObject.
    /// </summary>
    [Game]
    public sealed class CollisionComponent : IComponent
    {
        public GameEntity other;
        public UnityEngine.Vector3 point;
        public UnityEngine.Vector3 normal;
        public long timestamp;
        public bool strongCollision;
    }

    [Game]
    public sealed class CommandComponent : IComponent { }

    [Game]
    public sealed class CompletedComponent : IComponent { }

    [Game]
    public sealed class ContinueLoseComponent : IComponent { }

    [Game]
    public sealed class ContinueLoseFinishComponent : IComponent
    {
        /// <summary>
        /// True when the player takes the continue: ContinueLoseFinishedPhaseLogicSystem then
        /// refills the shooter, ends the turn and switches to the default turn. False finishes the
        /// current phase.
        /// </summary>
        public bool continueLevel;
    }

    [Game]
    [Event(EventTarget.Self)]
    public sealed class CurrentVisibleRowComponent : IComponent
    {
        public int value;
    }

    /// <summary>
    /// The Any event fires only on removal, so listeners learn when the flag is cleared and not
    /// when it is set.
    /// </summary>
    [Game]
    [Event(EventTarget.Any, EventType.Removed)]
    public sealed class DelayedAddMovesComponent : IComponent { }

    [Game]
    public sealed class DirectionComponent : IComponent
    {
        public UnityEngine.Vector3 value;
    }

    [Game]
    public sealed class EffectComponent : IComponent
    {
        public string cameraShakeConfigId;
        public float lifeTime;
        public bool loop;
        public float startDelay;
        public GameEntity sourceEntity;
        public EffectSoundConfigData soundConfig;
        public bool playSound;
    }

    [Game]
    [Event(EventTarget.Self)]
    [Event(EventTarget.Self, EventType.Removed)]
    public sealed class EmptyComponent : IComponent { }

    [Game]
    public sealed class EnemyLoseComponent : IComponent { }

    [Game]
    public sealed class EnemyWinComponent : IComponent { }

    [Game]
    public sealed class FallingComponent : IComponent { }

    [Game]
    public sealed class GameplayTriggerComponent : IComponent
    {
        public string name;
    }

    [Game]
    public sealed class GridComponent : IComponent
    {
        public int realRows;
        public int realColumns;
    }

    /// <summary>
    /// Has the same three fields as SpawnRuleComponent: spawn data, a layer config id and a list of
    /// multicolor configs.
    /// </summary>
    [Game]
    public sealed class GroupSpawnComponent : IComponent
    {
        public GroupSpawnData data;
        public string layerConfigId;
        public List<TileMulticolorConfigData> multicolorConfigData;
    }

    /// <summary>
    /// Has a self event on add and replace, so each new health value reaches listeners on the
    /// entity.
    /// </summary>
    [Game]
    [Event(EventTarget.Self)]
    public sealed class HealthComponent : IComponent
    {
        public float value;
    }

    [Game]
    public sealed class HudInitializeComponent : IComponent { }

    [Game]
    [Event(EventTarget.Self)]
    [Event(EventTarget.Self, EventType.Removed)]
    public sealed class LandedComponent : IComponent { }

    [Game]
    public sealed class MoveComponent : IComponent
    {
        public GameEntity source;
    }

    [Game]
    public sealed class NextBoardInitializeComponent : IComponent { }

    /// <summary>
    /// The Any event fires only when the flag is removed.
    /// </summary>
    [Game]
    [Event(EventTarget.Any, EventType.Removed)]
    public sealed class PartyTimeComponent : IComponent { }

    [Game]
    public sealed class RawCollisionComponent : IComponent
    {
        public UnityEngine.GameObject source;
        public UnityEngine.GameObject other;
        public UnityEngine.Vector3 point;
        public UnityEngine.Vector3 normal;
        public long timestamp;
        public bool isStrongCollision;
    }

    [Game]
    public sealed class ShooterHideComponent : IComponent { }

    [Game]
    public sealed class ShooterShowComponent : IComponent { }

    [Game]
    public sealed class ShowTileComponent : IComponent { }

    [Game]
    public sealed class SpawnRuleComponent : IComponent
    {
        public SpawnRuleData data;
        public string layerConfigId;
        public List<TileMulticolorConfigData> multicolorConfigData;
    }

    [Game]
    public sealed class SpecialActionsComponent : IComponent { }

    [Game]
    public sealed class SwitchBoardComponent : IComponent { }

    [Game]
    public sealed class SwitchTargetReachedComponent : IComponent { }

    /// <summary>
    /// The Any event fires when the flag is set and none fires on removal. YouDidItComponent below
    /// works the same way.
    /// </summary>
    [Game]
    [Event(EventTarget.Any)]
    public sealed class TileCollectorZoneShowComponent : IComponent { }

    [Game]
    public sealed class WinConditionEffectComponent : IComponent { }

    [Game]
    [Event(EventTarget.Any)]
    public sealed class YouDidItComponent : IComponent { }
}
