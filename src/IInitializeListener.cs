/*
 * Callback contract that receives the game entity for an initialize event.
 */
using Entitas;

public interface IInitializeListener
{
    void OnInitialize(GameEntity entity);
}
