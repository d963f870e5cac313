using Entitas;

namespace TelleFen
{
    /// <summary>
    /// Pointer input first becomes AimInput/ShootInput/TapInput entities, then the shooter
    /// listeners consume them in the same frame.
    /// </summary>
    public class InputFeature : Feature
    {
        public InputFeature(Contexts contexts, string name) : base(name)
        {
            Add(new PointerInputSystem(contexts));
            Add(new ShooterAimInputListenerSystem(contexts));
            Add(new ShooterShootInputListenerSystem(contexts));
            Add(new ShooterTapInputListenerSystem(contexts));
        }
    }
}
