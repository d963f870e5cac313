using Entitas;
using TelleFen;
using Xunit;

namespace Game.Tests
{
    public class GeneratedEcsTests
    {
        class HealthRecorder : IHealthListener
        {
            public float? last;
            public void OnHealth(GameEntity entity, float value) { last = value; }
        }

        [Fact]
        public void DamageThatEmptiesHealthQueuesTheTileDestroyAndTellsListeners()
        {
            var contexts = new Contexts();
            var systems = new Feature("Damage");
            systems.Add(new TileDamageSystem(contexts));
            systems.Add(new TileDamagedSystem(contexts));
            systems.Add(new GameEventSystems(contexts));

            GameEntity tile = contexts.game.CreateEntity();
            tile.AddTile("tile", default(TileType), default(TileColor), 1f, null, null);
            tile.AddHealth(1f);
            tile.AddMatched("source", 1);
            var recorder = new HealthRecorder();
            tile.AddHealthListener(recorder);
            contexts.game.CreateTileDamageCommand(tile, 1);

            systems.Execute();

            Assert.Equal(0f, tile.health.value);
            Assert.False(tile.hasMatched);
            Assert.False(tile.isDamaged);
            Assert.Equal(0f, recorder.last);
            GameEntity destroy = contexts.game.GetGroup(GameMatcher.TileDestroy).GetSingleEntity();
            Assert.Same(tile, destroy.tileDestroy.tileEntity);
            Assert.True(destroy.isCommand);
        }
    }
}
