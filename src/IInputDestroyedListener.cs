/*
 * Callback contract that receives an input entity for a destroyed event.
 */
using Entitas;

public interface IInputDestroyedListener
{
    void OnDestroyed(InputEntity entity);
}
