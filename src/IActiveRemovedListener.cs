/*
 * Callback contract that receives the game entity whose active state was removed.
 */
using Entitas;

public interface IActiveRemovedListener
{
    void OnActiveRemoved(GameEntity entity);
}
