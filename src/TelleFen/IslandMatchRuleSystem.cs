/*
 * Handles matches for island match rules. When any island match rule is tied to the active board's
 * id, each unconsumed match that has at least the rule's minTiles cells, or that ignores the
 * count, is marked consumed. Each of its cells holding an attached entity then gets a tile match
 * command of damage 1, and the game state stats are bumped. The command's source tile id and
 * position come from the match source's attached tile. Every collected trigger entity is destroyed
 * at the end, even when no rule applied.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using UnityEngine;
using ZalvaNex;
namespace TelleFen
{
    [DontGenerate]
	public sealed class IslandMatchRuleSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;
        readonly GameStateContext _gameState;
        /// <summary>
        /// Rule entities that carry both MatchRule and IslandMatchRule; each match is tested
        /// against them in Execute.
        /// </summary>
        readonly IGroup<GameEntity> _matchRules;
        readonly IGroup<GameEntity> _matches;

        public IslandMatchRuleSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _gameState = contexts.gameState;
            _matchRules = _context.GetGroup(GameMatcher.AllOf(GameMatcher.MatchRule, GameMatcher.IslandMatchRule));
            _matches = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Match));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Match.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Matches already consumed when the collector is drained are left out, so a match
            // handled elsewhere does not retrigger this pass.
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            GameEntity e = entities[0];
            GameEntity activeBoardEntity = _context.level.activeBoardEntity;
            // Nothing is evaluated without a rule, a match and an active board that has a Board
            // component, but the triggers are still destroyed below.
            if (_matchRules.count > 0 && _matches.count > 0 && activeBoardEntity != null && activeBoardEntity.hasBoard)
            {
                // Iterates the whole Match group, not only the collected entities, so every
                // unconsumed match in the context is evaluated once any trigger passes the filter.
                foreach (GameEntity match in _matches)
                {
                    if (match.isConsumed)
                    {
                        continue;
                    }
                    // Source is the entity attached to the match's source cell, and null when that
                    // cell has no Attached component.
                    GameEntity source = match.match.source.hasAttached ? match.match.source.attached.entity : null;
                    foreach (GameEntity matchRule in _matchRules)
                    {
                        // Rules without a BoardId, or tied to another board, never apply.
                        if (matchRule.hasBoardId && matchRule.boardId.value.Equals(activeBoardEntity.board.boardId))
                        {
                            // Example: with minTiles 3, a 2-cell match applies only when
                            // ignoreMatchesCount is set, while a 3-cell or 4-cell match always
                            // applies.
                            if (match.match.matchedCells.Count >= matchRule.matchRule.minTiles || match.match.ignoreMatchesCount)
                            {
                                // NearbyMatchesFinderSystem accepts only matches flagged consumed,
                                // so this flag also lets this match spread damage to its
                                // neighbours.
                                match.isConsumed = true;
                                foreach (GameEntity cell in match.match.matchedCells)
                                {
                                    if (cell.hasAttached)
                                    {
                                        string tileId = string.Empty;
                                        if(source != null && source.hasTile && source.hasButterflyTarget) //O alvo do foguete pessoal pode mudar de tile no caminho.
                                        {//se tile source for um foguete e tiver alvo, usa o alvo do foguete
                                            tileId = source.butterflyTarget.tileId;
                                        }
                                        else if (source != null && source.hasAttached && source.attached.entity != null && source.attached.entity.hasTile && source.attached.entity.hasButterflyTarget) //O alvo do foguete pessoal pode mudar de tile no caminho.
                                        {//se attached for um foguete e tiver alvo, usa o alvo dele
                                            tileId = source.attached.entity.butterflyTarget.tileId;
                                        }
                                        else
                                        {
                                            // Falls back to the source's own tile id, then to the
                                            // tile id of the entity attached to the source, and
                                            // otherwise to an empty id.
                                            tileId = source != null && source.hasTile ? source.tile.id : source != null && source.hasAttached && source.attached.entity != null && source.attached.entity.hasTile ?  source.attached.entity.tile.id  : string.Empty;
                                        }
                                        // The source's own position is used only when it has both
                                        // Tile and Position; otherwise the attached entity's
                                        // position is used, else Vector3.zero.
                                        Vector3 sourcePos = source != null && source.hasTile && source.hasPosition ? source.position.value : source != null && source.hasAttached && source.attached.entity != null && source.attached.entity.hasPosition ? source.attached.entity.position.value : Vector3.zero;
                                        _context.CreateTileMatchCommand(cell.attached.entity, source, tileId, sourcePos, 1, 0f, true, match.match.removeDetachableFromAllTilesAffected);
                                        // Counts one per tile that was sent a command;
                                        // destroyedByPowerUp is also counted while the powerUpUsed
                                        // stat is set.
                                        Contexts.sharedInstance.gameState.stats.totalBubblesSimple++;
                                        if(_gameState.stats.powerUpUsed)
                                        {
                                            _gameState.stats.destroyedByPowerUp++;
                                        }
                                    }
                                }
                                // The first rule that fits handles the match, and the remaining
                                // rules are not tested against it.
                                break;
                            }
                        }
                    }
                }
            }
            // Every collected entity is destroyed, whether or not the guard above passed.
            foreach (GameEntity entity in entities)
            {
                entity.isDestroyed = true;
            }
        }
    }
}
