/*
 * Callback contract that receives the game entity whose nearby matched state was removed.
 */
using Entitas;

public interface INearbyMatchedRemovedListener
{
    void OnNearbyMatchedRemoved(GameEntity entity);
}
