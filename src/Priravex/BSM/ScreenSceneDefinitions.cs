namespace Priravex.BSM
{
    /// <summary>
    /// Build indices of the scenes the meta game switches to.
    /// </summary>
    public enum ScreenSceneDefinitions
    {
        META_GAME_SCENE = (int)BubbleShooterSceneEnum.Metagame,
        GAMEPLAY_SCENE = (int)BubbleShooterSceneEnum.Gameplay,
        SAGA_GAMEPLAY_SCENE = (int)BubbleShooterSceneEnum.SagaGamePlay,
        INFINITE_GAMEPLAY_SCENE = (int)BubbleShooterSceneEnum.InfiniteGameplay,
        EVENT_GAMEPLAY_SCENE = (int)BubbleShooterSceneEnum.EventGameplay
    }
}
