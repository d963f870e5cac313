using Entitas;

namespace TelleFen
{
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
}
