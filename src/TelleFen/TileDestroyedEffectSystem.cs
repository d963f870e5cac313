/*
 * Plays a tile's destroy effect when a TileDestroy command is added, but only if the command's
 * withEffect flag is set; otherwise the null id skips playback.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class TileDestroyedEffectSystem : TileEventEffectSystem
    {
        public TileDestroyedEffectSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileDestroy;
        protected override GameEntity getTile(GameEntity c) { return c.tileDestroy.tileEntity; }
        protected override string getEffectId(TileEffectConfigData config, GameEntity c) { return c.tileDestroy.withEffect ? config.destroyEffectId : null; }
    }
}
