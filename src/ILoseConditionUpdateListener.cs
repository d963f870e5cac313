/*
 * Callback contract that receives a lose condition entity and its integer amount.
 */
using Entitas;

public interface ILoseConditionUpdateListener
{
    void OnLoseConditionUpdate(GameEntity entity, GameEntity loseConditionEntity, int amount);
}
