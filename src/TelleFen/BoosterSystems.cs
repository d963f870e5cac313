/*
 * Turns show-booster requests into game actions. Each of the three systems reacts to its own
 * request component and reads only the first request collected. It looks up the matching booster
 * data from the booster manager, and with no data it does nothing. With data it creates a consumed
 * ShowBooster command entity, then an apply command entity whose Delay is the request's
 * effectDelay plus actionsDelay. Between those two steps, the butterfly and explosive systems
 * randomly choose exactly data.amount tiles on the active board whose row is at least the current
 * visible row and whose attached cell is not a win-condition cell; they flag each cell and send a
 * delayed effect from the shooter to the tile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;
using Random = UnityEngine.Random;

//========================================================================================================================
//========================================================================================================================

namespace TelleFen
{
    /// <summary>
    /// Butterfly variant: eligibility lives in canAdd, and every delay comes from the request's
    /// showButterflyBooster values.
    /// </summary>
    public sealed class ShowButterflyBoosterSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _gameContext;

        //====================================================================================================================

        public ShowButterflyBoosterSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
        }

        //====================================================================================================================

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            // The default collector records an entity when ShowButterflyBooster is added, so a
            // request is collected once per add, not on every frame it stays.
            return context.CreateCollector(GameMatcher.ShowButterflyBooster);
        }

        protected override bool Filter(GameEntity entity)
        {
            // Execute runs only when at least one unconsumed request remains after this filter,
            // which keeps entities[0] in range.
            return !(entity.isConsumed);
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // Only the first request in a batch is acted on; its delays drive both the effects and
            // the apply command.
            var entity = entities[0];
            // A null result skips all three steps, so no command entities are created at all.
            BoosterData boosterdata = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(BoosterType.Butterfly);
            if(boosterdata != null)
            {
                createShowBoosterCommand(boosterdata.id);
                createButterflyEffects(boosterdata, entity);
                // The apply command fires actionsDelay after the effects start. With effectDelay
                // 0.5 and actionsDelay 1.0, the effects wait 0.5 and the apply command waits 1.5.
                // The apply command is created even when no tiles were chosen.
                createApplyBoosterActions(entity.showButterflyBooster.effectDelay + entity.showButterflyBooster.actionsDelay); 
            }
        }

        //====================================================================================================================

        private void createButterflyEffects(BoosterData data, GameEntity entity)
        {
            // The pool is every Normal tile of any colour on the active board; it can include
            // tiles above the visible row or without a cell, which canAdd rejects.
            List<GameEntity> tilesToConvert = _gameContext.boardService.instance.
                GetBoardTiles(_gameContext.level.activeBoardEntity.board.boardId, TileType.Normal, TileColor.Any);
            // With fewer board tiles than the amount, selection is skipped entirely. With amount 0
            // the guard passes, but a first pick still makes the count 1, which fails the
            // exact-size check below, so nothing is marked.
            if (tilesToConvert != null && tilesToConvert.Count > 0 && tilesToConvert.Count >= data.amount)
            {
                int size = data.amount;
                List<GameEntity> validTiles = new List<GameEntity>();
                int currentVisibleRow = Contexts.sharedInstance.game.level.activeBoardEntity.currentVisibleRow.value;
                List<GameEntity> candidateTiles = new List<GameEntity>();
                // Collects every tile canAdd accepts; only the first pick draws from this list.
                foreach (GameEntity tile in tilesToConvert)
                {
                    if (canAdd(tile))
                        candidateTiles.Add(tile);
                }
                // The first pick comes from the visible eligible tiles only. If there are none,
                // no first pick is made.
                int randomdex = Random.Range(0, candidateTiles.Count);
                // With zero candidates Random.Range(0, 0) returns 0, so the index is read only
                // under this guard.
                if (candidateTiles.Count > 0)
                    validTiles.Add(candidateTiles[randomdex]);
                // set random tiles
                for (int i = 0; validTiles.Count < size && i <= size * 10; i++)
                {
                    // Later picks draw from the whole tile list and keep a draw only if canAdd
                    // accepts it and it is not already chosen, so duplicates and ineligible draws
                    // just use up attempts. The cap is size*10+1 attempts, e.g. 31 for amount 3,
                    // so the list can end short when few tiles qualify.
                    randomdex = Random.Range(0, tilesToConvert.Count);
                    GameEntity t = tilesToConvert[randomdex];
                    if (!validTiles.Contains(t) && canAdd(t))
                    {
                        validTiles.Add(t);
                    }
                }
                // All or nothing: unless exactly amount tiles were chosen, no cell is flagged and
                // no effect is spawned. For example, amount 3 with only 2 eligible tiles ends with
                // 2 and marks nothing.
                if (validTiles != null && validTiles.Count > 0 && validTiles.Count == size)
                {
                    foreach (GameEntity tile in validTiles)
                    {
                        if (tile.hasAttached && tile.attached.entity != null)
                        {
                            GameEntity cell = tile.attached.entity;
                            // The flag goes on the attached cell, not on the tile, and is set even
                            // when no effect id is configured.
                            cell.isBoosterButterflyCell = true;
                            //spawn butterfly convert effect from shooter to cell
                            if (data.showEffect != null && !string.IsNullOrEmpty(data.showEffect.id))
                            {
                                // The effect travels from the shooter's position to the tile's
                                // position, so both entities need a Position component here.
                                GameEntity effect = _gameContext.effectService.instance.CreateDestinyEffect(data.showEffect.id,
                                                    _gameContext.shooterEntity.position.value, tile.position.value, 1f,
                                                    1f, null, true, 0);
                                if (effect != null)
                                {
                                    // Entitas throws when adding a component the entity already
                                    // has, so an existing Delay is replaced instead.
                                    if (effect.hasDelay)
                                    {
                                        effect.ReplaceDelay(entity.showButterflyBooster.effectDelay);
                                    }
                                    else
                                    {
                                        effect.AddDelay(entity.showButterflyBooster.effectDelay);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //====================================================================================================================

        private void createShowBoosterCommand(string id)
        {
            // The entity is flagged consumed at creation, so any reactive system whose Filter
            // rejects consumed entities will not process it.
            GameEntity ev = _gameContext.CreateEntity();
            ev.AddShowBooster(id);
            ev.isCommand = true;
            ev.isConsumed = true;
        }

        //====================================================================================================================

        private void createApplyBoosterActions(float delay)
        {
            GameEntity ev = _gameContext.CreateEntity();
            // The Delay holds effectDelay plus actionsDelay from Execute; the apply flag tells
            // which booster the command is for.
            ev.AddDelay(delay);
            ev.isApplyButterflyBooster = true;
            ev.isCommand = true;
        }

        //====================================================================================================================

        private bool canAdd(GameEntity tile)
        {
            // The visible row is re-read on every call. A tile passes when its row y is at least
            // that row and it is attached to a cell that is not a win-condition cell. With visible
            // row 4, a tile at y 3 fails and one at y 4 passes. Tiles without a board position or
            // attachment fail.
            int currentVisibleRow = Contexts.sharedInstance.game.level.activeBoardEntity.currentVisibleRow.value;
            return tile != null && tile.hasBoardPosition && tile.boardPosition.value.y >= currentVisibleRow
            && tile.hasAttached && tile.attached.entity != null && tile.attached.entity.isCell && !tile.attached.entity.isWinConditionCell;
        }
    }
}
//========================================================================================================================
//========================================================================================================================
// ********************************** //
//========================================================================================================================
//========================================================================================================================

namespace TelleFen
{
    /// <summary>
    /// Explosive variant: same selection as the butterfly system, but the eligibility test is
    /// written inline, repeated in the random loop, and checked again before flagging.
    /// </summary>
    public sealed class ShowExplosiveBoosterSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _gameContext;

        //====================================================================================================================

        public ShowExplosiveBoosterSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
        }

        //====================================================================================================================

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShowExplosiveBooster);
        }

        protected override bool Filter(GameEntity entity)
        {
            return !(entity.isConsumed);
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // Only the first unconsumed request is used, and a null explosive booster data entry
            // skips every step.
            var entity = entities[0];
            BoosterData boosterdata = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(BoosterType.Explosive);
            if(boosterdata != null)
            {
                createShowBoosterCommand(boosterdata.id);
                createExplosiveEffects(boosterdata, entity);
                // Effects wait effectDelay; the apply command waits effectDelay plus actionsDelay,
                // so it follows the effects by actionsDelay.
                createApplyBoosterActions(entity.showExplosiveBooster.effectDelay + entity.showExplosiveBooster.actionsDelay); 
            }
        }

        //====================================================================================================================

        private void createExplosiveEffects(BoosterData data, GameEntity entity)
        {
            List<GameEntity> tilesToConvert = _gameContext.boardService.instance.
                GetBoardTiles(_gameContext.level.activeBoardEntity.board.boardId, TileType.Normal, TileColor.Any);
            // With fewer Normal tiles than the amount, selection is skipped, while Execute still
            // creates the show and apply commands.
            if (tilesToConvert != null && tilesToConvert.Count > 0 && tilesToConvert.Count >= data.amount)
            {
                int size = data.amount;
                List<GameEntity> validTiles = new List<GameEntity>();
                int currentVisibleRow = Contexts.sharedInstance.game.level.activeBoardEntity.currentVisibleRow.value;
                // set first tile always random between visible tiles
                List<GameEntity> candidateTiles = new List<GameEntity>();
                foreach (GameEntity tile in tilesToConvert)
                {
                    // Same test as the butterfly canAdd, except it uses the visible row read once
                    // above instead of re-reading it per tile.
                    if (tile != null && tile.hasBoardPosition && tile.boardPosition.value.y >= currentVisibleRow
                    && tile.hasAttached && tile.attached.entity != null && tile.attached.entity.isCell
                    && !tile.attached.entity.isWinConditionCell)
                        candidateTiles.Add(tile);
                }
                int randomdex = Random.Range(0, candidateTiles.Count);
                if (candidateTiles.Count > 0)
                    validTiles.Add(candidateTiles[randomdex]);
                // set random tiles
                for (int i = 0; validTiles.Count < size && i <= size * 10; i++)
                {
                    // Up to size*10+1 draws over the whole tile list; duplicates and tiles failing
                    // the inline test are discarded, so the result may stay short of size.
                    randomdex = Random.Range(0, tilesToConvert.Count);
                    GameEntity t = tilesToConvert[randomdex];
                    if (!validTiles.Contains(t) && t != null && t.hasBoardPosition && t.boardPosition.value.y >= currentVisibleRow
                    && t.hasAttached && t.attached.entity != null && t.attached.entity.isCell && !t.attached.entity.isWinConditionCell)
                    {
                        validTiles.Add(t);
                    }
                }
                // Nothing is flagged unless exactly amount tiles were collected.
                if (validTiles != null && validTiles.Count > 0 && validTiles.Count == size)
                {
                    foreach (GameEntity tile in validTiles)
                    {
                        // This recheck skips tiles that lack a proper cell.
                        if (tile.hasAttached && tile.attached.entity != null && tile.attached.entity.isCell && !tile.attached.entity.isWinConditionCell)
                        {
                            GameEntity cell = tile.attached.entity;
                            // The flag goes on the attached cell; the effect below is spawned only
                            // when the data holds an effect with a non-empty id.
                            cell.isBoosterExplosiveCell = true;
                            if (data.showEffect != null && !string.IsNullOrEmpty(data.showEffect.id))
                            {
                                GameEntity effect = _gameContext.effectService.instance.CreateDestinyEffect(data.showEffect.id,
                                                    _gameContext.shooterEntity.position.value, tile.position.value, 1f,
                                                    1f, null, true, 0);
                                if (effect != null)
                                {
                                    // Adding a component that is already present throws in
                                    // Entitas, hence Replace when a Delay exists.
                                    if (effect.hasDelay)
                                    {
                                        effect.ReplaceDelay(entity.showExplosiveBooster.effectDelay);
                                    }
                                    else
                                    {
                                        effect.AddDelay(entity.showExplosiveBooster.effectDelay);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //====================================================================================================================

        private void createShowBoosterCommand(string id)
        {
            // Created already consumed, like the butterfly show command.
            GameEntity ev = _gameContext.CreateEntity();
            ev.AddShowBooster(id);
            ev.isCommand = true;
            ev.isConsumed = true;
        }

        //====================================================================================================================

        private void createApplyBoosterActions(float delay)
        {
            // The apply command carries effectDelay plus actionsDelay, so it comes actionsDelay
            // after the explosive effects start.
            GameEntity ev = _gameContext.CreateEntity();
            ev.isApplyExplosiveBooster = true;
            ev.AddDelay(delay);
            ev.isCommand = true;
        }
    }
}
//========================================================================================================================
//========================================================================================================================
// ********************************** //
//========================================================================================================================
//========================================================================================================================

namespace TelleFen
{
    /// <summary>
    /// Moves variant: with booster data present it creates only the show and apply commands, with
    /// no tile selection, cell flags or effects.
    /// </summary>
    public sealed class ShowMovesBoosterSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _gameContext;

        //====================================================================================================================

        public ShowMovesBoosterSystem(Contexts contexts) : base(contexts.game)
        {
            _gameContext = contexts.game;
        }

        //====================================================================================================================

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShowMovesBooster);
        }

        protected override bool Filter(GameEntity entity)
        {
            return !(entity.isConsumed);
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // Only the first unconsumed request in the batch is read.
            var entity = entities[0];
            BoosterData boosterdata = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(BoosterType.Moves);
            if(boosterdata != null)
            {
                createShowBoosterCommand(boosterdata.id);
                // The apply command waits the sum of the request's effectDelay and actionsDelay.
                createApplyBoosterActions(entity.showMovesBooster.effectDelay + entity.showMovesBooster.actionsDelay); 
            }
        }

        //====================================================================================================================

        private void showMovesEffect(BoosterData data, GameEntity entity)
        {
            if (data.showEffect != null && !string.IsNullOrEmpty(data.showEffect.id))
            {
                GameEntity effect = _gameContext.effectService.instance.CreateDestinyEffect(data.showEffect.id,
                                    Vector3.zero, _gameContext.shooterEntity.view.instance.Position, 1f,
                                    1f, null, true, 0);
                if (effect.hasDelay)
                {
                    effect.ReplaceDelay(entity.showMovesBooster.effectDelay);
                }
                else
                {
                    effect.AddDelay(entity.showMovesBooster.effectDelay);
                } 
            }
        }

        //====================================================================================================================

        private void createShowBoosterCommand(string id)
        {
            // Flagged consumed at creation, as in the other show systems.
            GameEntity ev = _gameContext.CreateEntity();
            ev.AddShowBooster(id);
            ev.isCommand = true;
            ev.isConsumed = true;
        }

        //====================================================================================================================

        private void createApplyBoosterActions(float delay)
        {
            GameEntity ev = _gameContext.CreateEntity();
            // The flag marks this as the moves apply command; the Delay carries the summed wait
            // from Execute.
            ev.isApplyMovesBooster = true;
            ev.AddDelay(delay);
            ev.isCommand = true;
        }
    }
}
//========================================================================================================================
//========================================================================================================================
// ********************************** //
//========================================================================================================================
//========================================================================================================================
