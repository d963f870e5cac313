/*
 * Callback contract that receives a matched entity with its source string and damage.
 */
using Entitas;

public interface IMatchedListener
{
    void OnMatched(GameEntity entity, string source, int damage);
}
