/*
 * Groups the turn systems, which Entitas runs in the order added: start, activate, phase logic,
 * then finish.
 */
using Entitas;

namespace TelleFen
{
    public class TurnFeature : Feature
    {
        public TurnFeature(Contexts contexts, string name) : base(name)
        {
            Add(new TurnStartSystem(contexts));
            Add(new TurnActivateSystem(contexts));
            Add(new TurnLogicSystem(contexts));
            Add(new TurnFinishSystem(contexts));
        }
    }
}
