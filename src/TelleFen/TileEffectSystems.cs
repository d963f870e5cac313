using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Plays, at the tile, the effect its effect config names when the watched tile command is
    /// added.
    /// </summary>
    public abstract class TileEventEffectSystem : ReactiveSystem<GameEntity>
    {
        protected readonly GameContext _context;
        protected abstract IMatcher<GameEntity> trigger { get; }

        protected TileEventEffectSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(trigger.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return true;
        }

        protected abstract GameEntity getTile(GameEntity command);

        protected abstract string getEffectId(TileEffectConfigData config, GameEntity command);

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var command in entities)
            {
                var tile = getTile(command);
                if (tile != null && !tile.hasTile && tile.hasAttached)
                {
                    tile = tile.attached.entity;
                }
                if (tile == null || !tile.hasTile || tile.tile.effectConfig == null)
                {
                    continue;
                }
                string effectId = getEffectId(tile.tile.effectConfig, command);
                if (!string.IsNullOrEmpty(effectId))
                {
                    _context.effectService.instance.CreateEffect(effectId, tile.hasPosition ? tile.position.value : Vector3.zero);
                }
            }
        }
    }

    public sealed class TileAttachedEffectSystem : TileEventEffectSystem
    {
        public TileAttachedEffectSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileAttach;
        protected override GameEntity getTile(GameEntity c) { return c.tileAttach.tileEntity; }
        protected override string getEffectId(TileEffectConfigData config, GameEntity c) { return config.attachEffectId; }
    }

    public sealed class TileCollectedEffectSystem : TileEventEffectSystem
    {
        public TileCollectedEffectSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileCollect;
        protected override GameEntity getTile(GameEntity c) { return c.tileCollect.tileEntity; }
        protected override string getEffectId(TileEffectConfigData config, GameEntity c) { return config.collectEffectId; }
    }

    public sealed class TileDamagedEffectSystem : TileEventEffectSystem
    {
        public TileDamagedEffectSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileDamage;
        protected override GameEntity getTile(GameEntity c) { return c.tileDamage.tile; }
        protected override string getEffectId(TileEffectConfigData config, GameEntity c) { return config.damageEffectId; }
    }

    public sealed class TileDetachedEffectSystem : TileEventEffectSystem
    {
        public TileDetachedEffectSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileDetach;
        protected override GameEntity getTile(GameEntity c) { return c.tileDetach.entity; }
        protected override string getEffectId(TileEffectConfigData config, GameEntity c) { return config.detachEffectId; }
    }

    public sealed class TileDestroyedEffectSystem : TileEventEffectSystem
    {
        public TileDestroyedEffectSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileDestroy;
        protected override GameEntity getTile(GameEntity c) { return c.tileDestroy.tileEntity; }
        protected override string getEffectId(TileEffectConfigData config, GameEntity c) { return c.tileDestroy.withEffect ? config.destroyEffectId : null; }
    }

    public sealed class TileMatchedEffectSystem : TileEventEffectSystem
    {
        public TileMatchedEffectSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileMatch;
        protected override GameEntity getTile(GameEntity c) { return c.tileMatch.tile; }
        protected override string getEffectId(TileEffectConfigData config, GameEntity c) { return config.matchedEffectId; }
    }
}
