/*
 * Callback contract that receives the game entity whose party time was removed.
 */
using Entitas;

public interface IPartyTimeRemovedListener
{
    void OnPartyTimeRemoved(GameEntity entity);
}
