using Entitas;

namespace TelleFen
{
    /// <summary>
    /// Set when a camera reaches its target.
    /// </summary>
    [Game]
    public sealed class CameraMoveFinishComponent : IComponent
    {
        //This component has no variables
    }
}
