/*
 * Plays the detach effect from a tile's effect config when a TileDetach component is added,
 * reading the tile from that component's entity field.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class TileDetachedEffectSystem : TileEventEffectSystem
    {
        public TileDetachedEffectSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileDetach;
        protected override GameEntity getTile(GameEntity c) { return c.tileDetach.entity; }
        protected override string getEffectId(TileEffectConfigData config, GameEntity c) { return config.detachEffectId; }
    }
}
