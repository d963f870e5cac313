using Entitas;

namespace TelleFen
{
    /// <summary>
    /// A flag that triggers CameraInitializeSystem.
    /// </summary>
    [Game]
    public sealed class CameraInitializeComponent : IComponent
    {
        //This component has no variables
    }
}
