using Entitas;
using UnityEngine;

public interface IShooterShootListener
{
    /// <summary>
    /// position arrives as a Vector3 copy; target is an entity reference.
    /// </summary>
    void OnShooterShoot(GameEntity entity, Vector3 position, GameEntity target);
}
