using Entitas;

public interface IReboundRemovedListener
{
    /// <summary>
    /// Raised when Rebound is removed from the entity.
    /// </summary>
    void OnReboundRemoved(GameEntity entity);
}
