/*
 * Base for systems that play a visual effect when a tile command component is added. A subclass
 * names the component to watch, where the command keeps its tile, and which id from the tile's
 * effect config applies. Execute resolves a cell to its attached tile, skips commands without a
 * tile or an effect config, and asks the effect service to create the effect.
 */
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
                // A command may point at a cell rather than a tile, in which case the tile
                // attached to that cell is used.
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
                    // A tile with no position gets its effect at the world origin.
                    _context.effectService.instance.CreateEffect(effectId, tile.hasPosition ? tile.position.value : Vector3.zero);
                }
            }
        }
    }
}
