/*
 * Callback contract that receives a game state entity for a destroyed event.
 */
using Entitas;

public interface IGameStateDestroyedListener
{
    void OnDestroyed(GameStateEntity entity);
}
