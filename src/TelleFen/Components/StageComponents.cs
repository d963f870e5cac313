/*
 * Game-context components for stages. Request entities carry either a stage id to create or a
 * stage entity to activate, adjust or destroy. Flags mark stages, stage elements and stage
 * initialization, and StageElement raises a self event when added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game]
    public sealed class StageActivateComponent : IComponent
    {
        public GameEntity stageEntity;
    }

    [Game]
    public sealed class StageAdjustComponent : IComponent
    {
        public GameEntity stage;
    }

    [Game]
    public sealed class StageComponent : IComponent { }

    [Game]
    public sealed class StageCreateComponent : IComponent
    {
        public string stageId;
    }

    [Game]
    public sealed class StageDestroyComponent : IComponent
    {
        public GameEntity stageEntity;
    }

    [Game]
    [Event(EventTarget.Self)]
    public sealed class StageElementComponent : IComponent { }

    [Game]
    public sealed class StageInitializeComponent : IComponent { }
}
