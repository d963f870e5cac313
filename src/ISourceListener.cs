using Entitas;

public interface ISourceListener
{
    /// <summary>
    /// Passes only the entity.
    /// </summary>
    void OnSource(GameEntity entity);
}
