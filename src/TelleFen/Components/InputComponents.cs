/*
 * Components of the Input context. RawInput holds a 2D position with a pointer index and state.
 * Input holds the same index and state with both a 3D position and a screen position. Aim, Shoot
 * and Tap each hold only a 3D position and a timestamp. InputType holds an InputType value.
 */
using Entitas;

namespace TelleFen
{
    [Input]
    public sealed class AimInputComponent : IComponent
    {
        public UnityEngine.Vector3 position;
        public long timeStamp;
    }

    [Input]
    public sealed class InputComponent : IComponent
    {
        public UnityEngine.Vector3 position;
        public UnityEngine.Vector2 screenPosition;
        public int index;
        public int state;
        public long timeStamp;
    }

    [Input]
    public sealed class InputTypeComponent : IComponent
    {
        public InputType type;
    }

    [Input]
    public sealed class RawInputComponent : IComponent
    {
        public UnityEngine.Vector2 position;
        public int index;
        public int state;
        public long timeStamp;
    }

    [Input]
    public sealed class ShootInputComponent : IComponent
    {
        public UnityEngine.Vector3 position;
        public long timeStamp;
    }

    [Input]
    public sealed class TapInputComponent : IComponent
    {
        public UnityEngine.Vector3 position;
        public long timeStamp;
    }
}
