using Entitas;

public interface ITileDestroyListener
{
    /// <summary>
    /// withEffect is a bool supplied with each call.
    /// </summary>
    void OnTileDestroy(GameEntity entity, GameEntity tileEntity, bool withEffect);
}
