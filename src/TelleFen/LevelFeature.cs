using Entitas;

namespace TelleFen
{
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
