/*
 * Callback contract that receives the game entity for a landed event.
 */
using Entitas;

public interface ILandedListener
{
    void OnLanded(GameEntity entity);
}
