/*
 * Callback contract that receives the game entity for a big match.
 */
using Entitas;

public interface IBigMatchListener
{
    void OnBigMatch(GameEntity entity);
}
