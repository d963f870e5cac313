/*
 * Callback contract that receives a game entity with its new Vector3 position.
 */
using Entitas;
using UnityEngine;

public interface IPositionListener
{
    void OnPosition(GameEntity entity, Vector3 value);
}
