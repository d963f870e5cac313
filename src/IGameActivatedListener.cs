/*
 * Callback contract that receives a game entity for an activated event.
 */
using Entitas;

public interface IGameActivatedListener
{
    void OnActivated(GameEntity entity);
}
