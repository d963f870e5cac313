using Entitas;

public interface IWinConditionCellListener
{
    /// <summary>
    /// Paired with IWinConditionCellRemovedListener; only the entity is passed.
    /// </summary>
    void OnWinConditionCell(GameEntity entity);
}
