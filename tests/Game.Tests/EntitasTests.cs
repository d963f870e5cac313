using TelleFen;
using Xunit;

namespace Game.Tests
{
    public class EntitasTests
    {
        [Fact]
        public void PhaseFinishCommandReachesTheSystemOnce()
        {
            var contexts = new Contexts();
            var context = contexts.gameState;
            var system = new PhaseFinishSystem(contexts);
            var phase = context.CreateEntity();
            phase.AddPhase("WinCheck", 0f, "Turn");
            var command = context.CreateEntity();
            command.AddPhaseFinish(phase);

            system.Execute();
            Assert.True(phase.isFinished && phase.isDestroyed && command.isDestroyed);

            phase.isFinished = false;
            system.Execute();
            Assert.False(phase.isFinished);

            // A replaced component counts as added again.
            command.isDestroyed = false;
            command.ReplacePhaseFinish(phase);
            system.Execute();
            Assert.True(phase.isFinished);
        }
    }
}
