using Entitas;

public interface IPowerUpDisableListener
{
    /// <summary>
    /// powerUp is an entity, unlike the string id in IPowerUpActivateListener.
    /// </summary>
    void OnPowerUpDisable(GameEntity entity, GameEntity powerUp);
}
