/*
 * Callback contract that receives the game entity whose delayed add moves was removed.
 */
using Entitas;

public interface IDelayedAddMovesRemovedListener
{
    void OnDelayedAddMovesRemoved(GameEntity entity);
}
