/*
 * Three player power-ups, numbered zero to two in declaration order.
 */
namespace Priravex.BSM
{
    public enum PlayerPowerUpEnum
    {
        ExplosivePowerUp,
        DestroyLinePowerUp,
        DestroyVerticalPowerUp
    }
}
