using Entitas;

public interface ITileCollectListener
{
    /// <summary>
    /// perfectCollect is a bool passed with both the tile and the collector entity.
    /// </summary>
    void OnTileCollect(GameEntity entity, GameEntity tileEntity, GameEntity collectorEntity, bool perfectCollect);
}
