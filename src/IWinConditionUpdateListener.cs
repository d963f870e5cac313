using Entitas;

public interface IWinConditionUpdateListener
{
    /// <summary>
    /// amount belongs with winConditionEntity, a separate entity from the one raising the event.
    /// </summary>
    void OnWinConditionUpdate(GameEntity entity, GameEntity winConditionEntity, int amount);
}
