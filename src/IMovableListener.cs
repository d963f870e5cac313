/*
 * Callback contract that receives the game entity for a movable event.
 */
using Entitas;

public interface IMovableListener
{
    void OnMovable(GameEntity entity);
}
