using Entitas;

public interface IShooterRemoveTileListener
{
    /// <summary>
    /// tileEntity is passed as a separate GameEntity from the shooter.
    /// </summary>
    void OnShooterRemoveTile(GameEntity entity, GameEntity tileEntity);
}
