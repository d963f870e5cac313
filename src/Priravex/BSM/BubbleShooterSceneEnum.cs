/*
 * Identifies game scenes by enum; Splash is zero, so an unset field reads as Splash.
 */
namespace Priravex.BSM
{
    public enum BubbleShooterSceneEnum
    {
        Splash,
        Main,
        Metagame,
        Gameplay,
        SagaGamePlay,
        InfiniteGameplay,
        MultiBoardGameplay,
        EventGameplay
    }
}
