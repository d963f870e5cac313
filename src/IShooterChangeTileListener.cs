/*
 * Callback contract that receives a shooter entity with the tile it changes to.
 */
using Entitas;

public interface IShooterChangeTileListener
{
    void OnShooterChangeTile(GameEntity entity, GameEntity tile);
}
