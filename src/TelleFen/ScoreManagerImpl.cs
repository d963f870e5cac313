/*
 * Keeps the running score and star count and computes the point value of each scoring event. Tile
 * events (matched, isolated matched, collected, destroyed) store their value in the tile's
 * TileScore component. Match, island, win-condition, level and power-up events instead create a
 * separate Score entity through CreateScoreEntity. AddScore adds an amount to the total, recounts
 * stars against the current level's thresholds and raises OnScoreUpdated. Values come from the
 * game-state score config, which is loaded on init and reloaded lazily while null, and from the
 * per-tile score config in the tile data.
 */
using System;
using UnityEngine;
using Priravex.Common;

namespace TelleFen
{
    public class ScoreManagerImpl : Manager
    {
        public static ScoreManagerImpl instance { get { return Singleton<ScoreManagerImpl>.instance; } }
        /// <summary>
        /// Raised with the new total after each AddScore and on Restart. NotifyScoreUpdated checks
        /// it for null, so it is safe to leave without handlers.
        /// </summary>
        public static event Action<float> OnScoreUpdated;

        public float CurrentScore { get { return currentScore; } }
        public float CurrentStars { get { return currentStars; } }

        protected float currentScore;
        protected int currentStars;

        /// <summary>
        /// Global score values from the game config. When this is null, every config-based value
        /// falls back to 0.
        /// </summary>
        protected ScoreConfigData scoreConfig;

        #region Init
        /// <summary>
        /// Zeroes score and stars and reloads the score config from the game-state context.
        /// </summary>
        protected override void InitActions(bool forceInit)
        {
            base.InitActions(forceInit);
            this.currentScore = 0;
            this.currentStars = 0;
            this.initScoreConfig();
        }

        /// <summary>
        /// Re-initializes with forceInit set to true, then notifies listeners with the current
        /// score.
        /// </summary>
        public virtual void Restart()
        {
            this.Init(true);
            this.NotifyScoreUpdated();
        }
        #endregion

        #region Public
        /// <summary>
        /// Stars are recounted before notifying, so listeners read an up-to-date CurrentStars. The
        /// amount is not checked, so a negative value lowers the total.
        /// </summary>
        public virtual void AddScore(float amount)
        {
            this.currentScore += amount;
            this.checkStars();
            this.NotifyScoreUpdated();
        }

        /// <summary>
        /// Only a positive amount creates a Score entity. Zero or negative returns null, so a
        /// config value of 0 yields no Score entity at all.
        /// </summary>
        public virtual GameEntity CreateScoreEntity(GameEntity source, float amount)
        {
            GameEntity entity = null;
            if(amount > 0f)
            {
                entity = Contexts.sharedInstance.game.CreateScore(source, amount);
            }
            return entity;
        }
        #endregion

        #region Util
        /// <summary>
        /// A tile without TileScore gets the amount. A tile that already has one keeps its value
        /// unless replace is true; then the value becomes amount, or old plus amount when
        /// accumulate is true. Example: existing 50 and amount 30 with replace gives 30, or 80 with
        /// accumulate. A null tile is ignored.
        /// </summary>
        protected virtual void AddTileScore(GameEntity tileEntity, float amount, bool replace = false, bool accumulate = false)
        {
            if(tileEntity != null)
            {
                if (!tileEntity.hasTileScore)
                {
                    tileEntity.AddTileScore(amount);
                }
                else
                {
                    //just replace if specified
                    if(replace)
                    {
                        tileEntity.ReplaceTileScore(accumulate ? tileEntity.tileScore.amount + amount : amount);
                    }
                }
            }
        }

        /// <summary>
        /// Falls back to null when the GameConfig component is missing or its data is null.
        /// </summary>
        protected virtual void initScoreConfig()
        {
            GameStateContext gameStateContext = Contexts.sharedInstance.gameState;
            if (gameStateContext.hasGameConfig && gameStateContext.gameConfig.data != null)
            {
                this.scoreConfig = gameStateContext.gameConfig.data.scoreConfig;
            }
            else
            {
                this.scoreConfig = null;
            }
        }

        protected void NotifyScoreUpdated()
        {
            if (OnScoreUpdated != null)
            {
                OnScoreUpdated(this.currentScore);
            }
        }

        /// <summary>
        /// Thresholds are tested in order: star2 only once star1 is reached, and star3 only once
        /// star2 is. Example: thresholds 100/200/300 with a score of 250 give 2 stars. With no
        /// current level JSON or level config, stars become 0.
        /// </summary>
        protected void checkStars()
        {
            LevelJson levelJson = Singleton<LevelManagerImpl>.instance.GetCurrentLevelJson();
            int stars = 0;
            if(levelJson != null && levelJson.levelConfig != null)
            {
                if(this.currentScore >= Singleton<LevelManagerImpl>.instance.GetCurrentLevelJson().levelConfig.star1)
                {
                    stars++;
                    if (this.currentScore >= Singleton<LevelManagerImpl>.instance.GetCurrentLevelJson().levelConfig.star2)
                    {
                        stars++;
                        if (this.currentScore >= Singleton<LevelManagerImpl>.instance.GetCurrentLevelJson().levelConfig.star3)
                        {
                            stars++;
                        }
                    }
                }
            }
            this.currentStars = stars;
        }

        public virtual void AddTileMatchedScore(GameEntity tileEntity)
        {
            this.AddTileScore(tileEntity, this.getTileMatchedScore(tileEntity));
        }

        public virtual void AddTileIsolatedMatchedScore(GameEntity tileEntity)
        {
            this.AddTileScore(tileEntity, this.getTileIsolatedMatchedScore(tileEntity));
        }

        /// <summary>
        /// doublePoints is also passed as replace, so under double points an existing TileScore is
        /// overwritten with the doubled collected value.
        /// </summary>
        public virtual void AddTileCollectedScore(GameEntity tileEntity, bool doublePoints)
        {
            this.AddTileScore(tileEntity, this.getTileCollectedScore(tileEntity, doublePoints), doublePoints);
        }

        public virtual void AddTileDestroyedScore(GameEntity tileEntity)
        {
            this.AddTileScore(tileEntity, this.getTileDestroyedScore(tileEntity));
        }

        /// <summary>
        /// These five methods put their value into a new Score entity rather than onto a tile.
        /// AddScoreSystem later adds it to the total when it processes that entity.
        /// </summary>
        public virtual void AddMatchConsumedScore(GameEntity matchEntity)
        {
            this.CreateScoreEntity(matchEntity, this.getMatchConsumedScore(matchEntity));
        }

        public virtual void AddIsolatedIslandConsumedScore(GameEntity isolatedIslandEntity)
        {
            this.CreateScoreEntity(isolatedIslandEntity, this.getIsolatedIslandConsumedScore(isolatedIslandEntity));
        }

        public virtual void AddWinConditionCompletedScore(GameEntity winCondEntity)
        {
            this.CreateScoreEntity(winCondEntity, this.getWinConditionCompletedScore(winCondEntity));
        }

        public virtual void AddLevelCompletedScore(GameEntity levelEntity)
        {
            this.CreateScoreEntity(levelEntity, this.getLevelCompletedScore(levelEntity));
        }

        public virtual void AddPowerUpUsedScore(GameEntity powerUpEntity)
        {
            this.CreateScoreEntity(powerUpEntity, this.getPowerUpScore(powerUpEntity));
        }
        #endregion

        #region Private
        /// <summary>
        /// Reads tileEntity.tile.id directly, so the entity must have a Tile component. The tile's
        /// scoreBase is multiplied by a random value between matchedMin and matchedMax, rounded
        /// down. If the product is 0 (no tile data, no tile score config, or a zero factor), the
        /// global tileMatchedScore is used instead. Example: scoreBase 10 and a random 3.7 that
        /// floors to 3 give 30.
        /// </summary>
        protected virtual float getTileMatchedScore(GameEntity tileEntity)
        {
            float score = 0;
            if (this.scoreConfig == null) { this.initScoreConfig(); }
            float scoreBase = this.scoreConfig != null ? this.scoreConfig.tileMatchedScore : 0;
            float matchedScore = 0;
            TileData tileData = Singleton<DataManagerImpl>.instance.GetTileData(tileEntity.tile.id);
            if (tileData != null && tileData.scoreConfig != null)
            {
                matchedScore = tileData.scoreConfig.scoreBase * Mathf.Floor(UnityEngine.Random.Range(tileData.scoreConfig.matchedMin, tileData.scoreConfig.matchedMax));
            }
            score = (matchedScore == 0) ? scoreBase : matchedScore;
            return score;
        }

        /// <summary>
        /// Same rule as getTileMatchedScore, but using the isolatedMatched range and the global
        /// tileIsolatedMatchedScore fallback.
        /// </summary>
        protected virtual float getTileIsolatedMatchedScore(GameEntity tileEntity)
        {
            float score = 0;
            if (this.scoreConfig == null) { this.initScoreConfig(); }
            float scoreBase = this.scoreConfig != null ? this.scoreConfig.tileIsolatedMatchedScore : 0;
            float matchedScore = 0;
            TileData tileData = Singleton<DataManagerImpl>.instance.GetTileData(tileEntity.tile.id);
            if (tileData != null && tileData.scoreConfig != null)
            {
                matchedScore = tileData.scoreConfig.scoreBase * Mathf.Floor(UnityEngine.Random.Range(tileData.scoreConfig.isolatedMatchedMin, tileData.scoreConfig.isolatedMatchedMax));
            }
            score = (matchedScore == 0) ? scoreBase : matchedScore;
            return score;
        }

        /// <summary>
        /// Example under double points: a stored TileScore of 40 becomes 80, and
        /// AddTileCollectedScore then writes that 80 back into the tile. Without double points, the
        /// value is rolled like the matched case using the collect range.
        /// </summary>
        protected virtual float getTileCollectedScore(GameEntity tileEntity, bool doublePoints)
        {
            float score = 0;
            
            // When party time is active, use the party calculated score as it has a random value
            if(tileEntity != null && tileEntity.hasTileScore && doublePoints)
            {
                score = tileEntity.tileScore.amount;
            }

            // If there is no current party time score, calculate the 'normal' value
            else 
            {
                float scoreBase = this.scoreConfig != null ? this.scoreConfig.tileCollectedScore : 0;
                float collectedScore = 0;
                TileData tileData = Singleton<DataManagerImpl>.instance.GetTileData(tileEntity.tile.id);
                if (tileData != null && tileData.scoreConfig != null)
                {
                    collectedScore = tileData.scoreConfig.scoreBase * Mathf.Floor(UnityEngine.Random.Range(tileData.scoreConfig.collectMin, tileData.scoreConfig.collectMax));
                }

                score = (collectedScore == 0) ? scoreBase : collectedScore;
            }

            // When party time, just apply a multiplier on top of the score (just for display point in the label; the score has been already computed)
            if (this.scoreConfig == null) { this.initScoreConfig(); }
            if (doublePoints) { score *= 2; }
            
            return score;
        }

        /// <summary>
        /// Same rule using the destroyed range and the global tileDestroyedScore fallback.
        /// TileDestroyedScoreSystem then turns the tile's stored TileScore into a Score entity.
        /// </summary>
        protected virtual float getTileDestroyedScore(GameEntity tileEntity)
        {
            float score = 0;
            if (this.scoreConfig == null) { this.initScoreConfig(); }
            float scoreBase = this.scoreConfig != null ? this.scoreConfig.tileDestroyedScore : 0;
            float destroyedScore = 0;
            TileData tileData = Singleton<DataManagerImpl>.instance.GetTileData(tileEntity.tile.id);
            if (tileData != null && tileData.scoreConfig != null)
            {
                destroyedScore = tileData.scoreConfig.scoreBase * Mathf.Floor(UnityEngine.Random.Range(tileData.scoreConfig.destroyedMin, tileData.scoreConfig.destroyedMax));
            }
            score = (destroyedScore == 0) ? scoreBase : destroyedScore;
            return score;
        }

        /// <summary>
        /// Pays the global matchConsumedScore only when the match has at least one cell and every
        /// cell is attached to an entity carrying Matched. The first cell that is null, unattached,
        /// or attached to an unmatched entity makes the score 0. No Match component or an empty
        /// cell list also gives 0.
        /// </summary>
        protected virtual float getMatchConsumedScore(GameEntity matchEntity)
        {
            float score = 0;
            if (this.scoreConfig == null) { this.initScoreConfig(); }
            if (matchEntity != null && matchEntity.hasMatch && matchEntity.match.matchedCells != null && matchEntity.match.matchedCells.Count > 0)
            {
                bool matchedCellsRemoved = true;
                GameEntity matchedCell;
                for (int i = 0, count = matchEntity.match.matchedCells.Count; i < count; ++i)
                {
                    matchedCell = matchEntity.match.matchedCells[i];
                    if (matchedCell == null || !matchedCell.hasAttached || matchedCell.attached.entity == null || !matchedCell.attached.entity.hasMatched)
                    {
                        matchedCellsRemoved = false;
                        break;
                    }
                }
                score = matchedCellsRemoved ? (this.scoreConfig != null ? this.scoreConfig.matchConsumedScore : 0) : 0;
            }
            return score;
        }

        /// <summary>
        /// This and the three getters after it load the config if needed and return their matching
        /// fixed field, or 0 without a config.
        /// </summary>
        protected virtual float getIsolatedIslandConsumedScore(GameEntity isolatedIslandEntity)
        {
            if (this.scoreConfig == null) { this.initScoreConfig(); }
            return this.scoreConfig != null ? this.scoreConfig.isolatedIslandConsumedScore : 0;
        }

        protected virtual float getWinConditionCompletedScore(GameEntity winCondEntity)
        {
            if (this.scoreConfig == null) { this.initScoreConfig(); }
            return this.scoreConfig != null ? this.scoreConfig.winConditionCompletedScore : 0;
        }

        protected virtual float getLevelCompletedScore(GameEntity winCondEntity)
        {
            if (this.scoreConfig == null) { this.initScoreConfig(); }
            return this.scoreConfig != null ? this.scoreConfig.levelCompletedScore : 0;
        }

        protected virtual float getPowerUpScore(GameEntity powerUpEntity)
        {
            if (this.scoreConfig == null) { this.initScoreConfig(); }
            return this.scoreConfig != null ? this.scoreConfig.powerUpUsedScore : 0;
        }

        /// <summary>
        /// The random party-time value is used only when the fixed partyTimeTileScore is zero or
        /// negative. A positive fixed value returns 0. With no score config loaded it returns 0.
        /// </summary>
        public virtual float GetPartyTimeScore(GameEntity tileEntity)
        {
            float score = 0;

            // The score only applies when no core config is defined by ex: tileMatched, tileCollected, tileDestroyed, ...
            if (this.scoreConfig == null) { this.initScoreConfig(); }
            if (this.scoreConfig == null) { return score; }
            float scoreBase = this.scoreConfig.partyTimeTileScore;
            if(scoreBase <= 0)
            {
                // Example: partyTimeTileBase 5 and a random multiplier of 2.6 that floors to 2
                // give 10. If the product is 0, the fixed value (0 or negative) is returned
                // instead.
                float partyTimeScore = this.scoreConfig.partyTimeTileBase * Mathf.Floor(UnityEngine.Random.Range(this.scoreConfig.partyTimeTileMultiplierMin, this.scoreConfig.partyTimeTileMultiplierMax));
                score = (partyTimeScore == 0) ? scoreBase : partyTimeScore;
            }
            
            return score;
        }
        #endregion
    }
}
