/*
 * Callback contract that receives the game entity for a party time tile.
 */
using Entitas;

public interface IPartyTimeTileListener
{
    void OnPartyTimeTile(GameEntity entity);
}
