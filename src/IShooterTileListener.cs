using Entitas;

public interface IShooterTileListener
{
    /// <summary>
    /// Paired with IShooterTileRemovedListener; only the entity is passed.
    /// </summary>
    void OnShooterTile(GameEntity entity);
}
