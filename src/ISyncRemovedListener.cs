using Entitas;

public interface ISyncRemovedListener
{
    /// <summary>
    /// Raised when Sync is removed from the entity.
    /// </summary>
    void OnSyncRemoved(GameEntity entity);
}
