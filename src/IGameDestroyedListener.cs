/*
 * Callback contract that receives a game entity for a destroyed event.
 */
using Entitas;

public interface IGameDestroyedListener
{
    void OnDestroyed(GameEntity entity);
}
