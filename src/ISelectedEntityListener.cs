using Entitas;

public interface ISelectedEntityListener {
    /// <summary>
    /// e is a second GameEntity passed alongside the raising entity.
    /// </summary>
    void OnSelectedEntity(GameEntity entity, GameEntity e);
}
