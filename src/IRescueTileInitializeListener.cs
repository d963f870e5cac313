using Entitas;

public interface IRescueTileInitializeListener
{
    /// <summary>
    /// Passes only the entity.
    /// </summary>
    void OnRescueTileInitialize(GameEntity entity);
}
