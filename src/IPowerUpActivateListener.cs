using Entitas;

public interface IPowerUpActivateListener
{
    /// <summary>
    /// powerUpId is a string identifier, not an entity.
    /// </summary>
    void OnPowerUpActivate(GameEntity entity, string powerUpId);
}
