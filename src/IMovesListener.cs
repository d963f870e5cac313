/*
 * Callback contract that receives a game state entity with its moves count.
 */
using Entitas;

public interface IMovesListener
{
    void OnMoves(GameStateEntity entity, int count);
}
