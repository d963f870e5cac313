using Entitas;

public interface ITileCollectorZoneShowListener
{
    /// <summary>
    /// Passes only the entity.
    /// </summary>
    void OnTileCollectorZoneShow(GameEntity entity);
}
