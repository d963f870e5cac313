/*
 * Callback contract that receives a game entity for a finished event.
 */
using Entitas;

public interface IGameFinishedListener
{
    void OnFinished(GameEntity entity);
}
