/*
 * Callback contract that receives a game state entity whose activated state was removed.
 */
using Entitas;

public interface IGameStateActivatedRemovedListener
{
    void OnActivatedRemoved(GameStateEntity entity);
}
