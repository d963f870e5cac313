/*
 * Callback contract that receives the game entity whose damaged state was removed.
 */
using Entitas;

public interface IDamagedRemovedListener
{
    void OnDamagedRemoved(GameEntity entity);
}
