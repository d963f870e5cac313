/*
 * Callback contract that receives camera shake duration, amount, ui amount and frequency.
 */
using Entitas;

public interface ICameraShakeListener
{
    void OnCameraShake(GameEntity entity, float duration, float amount, float uiAmount, float frequency);
}
