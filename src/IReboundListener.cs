using Entitas;
using UnityEngine;

public interface IReboundListener
{
    /// <summary>
    /// range is an int; source is a bool here, not an entity.
    /// </summary>
    void OnRebound(GameEntity entity, float amplitude, Vector3 direction, int range, float time, bool source);
}
