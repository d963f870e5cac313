/*
 * Turns StartMatch requests into matches. For each request, the matches finder service collects
 * the cells connected to the source cell, and they are recorded as a primary Match. If asked, the
 * tile on the source cell is damaged directly. If asked again, two-cell secondary matches are
 * made, pairing the source with each matched neighbour that is not yet visited. Each request is
 * then flagged consumed.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
	public sealed class MatchesFinderSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;

        public MatchesFinderSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.StartMatch.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity e in entities)
            {
                GameEntity source = e.startMatch.source;
                // The source cell is passed both as the start cell and as the cell matches are
                // compared against.
                List<GameEntity> matchesList = _context.matchesFinderService.instance.findMatchFrom(source, source);

                // Defaults to 1 without a damage config; it affects only the direct source tile
                // command, because the primary match is created with a fixed 1.
                int damage = e.startMatch.damageBySourceConfig != null ? e.startMatch.damageBySourceConfig.damage : 1;
                _context.CreateMatch(source, matchesList, false, e.startMatch.removeDetachableFromAllTilesAffected, e.startMatch.ignoreMatchesCount, e.startMatch.triggerNearbyMatches, 1);
                if (e.startMatch.destroySourceTile && source != null && source.hasAttached && source.attached.entity != null)
                {//O foguete pessoal que quebra a peça inicial da pilha
                    GameEntity attTile = source.attached.entity;
                    string tileId = attTile != null && attTile.hasTile ? attTile.tile.id : string.Empty;
                    Vector3 sourcePos = attTile != null && attTile.hasPosition ? attTile.position.value : Vector3.zero;
                    // A config damage of 0 leaves the source tile untouched.
                    if (damage > 0)
                    {
                        // The tile is passed as both target and source, so its own id and position
                        // describe the hit.
                        _context.CreateTileMatchCommand(attTile, attTile, tileId, sourcePos, damage, 0f, true, true);
                    }
                }
                if (e.startMatch.findSecondaryMatches) //Cria o match secundario para acompanhar o match primario
                {
                    // Radius-1 neighbours of the source, filtered against the primary match's
                    // cells by the service.
                    List<GameEntity> secondaryBalls = _context.matchesFinderService.instance.getFilteredNeighbours(source, 1, matchesList, true);

                    foreach (GameEntity neighbour in secondaryBalls)
                    {
                        if (isCellMatched(neighbour, source, true) && !neighbour.isVisited)
                        {
                            // Secondary matches set ignoreMatchesCount and triggerNearbyMatches to
                            // false, so a 2-cell match passes IslandMatchRuleSystem only if that
                            // rule's minTiles is at most 2, and it never damages neighbours.
                            _context.CreateMatch(source, new List<GameEntity>{ source, neighbour}, true, e.startMatch.removeDetachableFromAllTilesAffected, false, false, 1);
                        }
                    }
                }

                e.isConsumed = true;
            }
        }

        private bool isCellMatched(GameEntity neighbor, GameEntity source, bool canMatchBySource)
        {
            return _context.matchesFinderService.instance.isCellMatched(neighbor, source, source, canMatchBySource);
        }
    }
}
