using Entitas;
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

        [Fact]
        public void GroupFollowsAddsAndRemoves()
        {
            var context = new GameStateContext();
            var group = context.GetGroup(GameStateMatcher.AllOf(GameStateMatcher.Phase).NoneOf(GameStateMatcher.Finished));
            var phase = context.CreateEntity();
            Assert.Null(group.GetSingleEntity());

            phase.AddPhase("Setup", 0f, "Turn");
            Assert.Same(phase, group.GetSingleEntity());
            phase.isFinished = true;
            Assert.Equal(0, group.count);
            phase.isFinished = false;
            context.CreateEntity().AddPhase("Win", 0f, "Turn");
            Assert.Equal(2, group.GetEntities().Length);
            Assert.Throws<EntitasException>(() => group.GetSingleEntity());

            phase.Destroy();
            Assert.Equal(1, group.count);
            Assert.Same(group, context.GetGroup(GameStateMatcher.AllOf(GameStateMatcher.Phase).NoneOf(GameStateMatcher.Finished)));
        }

        [Fact]
        public void UniqueValueIsSetOnceAndReplaced()
        {
            var context = new GameStateContext();
            context.SetMoves(3);
            Assert.Throws<EntitasException>(() => context.SetMoves(4));
            context.ReplaceMoves(5);
            Assert.Equal(5, context.moves.count);
            Assert.Single(context.GetEntities());
        }

        [Fact]
        public void DestroyedEntityIsReusedOnlyOnceNoCollectorHoldsIt()
        {
            var contexts = new Contexts();
            var context = contexts.gameState;
            var system = new PhaseStartedSystem(contexts);
            var entity = context.CreateEntity();
            entity.AddDelay(1f);
            entity.Destroy();
            Assert.Throws<EntitasException>(() => entity.Destroy());
            Assert.NotSame(entity, context.CreateEntity());

            system.Execute();
            Assert.Same(entity, context.CreateEntity());
            Assert.False(entity.hasDelay);
        }

        [Fact]
        public void SystemsDeactivateNestedReactiveSystems()
        {
            var contexts = new Contexts();
            var context = contexts.gameState;
            var systems = new Feature("Outer").Add(new Feature("Inner").Add(new PhaseFinishSystem(contexts)));
            var phase = context.CreateEntity();
            phase.AddPhase("Setup", 0f, "Turn");

            systems.DeactivateReactiveSystems();
            context.CreateEntity().AddPhaseFinish(phase);
            systems.Execute();
            Assert.False(phase.isFinished);

            systems.ActivateReactiveSystems();
            context.CreateEntity().AddPhaseFinish(phase);
            systems.Execute();
            Assert.True(phase.isFinished);
        }
    }
}
