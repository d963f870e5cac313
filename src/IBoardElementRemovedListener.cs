/*
 * Callback contract that receives the game entity whose board element was removed.
 */
using Entitas;

public interface IBoardElementRemovedListener
{
    void OnBoardElementRemoved(GameEntity entity);
}
