/*
 * Handles special matches. When special match rules exist for the active board, each unconsumed
 * special match whose cell count exactly equals a rule's minTiles is marked consumed. Each cell
 * whose tile is MatchedBySource and is not the Source then gets a tile match command of damage 1.
 * All collected trigger entities are destroyed at the end. Unlike IslandMatchRuleSystem, this
 * system updates no stats.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    [DontGenerate]
	public sealed class SpecialMatchRuleSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;
        readonly IGroup<GameEntity> _matchRules;
        readonly IGroup<GameEntity> _matches;

        public SpecialMatchRuleSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _matchRules = _context.GetGroup(GameMatcher.AllOf(GameMatcher.MatchRule, GameMatcher.SpecialMatchRule));
            _matches = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Match));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Match.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            GameEntity activeBoardEntity = _context.level.activeBoardEntity;
            // Without a rule, a match and an active board that has a Board component, nothing is
            // evaluated, but the triggers are still destroyed below.
            if (_matchRules.count > 0 && _matches.count > 0 && activeBoardEntity != null && activeBoardEntity.hasBoard)
            {
                foreach (GameEntity match in _matches)
                {
                    // Only matches flagged special are considered, and the whole Match group is
                    // scanned, not just the collected entities.
                    if (match.hasMatch && match.match.isSpecial && !match.isConsumed)
                    {
                        foreach (GameEntity matchRule in _matchRules)
                        {
                            // Exact count: a rule with minTiles 4 applies to a 4-cell match but
                            // not to a 3-cell or 5-cell one, and ignoreMatchesCount is not read
                            // here.
                            if (matchRule.hasBoardId && matchRule.boardId.value.Equals(activeBoardEntity.board.boardId) && match.match.matchedCells.Count == matchRule.matchRule.minTiles)
                            {
                                match.isConsumed = true;
                                foreach (GameEntity cell in match.match.matchedCells)
                                {
                                    // The source's own tile and tiles not flagged MatchedBySource
                                    // are skipped, so only tiles hit through the source are
                                    // damaged.
                                    if (cell.hasAttached && !cell.attached.entity.isSource && cell.attached.entity.isMatchedBySource)
                                    {
                                        // The source comes from the match being handled and is null
                                        // when its source cell has no tile attached.
                                        GameEntity source = match.match.source != null && match.match.source.hasAttached ? match.match.source.attached.entity : null;
                                        string tileId = string.Empty;
                                        if (source != null && source.hasTile && source.hasButterflyTarget) //O alvo do foguete pessoal pode mudar de tile no caminho.
                                        {//se tile source for um foguete e tiver alvo, usa o alvo do foguete
                                            tileId = source.butterflyTarget.tileId;
                                        }
                                        else if (source != null && source.hasAttached && source.attached.entity != null && source.attached.entity.hasTile && source.attached.entity.hasButterflyTarget) //O alvo do foguete pessoal pode mudar de tile no caminho.
                                        {//se attached for um foguete e tiver alvo, usa o alvo dele
                                            tileId = source.attached.entity.butterflyTarget.tileId;
                                        }
                                        else
                                        {
                                            // Falls back to the source's own tile id, then the
                                            // tile id of the entity attached to the source, else
                                            // an empty id.
                                            tileId = source != null && source.hasTile ? source.tile.id : source != null && source.hasAttached && source.attached.entity != null && source.attached.entity.hasTile ? source.attached.entity.tile.id : string.Empty;
                                        }
                                        // Unlike the island rule, the fallback position is that of
                                        // the match's source cell rather than its attached entity.
                                        Vector3 sourcePos = source != null && source.hasTile && source.hasPosition ? source.position.value : match.match.source != null && match.match.source.hasPosition ? match.match.source.position.value : Vector3.zero;


                                        _context.CreateTileMatchCommand(cell.attached.entity, source, tileId, sourcePos, 1, 0f, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Every collected entity is destroyed, whether or not a rule applied.
            foreach (GameEntity entity in entities)
            {
                entity.isDestroyed = true;
            }
        }
    }
}
