using TelleFen;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class SingletonTests
    {
        [Fact]
        public void ManagerThroughSingletonAndThroughInstanceIsOneObject()
        {
            Engine.Reset();
            var data = new GameObject("Managers").AddComponent<Priravex.BSM.DataManagerImpl>();

            Assert.Same(data, Singleton<Priravex.BSM.DataManagerImpl>.instance);
            Assert.Same(data, Priravex.BSM.DataManagerImpl.instance);
            Assert.Same(data, Priravex.BSM.DataManager.instance);
            Assert.Same(data, Singleton<TelleFen.DataManagerImpl>.instance);
            Assert.Same(data, TelleFen.DataManagerImpl.instance);
        }

        [Fact]
        public void MissingManagerIsCreatedOnceAndAgainAfterDestroy()
        {
            Engine.Reset();
            var game = GameManagerImpl.instance;

            Assert.NotNull(game);
            Assert.Same(game, GameManager.instance);
            Assert.Same(game, GameManagerImpl.Instance);
            Assert.Equal("DontDestroyOnLoad", game.gameObject.scene.name);

            Object.DestroyImmediate(game.gameObject);
            Assert.NotSame(game, GameManagerImpl.instance);
        }
    }
}
