/*
 * Callback contract that receives a game entity with its current visible row.
 */
using Entitas;

public interface ICurrentVisibleRowListener
{
    void OnCurrentVisibleRow(GameEntity entity, int value);
}
