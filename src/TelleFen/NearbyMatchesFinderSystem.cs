/*
 * Spreads a match's damage to the tiles around it. It reacts to Match being added, but only
 * handles matches already consumed by a rule system that have triggerNearbyMatches set. For each
 * matched cell it checks the radius-1 neighbours. Each neighbouring tile flagged
 * MatchedByNeighbours gets NearbyMatched with damage 1, takes the matched tile's delay, and
 * becomes NotReady. TileNearbyMatchDamageSystem applies that damage once the Delay is removed.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public sealed class NearbyMatchesFinderSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;

        public NearbyMatchesFinderSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }


        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Match.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // The reverse of the rule systems' filters: the flag is read when the collector is
            // drained, so this system must run after the systems that consume matches in the same
            // frame, or the match is dropped.
            return entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity e in entities)
            {
                if (e.match.matchedCells != null && e.match.matchedCells.Count > 0 && e.match.triggerNearbyMatches)
                {                    
                    foreach (GameEntity cell in e.match.matchedCells)
                    {
                        List<GameEntity> cellNeighbours = _context.level.activeBoardEntity.board.instance.GetCellNeighbours(cell, 1, false);
                        if (cellNeighbours != null && cellNeighbours.Count > 0)
                        {
                            // The tile on the matched cell supplies the id and delay for the
                            // neighbours; a cell with no tile leads to no NearbyMatched below.
                            GameEntity sourceTile = cell.hasAttached ? cell.attached.entity : null;

                            foreach (GameEntity cellNeigh in cellNeighbours)
                            {                                
                                if (cellNeigh.hasAttached && cellNeigh.attached.entity != null && cellNeigh.attached.entity.hasTile &&
                                    cellNeigh.attached.entity.isMatchedByNeighbours)
                                {
                                    // The match source tile is null when its source cell has no tile attached.
                                    setAsNearbyMatched(cellNeigh.attached.entity, e.match.source.hasAttached ? e.match.source.attached.entity : null, sourceTile, sourceTile != null && sourceTile.hasDelay ? sourceTile.delay.value : 0f);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the first nearby match reaches a tile, and an existing Delay is kept; a tile next
        /// to two matched cells gets a single NearbyMatched with damage 1.
        /// </summary>
        private void setAsNearbyMatched(GameEntity tile, GameEntity matchSourceTile, GameEntity sourceTile, float delay)
        {   //Antes de fazer esse cast de tile, garante que a cell tá cheia
            if (sourceTile != null && sourceTile.hasTile && tile != null && !tile.hasNearbyMatched)
            {
                tile.AddNearbyMatched(matchSourceTile, sourceTile.tile.id, 1);
                if(!tile.hasDelay)
                {
                    tile.AddDelay(delay);
                }
                // NotReady places the tile in IsolatedIslandFinderSystem's notReadyGroup, so cells
                // attached to it seed that search until the damage is applied.
                tile.isNotReady = true;
            }
        }
    }
}
