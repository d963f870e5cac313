/*
 * Callback contract that receives the game entity whose selected state was removed.
 */
using Entitas;

public interface ISelectedRemovedListener
{
    void OnSelectedRemoved(GameEntity entity);
}
