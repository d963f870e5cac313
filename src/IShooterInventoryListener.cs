/*
 * Callback contract that receives a shooter entity with its inventory list of entities.
 */
using Entitas;
using System.Collections.Generic;

public interface IShooterInventoryListener
{
    void OnShooterInventory(GameEntity entity, List<GameEntity> inventory);
}
