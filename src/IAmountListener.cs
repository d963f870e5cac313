/*
 * Callback contract that receives a game entity with its integer amount value.
 */
using Entitas;

public interface IAmountListener
{
    void OnAmount(GameEntity entity, int value);
}
