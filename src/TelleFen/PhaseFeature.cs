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
}
