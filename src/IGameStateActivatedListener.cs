/*
 * Callback contract that receives a game state entity for an activated event.
 */
using Entitas;

public interface IGameStateActivatedListener
{
    void OnActivated(GameStateEntity entity);
}
