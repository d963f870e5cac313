/*
 * Score contract. AddScore takes a raw amount, and the AddXScore methods take the entity behind
 * each scoring event. CreateScoreEntity ties an amount to a source, and GetPartyTimeScore returns
 * a float for an entity.
 */
namespace TelleFen
{
    public interface IScoreService
    {
        void AddScore(float amount);
        GameEntity CreateScoreEntity(GameEntity source, float amount);
        void AddIsolatedIslandConsumedScore(GameEntity entity);
        void AddLevelCompletedScore(GameEntity entity);
        void AddMatchConsumedScore(GameEntity entity);
        void AddPowerUpUsedScore(GameEntity entity);
        void AddTileCollectedScore(GameEntity entity, bool doublePoints);
        void AddTileDestroyedScore(GameEntity entity);
        void AddTileIsolatedMatchedScore(GameEntity entity);
        void AddTileMatchedScore(GameEntity entity);
        void AddWinConditionCompletedScore(GameEntity entity);
        float GetPartyTimeScore(GameEntity entity);
    }
}
