using Entitas;

public interface IWinConditionCellRemovedListener
{
    /// <summary>
    /// Raised when WinConditionCell is removed from the entity.
    /// </summary>
    void OnWinConditionCellRemoved(GameEntity entity);
}
