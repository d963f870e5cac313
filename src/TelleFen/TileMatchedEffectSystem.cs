/*
 * Plays the matched effect from a tile's effect config when a TileMatch command is added, taking
 * the tile from the command's tile field.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class TileMatchedEffectSystem : TileEventEffectSystem
    {
        public TileMatchedEffectSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileMatch;
        protected override GameEntity getTile(GameEntity c) { return c.tileMatch.tile; }
        protected override string getEffectId(TileEffectConfigData config, GameEntity c) { return config.matchedEffectId; }
    }
}
