/*
 * Supplies the TileEventEffectSystem base with the TileAttach matcher, the attached tile, and that
 * tile's attachEffectId.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class TileAttachedEffectSystem : TileEventEffectSystem
    {
        public TileAttachedEffectSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileAttach;
        protected override GameEntity getTile(GameEntity c) { return c.tileAttach.tileEntity; }
        protected override string getEffectId(TileEffectConfigData config, GameEntity c) { return config.attachEffectId; }
    }
}
