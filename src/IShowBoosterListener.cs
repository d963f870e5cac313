using Entitas;

public interface IShowBoosterListener
{
    /// <summary>
    /// id is a string, not an entity.
    /// </summary>
    void OnShowBooster(GameEntity entity, string id);
}
