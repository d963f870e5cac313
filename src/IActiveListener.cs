/*
 * Callback contract that receives the game entity for an active event.
 */
using Entitas;

public interface IActiveListener
{
    void OnActive(GameEntity entity);
}
