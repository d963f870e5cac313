/*
 * Callback contract that receives the game entity for a golem layer opening.
 */
using Entitas;

public interface IGolemLayerOpenListener
{
    void OnGolemLayerOpen(GameEntity entity);
}
