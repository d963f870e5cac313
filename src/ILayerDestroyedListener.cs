/*
 * Callback contract that receives the game entity for a layer destroyed event.
 */
using Entitas;

public interface ILayerDestroyedListener
{
    void OnLayerDestroyed(GameEntity entity);
}
