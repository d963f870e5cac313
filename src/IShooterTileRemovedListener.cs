using Entitas;

public interface IShooterTileRemovedListener
{
    /// <summary>
    /// Raised when ShooterTile is removed from the entity.
    /// </summary>
    void OnShooterTileRemoved(GameEntity entity);
}
