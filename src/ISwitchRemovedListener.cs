using Entitas;

public interface ISwitchRemovedListener
{
    /// <summary>
    /// Raised when Switch is removed from the entity.
    /// </summary>
    void OnSwitchRemoved(GameEntity entity);
}
