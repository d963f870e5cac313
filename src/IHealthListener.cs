/*
 * Callback contract that receives a game entity with its float health value.
 */
using Entitas;

public interface IHealthListener
{
    void OnHealth(GameEntity entity, float value);
}
