/*
 * Callback contract that receives the game entity whose landed state was removed.
 */
using Entitas;

public interface ILandedRemovedListener
{
    void OnLandedRemoved(GameEntity entity);
}
