/*
 * Settable frame delta, fixed delta and tick values as floats.
 */
using Entitas;

namespace TelleFen
{
    public interface ITimeService
    {
        float deltaTime { get; set; }
        float fixedDeltaTime { get; set; }
        float tick { get; set; }
    }
}
