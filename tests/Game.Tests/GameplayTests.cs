using System.Linq;
using Priravex.BSM;
using Priravex.Common.UI;
using TelleFen;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class GameplayTests
    {
        [Fact]
        public void FirstLevelReachesWaitForMoveAndADragShotChangesTheBoard()
        {
            Start.FromSplash("gameplay", 0, 3);

            var gameState = Contexts.sharedInstance.gameState;
            var game = Contexts.sharedInstance.game;
            Assert.True(Engine.RunUntil(() => gameState.hasCurrentPhase && gameState.currentPhase.id == "WaitForMove", 3000));
            Assert.True(game.hasShooter && game.level.activeBoardEntity != null);

            var cells = game.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.Attached)).GetEntities();
            var before = cells.Select(c => c.attached.entity).ToList();
            var target = cells.OrderBy(c => Mathf.Abs(c.position.value.x - game.shooterEntity.position.value.x)).ThenByDescending(c => c.boardPosition.value.y).First();

            // Drag from the shooter towards a board tile straight above it, then release.
            var camera = Camera.main;
            Vector3 start = camera.WorldToScreenPoint(game.shooterEntity.position.value + Vector3.up * 2f);
            Vector3 end = camera.WorldToScreenPoint(target.position.value);
            Input.SetMouse(start, true);
            Engine.RunFrames(2);
            Input.SetMouse(Vector3.Lerp(start, end, 0.5f), true);
            Engine.RunFrames(2);
            Input.SetMouse(end, true);
            Engine.RunFrames(2);
            Input.SetMouse(end, false);

            Assert.True(Engine.RunUntil(() =>
            {
                var now = game.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.Attached)).GetEntities().Select(c => c.attached.entity).ToList();
                return now.Count != before.Count || now.Except(before).Any();
            }, 600));
        }
    }
}
