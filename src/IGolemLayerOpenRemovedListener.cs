/*
 * Callback contract that receives the game entity whose golem layer open was removed.
 */
using Entitas;

public interface IGolemLayerOpenRemovedListener
{
    void OnGolemLayerOpenRemoved(GameEntity entity);
}
