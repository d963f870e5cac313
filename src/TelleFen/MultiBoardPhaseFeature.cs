using Entitas;

namespace TelleFen
{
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
}
