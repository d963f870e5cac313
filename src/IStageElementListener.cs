using Entitas;

public interface IStageElementListener
{
    /// <summary>
    /// Passes only the entity.
    /// </summary>
    void OnStageElement(GameEntity entity);
}
