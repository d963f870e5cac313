/*
 * Runs match feedback when a CheckMatchEffects request is added. It reads the match count
 * collected in the MatchCount singleton, or 0 when that singleton is absent. It creates a BigMatch
 * entity when the count reaches the configured minimum and plays the first match effect message
 * whose threshold the count reaches. It then zeros the counter so the next request counts afresh.
 * Only the first collected request is consumed and destroyed.
 */
using Entitas;
using System;
using System.Collections.Generic;
using UnityEngine;
using ZalvaNex;

namespace TelleFen
{
	public sealed class MatchEffectsSystem : ReactiveSystem<GameEntity>
    {
        readonly GameContext _context;
        readonly GameStateContext _gameStateContext;
        /// <summary>
        /// Active win conditions that have an Amount and are not yet Completed.
        /// </summary>
        readonly IGroup<GameEntity> _winCondition;

        public MatchEffectsSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _gameStateContext = contexts.gameState;
            _winCondition = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Active, GameMatcher.WinCondition, GameMatcher.Amount).NoneOf(GameMatcher.Completed));
        }


        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.CheckMatchEffects.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            GameEntity e = entities[0];
            int matchCount = _context.matchCountEntity != null ? _context.matchCount.matchCount : 0;
            checkBigMatch(matchCount);
            checkMessage(matchCount);
            // Reset only after both checks have read the count; with no MatchCount entity there is
            // nothing to reset.
            if (_context.matchCountEntity != null)
            {
                _context.matchCount.matchCount = 0;
            }
            e.isConsumed = true;
            e.isDestroyed = true;
        }

        /// <summary>
        /// Shows the almost-there message at most once per level, via the AlmostThereShowed flag on
        /// the level entity.
        /// </summary>
        private bool checkAlmostThere()
        {
            bool isAlmost = false;

            GameEntity levelEntity = _context.levelEntity;

            if (!levelEntity.isAlmostThereShowed)
            {
                if (_winCondition != null && _winCondition.count > 0)
                {
                    GameEntity winConditionEntity = _winCondition.GetEntities()[0];
                    if (winConditionEntity != null && winConditionEntity.hasWinCondition)
                    {
                        // Total comes from the game state's winConditionAmount, or 0 when that
                        // entity is absent.
                        int totalTilesInLevel = _gameStateContext.winConditionAmountEntity != null ? _gameStateContext.winConditionAmount.count : 0;
                        int amount = 0;
                        if (winConditionEntity.winCondition.type == WinConditionType.CleanBoard)
                        {
                            amount = _context.boardService.instance.GetBoardTilesAmount();
                            int rows = _context.level.activeBoardEntity.currentVisibleRow.value;
                            // Example: with 100 tiles in the level and 20 on the board, 20/100 =
                            // 0.2 qualifies when at most one row is visible, while 21 tiles or an
                            // empty board does not.
                            isAlmost = ((float)amount / (float)totalTilesInLevel) <= 0.2 && rows <= 1 && amount > 0;
                        }
                        else
                        {
                            amount = winConditionEntity.hasAmount ? winConditionEntity.amount.value : 0;
                            // Other win conditions compare the remaining amount: 5 of 50 gives 0.1
                            // and qualifies, provided the amount is above 0.
                            isAlmost = ((float)amount / (float)totalTilesInLevel) <= 0.2 && amount > 0;
                        }
                    }
                }

                if (isAlmost)
                {
                    string effectId = EffectSchema.KeyMessageEffectAlmostThere;
                    if (!string.IsNullOrEmpty(effectId))
                    {
                        _context.effectService.instance.CreateEffect(effectId, Vector3.zero);
                    }
                    levelEntity.isAlmostThereShowed = true;
                }
            }
            return isAlmost;
        }

        private void checkBigMatch(int matchCount)
        {
            // Example: with bigMatchMinAmount 5, a count of 7 creates a bare BigMatch entity for
            // other systems to react to.
            int bigMatchAmount = Contexts.sharedInstance.gameState.gameConfig.data.bigMatchMinAmount;
            if (matchCount >= bigMatchAmount)
            {
                GameEntity bigMatchEntity = _context.CreateEntity();
                bigMatchEntity.isBigMatch = true;
            }
        }

        private void checkMessage(int matchCount)
        {
            // A count of 0 skips the data lookup entirely.
            if(matchCount > 0)
            {
                List<MatchEffectData> matchEffectsList = DataManagerImpl.instance.GetMatchEffectsData();
                if (matchEffectsList != null && matchEffectsList.Count > 0)
                {
                    // Sorted with MatchEffectData's own comparison, and the loop plays only the
                    // first entry whose minimunMatches is at most the count, so which effect plays
                    // depends on that order; if entries sort as 10, 5, 3, a count of 6 plays the
                    // effect for 5.
                    matchEffectsList.Sort();
                    foreach (MatchEffectData matchEffectData in matchEffectsList)
                    {
                        if (matchCount >= matchEffectData.minimunMatches)
                        {
                            _context.effectService.instance.CreateEffect(matchEffectData.effectId, Vector3.zero);
                            break;
                        }
                    }
                }
            }
        }
    }
}
