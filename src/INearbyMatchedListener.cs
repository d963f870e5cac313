/*
 * Callback contract that receives a nearby match with its source entity and damage.
 */
using Entitas;

public interface INearbyMatchedListener
{
    void OnNearbyMatched(GameEntity entity, GameEntity matchSource, string source, int damage);
}
