/*
 * Callback contract that receives the game entity whose empty state was removed.
 */
using Entitas;

public interface IEmptyRemovedListener
{
    void OnEmptyRemoved(GameEntity entity);
}
