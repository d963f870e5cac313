using Entitas;

namespace TelleFen
{
    /// <summary>
    /// Phase flow: a start command creates the phase, a delay (if any) holds it, activation lets
    /// the phase logic systems react, and a finish command moves the turn on.
    /// </summary>
    public class PhaseFeature : Feature
    {
        public PhaseFeature(Contexts contexts, string name) : base(name)
        {
            Add(new PhaseStartSystem(contexts));
            Add(new PhaseStartedSystem(contexts));
            Add(new PhaseActivateSystem(contexts));
            Add(new PhaseFinishSystem(contexts));
        }
    }

    /// <summary>
    /// Gameplay set-up phases: level, stage, board, bounds, camera, character and shooter. Each
    /// phase system creates its command; its finished system closes the phase when the command
    /// is done.
    /// </summary>
    public class SetupPhaseFeature : Feature
    {
        public SetupPhaseFeature(Contexts contexts, string name) : base(name)
        {
            Add(new SetupLevelPhaseLogicSystem(contexts));
            Add(new SetupLevelFinishedPhaseLogicSystem(contexts));
            Add(new SetupStagePhaseLogicSystem(contexts));
            Add(new SetupStageFinishedPhaseLogicSystem(contexts));
            Add(new SetupBoardPhaseLogicSystem(contexts));
            Add(new SetupBoardFinishedPhaseLogicSystem(contexts));
            Add(new SetupBoundsPhaseLogicSystem(contexts));
            Add(new SetupBoundsFinishedPhaseLogicSystem(contexts));
            Add(new SetupCameraPhaseLogicSystem(contexts));
            Add(new SetupCameraFinishedPhaseLogicSystem(contexts));
            Add(new SetupCharacterPhaseLogicSystem(contexts));
            Add(new SetupCharacterFinishedPhaseLogicSystem(contexts));
            Add(new SetupConditionsPhaseLogicSystem(contexts));
            Add(new SetupConditionsFinishedPhaseLogicSystem(contexts));
            Add(new SetupShooterPhaseLogicSystem(contexts));
            Add(new SetupShooterFinishedPhaseLogicSystem(contexts));
            Add(new PreloadEffectsPhaseLogicSystem(contexts));
            Add(new SetupFinishedPhaseLogicSystem(contexts));
        }
    }

    /// <summary>
    /// The phases of a match after set-up: goals, tutorial, story, boosters, shooter, input and HUD, the wait
    /// for a move and the move, special tiles, win checks, the continue offer after a loss, party time, the mission check and the end of the game mode.
    /// </summary>
    public class CorePhaseFeature : Feature
    {
        public CorePhaseFeature(Contexts contexts, string name) : base(name)
        {
            Add(new ShowGoalsPhaseLogicSystem(contexts));
            Add(new ShowGoalsFinishedPhaseLogicSystem(contexts));
            Add(new ShowLevelTutorialPhaseLogicSystem(contexts));
            Add(new ShowLevelTutorialFinishedPhaseLogicSystem(contexts));
            Add(new ShowStoryPhaseLogicSystem(contexts));
            Add(new ShowStoryFinishedPhaseLogicSystem(contexts));
            Add(new ShowCharacterPhaseLogicSystem(contexts));
            Add(new ShowCharacterFinishedPhaseLogicSystem(contexts));
            Add(new ShowStageObstaclesPhaseLogicSystem(contexts));
            Add(new ShowStageObstaclesFinishedPhaseLogicSystem(contexts));
            Add(new ShowTileCollectorZonePhaseLogicSystem(contexts));
            Add(new ShowTileCollectorZoneFinishedPhaseLogicSystem(contexts));
            Add(new ShowButterflyBoosterPhaseLogicSystem(contexts));
            Add(new ShowButterflyBoosterFinishedPhaseLogicSystem(contexts));
            Add(new ShowExplosiveBoosterPhaseLogicSystem(contexts));
            Add(new ShowExplosiveBoosterFinishedPhaseLogicSystem(contexts));
            Add(new ShowMovesBoosterPhaseLogicSystem(contexts));
            Add(new ShowMovesBoosterFinishedPhaseLogicSystem(contexts));
            Add(new ShooterShowPhaseLogicSystem(contexts));
            Add(new ShowShooterFinishedPhaseLogicSystem(contexts));
            Add(new ShooterHidePhaseLogicSystem(contexts));
            Add(new RefreshShooterPhaseLogicSystem(contexts));
            Add(new RefreshShooterPhaseFinishedLogicSystem(contexts));
            Add(new InputStatePhaseLogicSystem(contexts));
            Add(new WaitForMovePhaseLogicSystem(contexts));
            Add(new MovePhaseLogicSystem(contexts));
            Add(new SpecialActionsPhaseLogicSystem(contexts));
            Add(new WaitStageTilesPhaseLogicSystem(contexts));
            Add(new WinCheckPhaseLogicSystem(contexts));
            Add(new LoseCheckPhaseLogicSystem(contexts));
            Add(new WinPhaseLogicSystem(contexts));
            Add(new LosePhaseLogicSystem(contexts));
            Add(new ContinueLosePhaseLogicSystem(contexts));
            Add(new ContinueLoseFinishedPhaseLogicSystem(contexts));
            Add(new YouDidItPhaseLogicSystem(contexts));
            Add(new YouDidItFinishedPhaseLogicSystem(contexts));
            Add(new PartyTimePhaseLogicSystem(contexts));
            Add(new MissionCheckPhaseLogicSystem(contexts));
            Add(new MissionCheckerSystem(contexts));
            Add(new MissionCheckFinishPhaseLogicSystem(contexts));
            Add(new GameModeStopPhaseLogicSystem(contexts));
        }
    }

    /// <summary>
    /// Phases of a level with several boards: build the next board and switch to it.
    /// </summary>
    public class MultiBoardPhaseFeature : Feature
    {
        public MultiBoardPhaseFeature(Contexts contexts, string name) : base(name)
        {
            Add(new SetupNextBoardPhaseLogicSystem(contexts));
            Add(new SetupNextBoardFinishedPhaseLogicSystem(contexts));
            Add(new SwitchBoardPhaseLogicSystem(contexts));
            Add(new SwitchBoardFinishedPhaseLogicSystem(contexts));
        }
    }

    /// <summary>
    /// Level lifetime: initialise from the level json, continue after a loss, win, lose, finish.
    /// </summary>
    public class LevelFeature : Feature
    {
        public LevelFeature(Contexts contexts, string name) : base(name)
        {
            Add(new LevelInitializeSystem(contexts));
            Add(new ContinueLoseSystem(contexts));
            Add(new LevelWinSystem(contexts));
            Add(new LevelLoseSystem(contexts));
            Add(new LevelFinishSystem(contexts));
        }
    }
}
