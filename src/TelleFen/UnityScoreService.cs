/*
 * Adapts IScoreService to the shared ScoreManagerImpl. Each method forwards its arguments
 * unchanged to Singleton<ScoreManagerImpl>.instance and returns its result. The singleton is
 * looked up on every call, so whichever instance it holds at call time receives the call.
 */
namespace TelleFen
{
    public class UnityScoreService : IScoreService
    {
        /// <summary>
        /// This is the only method here that changes the running total and notifies listeners. The
        /// others compute values and store them on a tile or in a new Score entity.
        /// </summary>
        public void AddScore(float amount)
        {
            Singleton<ScoreManagerImpl>.instance.AddScore(amount);
        }

        /// <summary>
        /// Returns null when the amount is not positive, because the manager then creates no
        /// entity.
        /// </summary>
        public GameEntity CreateScoreEntity(GameEntity source, float amount)
        {
            return Singleton<ScoreManagerImpl>.instance.CreateScoreEntity(source, amount);
        }

        public void AddIsolatedIslandConsumedScore(GameEntity entity)
        {
            Singleton<ScoreManagerImpl>.instance.AddIsolatedIslandConsumedScore(entity);
        }

        public void AddLevelCompletedScore(GameEntity entity)
        {
            Singleton<ScoreManagerImpl>.instance.AddLevelCompletedScore(entity);
        }

        public void AddMatchConsumedScore(GameEntity entity)
        {
            Singleton<ScoreManagerImpl>.instance.AddMatchConsumedScore(entity);
        }

        public void AddPowerUpUsedScore(GameEntity entity)
        {
            Singleton<ScoreManagerImpl>.instance.AddPowerUpUsedScore(entity);
        }

        /// <summary>
        /// With doublePoints, the tile's stored TileScore is reused if present and then doubled.
        /// </summary>
        public void AddTileCollectedScore(GameEntity entity, bool doublePoints)
        {
            Singleton<ScoreManagerImpl>.instance.AddTileCollectedScore(entity, doublePoints);
        }

        public void AddTileDestroyedScore(GameEntity entity)
        {
            Singleton<ScoreManagerImpl>.instance.AddTileDestroyedScore(entity);
        }

        public void AddTileIsolatedMatchedScore(GameEntity entity)
        {
            Singleton<ScoreManagerImpl>.instance.AddTileIsolatedMatchedScore(entity);
        }

        public void AddTileMatchedScore(GameEntity entity)
        {
            Singleton<ScoreManagerImpl>.instance.AddTileMatchedScore(entity);
        }

        public void AddWinConditionCompletedScore(GameEntity entity)
        {
            Singleton<ScoreManagerImpl>.instance.AddWinConditionCompletedScore(entity);
        }

        /// <summary>
        /// Returns 0 whenever the fixed party-time score is positive or no config is loaded.
        /// </summary>
        public float GetPartyTimeScore(GameEntity entity)
        {
            return Singleton<ScoreManagerImpl>.instance.GetPartyTimeScore(entity);
        }
    }
}
