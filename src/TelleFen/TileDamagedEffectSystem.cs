/*
 * Plays the damage effect from a tile's effect config when a TileDamage command is added; the
 * command's tile may be a cell holding the tile.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class TileDamagedEffectSystem : TileEventEffectSystem
    {
        public TileDamagedEffectSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileDamage;
        protected override GameEntity getTile(GameEntity c) { return c.tileDamage.tile; }
        protected override string getEffectId(TileEffectConfigData config, GameEntity c) { return config.damageEffectId; }
    }
}
