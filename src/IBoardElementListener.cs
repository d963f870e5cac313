/*
 * Callback contract that receives the game entity for a board element event.
 */
using Entitas;

public interface IBoardElementListener
{
    void OnBoardElement(GameEntity entity);
}
