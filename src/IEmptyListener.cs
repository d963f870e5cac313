/*
 * Callback contract that receives the game entity for an empty event.
 */
using Entitas;

public interface IEmptyListener
{
    void OnEmpty(GameEntity entity);
}
