using Entitas;

public interface IShowPopulatingEffectListener
{
    /// <summary>
    /// Paired with IShowPopulatingEffectRemovedListener; only the entity is passed.
    /// </summary>
    void OnShowPopulatingEffect(GameEntity entity);
}
