/*
 * Callback contract that receives a game state entity with its maximum moves count.
 */
using Entitas;

public interface IMaxMovesListener
{
    void OnMaxMoves(GameStateEntity entity, int count);
}
