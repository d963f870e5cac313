using Priravex.BSM;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class EngineTests
    {
        [Fact]
        public void MovableEffectMovesOverFramesThenItsCoroutineDestroysTheTrail()
        {
            Engine.Reset();
            var go = new GameObject("effect");
            var animator = go.AddComponent<Animator>();
            var fx = go.AddComponent<MovableEffectController>();
            fx.linealMode = true;
            fx.velocity = 2f;
            fx.standByTime = 0.5f;
            fx.destiny = new Vector3(1f, 0f, 0f);
            fx.trailPrefab = Resources.NewPrefab("trail");
            fx.fbx = new GameObject("fbx");
            fx.fbx.transform.SetParent(go.transform);

            fx.Init();
            var trail = go.transform.GetChild(1).gameObject;
            Assert.Equal("trail(Clone)", trail.name);
            Assert.Equal(new[] { "in" }, animator.triggers);

            Engine.RunFrames(10);
            Assert.InRange(go.transform.position.x, 0.3f, 0.34f);

            Assert.True(Engine.RunUntil(() => go.transform.position == fx.destiny, 60));
            Assert.False(fx.fbx.activeSelf);
            Engine.RunFrames(20);
            Assert.True(trail != null);
            Engine.RunFrames(15);
            Assert.True(trail == null);
            Assert.Empty(Engine.errors);
        }
    }
}
