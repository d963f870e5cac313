/*
 * Plays the collect effect named in a tile's effect config when a TileCollect command is added,
 * taking the tile from the command's tileEntity field.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class TileCollectedEffectSystem : TileEventEffectSystem
    {
        public TileCollectedEffectSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileCollect;
        protected override GameEntity getTile(GameEntity c) { return c.tileCollect.tileEntity; }
        protected override string getEffectId(TileEffectConfigData config, GameEntity c) { return config.collectEffectId; }
    }
}
