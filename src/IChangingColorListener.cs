/*
 * Callback contract that receives the game entity for a color change.
 */
using Entitas;

public interface IChangingColorListener
{
    void OnChangingColor(GameEntity entity);
}
