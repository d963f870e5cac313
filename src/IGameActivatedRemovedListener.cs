/*
 * Callback contract that receives a game entity whose activated state was removed.
 */
using Entitas;

public interface IGameActivatedRemovedListener
{
    void OnActivatedRemoved(GameEntity entity);
}
