/*
 * Callback contract that receives the game entity for a selected event.
 */
using Entitas;

public interface ISelectedListener
{
    void OnSelected(GameEntity entity);
}
