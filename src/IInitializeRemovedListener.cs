/*
 * Callback contract that receives the game entity whose initialize state was removed.
 */
using Entitas;

public interface IInitializeRemovedListener
{
    void OnInitializeRemoved(GameEntity entity);
}
