using System;
using System.Collections.Generic;
using Entitas;
using Entitas.Unity;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Keeps the trigger contacts of its object until CollisionProcessSystem reads them.
    /// </summary>
    public class CollisionDetector : MonoBehaviour
    {
        public static readonly List<KeyValuePair<GameObject, Collider>> pending = new List<KeyValuePair<GameObject, Collider>>();

        protected virtual void OnTriggerEnter(Collider other)
        {
            pending.Add(new KeyValuePair<GameObject, Collider>(gameObject, other));
        }
    }

    /// <summary>
    /// Each physics step turns the contacts the detectors kept into Collision components on the
    /// entities of both objects.
    /// </summary>
    public sealed class CollisionProcessSystem : IExecuteSystem
    {
        public CollisionProcessSystem(Contexts contexts)
        {
        }

        public void Execute()
        {
            if (CollisionDetector.pending.Count == 0)
            {
                return;
            }
            var contacts = CollisionDetector.pending.ToArray();
            CollisionDetector.pending.Clear();
            long timestamp = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
            foreach (var contact in contacts)
            {
                if (contact.Key == null || contact.Value == null)
                {
                    continue;
                }
                var self = entityOf(contact.Key);
                var other = entityOf(contact.Value.gameObject);
                if (self != null && other != null && !self.isDestroyed)
                {
                    Vector3 point = contact.Value.transform.position;
                    self.ReplaceCollision(other, point, (contact.Key.transform.position - point).normalized, timestamp, false);
                }
            }
        }

        static GameEntity entityOf(GameObject go)
        {
            var link = go.GetEntityLink();
            return link != null ? link.entity as GameEntity : null;
        }
    }

    /// <summary>
    /// An entity whose view has a collider gets it as its Collider; it is collidable while the
    /// collider is enabled.
    /// </summary>
    public sealed class AddColliderSystem : ReactiveSystem<GameEntity>
    {
        public AddColliderSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.View.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasView && entity.view.instance is Component && !entity.hasCollider;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                var collider = ((Component)e.view.instance).GetComponent<Collider>();
                if (collider != null)
                {
                    e.AddCollider(collider);
                    e.isCollidable = collider.enabled;
                }
            }
        }
    }

    /// <summary>
    /// Switches an entity's collider on or off with its Collidable flag.
    /// </summary>
    public sealed class CollidableSystem : ReactiveSystem<GameEntity>
    {
        public CollidableSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Collidable.AddedOrRemoved());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasCollider && entity.collider.reference != null;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                e.collider.reference.enabled = e.isCollidable;
            }
        }
    }

    /// <summary>
    /// Applies a pending Damage amount to the entity's health.
    /// </summary>
    public sealed class DamageSystem : ReactiveSystem<GameEntity>
    {
        public DamageSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Damage.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasDamage && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                int damage = e.damage.value;
                e.RemoveDamage();
                e.ApplyDamage(damage);
            }
        }
    }

    /// <summary>
    /// A detached tile, or one made a stage element (a shot whose target cell is taken), falls onto
    /// the stage, free of what held its view (a shot tile's view stays under the shooter, which
    /// hides at a win), and can collide. Such a shot attaches nowhere, so it ends the wait for a move.
    /// </summary>
    public sealed class TileStageInitializeSystem : ReactiveSystem<GameEntity>
    {
        readonly GameStateContext _gameStateContext;

        public TileStageInitializeSystem(Contexts contexts) : base(contexts.game)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileDetach.Added(), GameMatcher.StageElement.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            var tile = entity.hasTileDetach ? entity.tileDetach.entity : entity;
            return tile != null && tile.hasTile && !tile.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                var tile = e.hasTileDetach ? e.tileDetach.entity : e;
                tile.isStageElement = true;
                tile.isCollidable = true;
                if (tile.hasPhysics && tile.physics.instance != null)
                {
                    tile.physics.instance.ActivatePhysics(true);
                }
                if (tile.hasView && tile.view.instance != null)
                {
                    tile.view.instance.SetViewParent(null);
                }
                if (!e.hasTileDetach && tile.isShooterTile && _gameStateContext.hasCurrentPhase &&
                    ZalvaNexLogic.PhaseSchema.KeyWaitForMove.Equals(_gameStateContext.currentPhase.id))
                {
                    _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
                }
            }
        }
    }

    /// <summary>
    /// A falling tile that touches a tile collector is collected by it; a perfect collect is one
    /// of the collector's double-point types and colours.
    /// </summary>
    public sealed class TileCollectorSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public TileCollectorSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Collision.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasTile && entity.isStageElement && !entity.isCollected && !entity.isDestroyed &&
                   entity.hasCollision && entity.collision.other != null && entity.collision.other.hasTileCollectorData;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var tile in entities)
            {
                var collector = tile.collision.other;
                var data = collector.tileCollectorData;
                bool perfect = (data.doublePointTileTypes != null && data.doublePointTileTypes.Contains(tile.tile.type)) ||
                               (data.doublePointTileColors != null && data.doublePointTileColors.Contains(tile.tile.color));
                tile.isCollected = true;
                _context.CreateTileCollectCommand(tile, collector, perfect);
            }
        }
    }

    /// <summary>
    /// A collected tile leaves the game: it is destroyed, and by a destroying collector with its
    /// effect.
    /// </summary>
    public sealed class TileCollectSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public TileCollectSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileCollect.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed && entity.tileCollect.tileEntity != null;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                var tile = e.tileCollect.tileEntity;
                var collector = e.tileCollect.collectorEntity;
                bool withEffect = collector != null && collector.hasTileCollectorData && collector.tileCollectorData.isTileDestroyer;
                tile.isCollected = true;
                _context.CreateTileDestroyCommand(tile, withEffect);
                e.isConsumed = true;
            }
        }
    }
}
