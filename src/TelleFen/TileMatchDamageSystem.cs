/*
 * Turns a finished match delay into damage. It reacts when a Delay component is removed from an
 * attached, undestroyed board tile that carries Matched. It may first swap the tile's effect ids
 * for ones configured for the match source. It then issues a TileDamage command with the matched
 * damage.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class TileMatchDamageSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public TileMatchDamageSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Delay.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            return (entity.hasMatched && entity.hasTile && entity.isBoardElement && entity.hasAttached &&
                    !entity.isDestroyed);
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                if (e.hasMatched)
                {
                    // Effects are swapped only when the source is non-empty, has an entry in
                    // bySourceEffectIds, and the tile is not isolated-matched. For example, an
                    // entry with removeDestroyEffect true sets damageEffectId from that entry and
                    // clears destroyEffectId. The change is written into the tile's own
                    // effectConfig object.
                    if (!string.IsNullOrEmpty(e.matched.source))
                    {
                        string source = e.matched.source;

                        if (e.tile.effectConfig != null &&
                            e.tile.effectConfig.bySourceEffectIds != null &&
                            e.tile.effectConfig.bySourceEffectIds.ContainsKey(source) &&
                            !e.isIsolatedMatched)
                        {
                            e.tile.effectConfig.damageEffectId =
                                e.tile.effectConfig.bySourceEffectIds[source].effectId;

                            if (e.tile.effectConfig.bySourceEffectIds[source].removeDestroyEffect)
                            {
                                e.tile.effectConfig.destroyEffectId = null;
                            }
                        }
                    }
                    
                    _context.CreateTileDamageCommand(e, e.matched.damage);
                }
            }
        }
    }
}
