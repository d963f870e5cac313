/*
 * Callback contract that receives a game state entity for a finished event.
 */
using Entitas;

public interface IGameStateFinishedListener
{
    void OnFinished(GameStateEntity entity);
}
