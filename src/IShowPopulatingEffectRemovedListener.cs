using Entitas;

public interface IShowPopulatingEffectRemovedListener
{
    /// <summary>
    /// Raised when ShowPopulatingEffect is removed from the entity.
    /// </summary>
    void OnShowPopulatingEffectRemoved(GameEntity entity);
}
