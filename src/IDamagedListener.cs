/*
 * Callback contract that receives the game entity for a damaged event.
 */
using Entitas;

public interface IDamagedListener
{
    void OnDamaged(GameEntity entity);
}
