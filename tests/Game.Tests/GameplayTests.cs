using System;
using System.IO;
using System.Linq;
using Priravex.BSM;
using Priravex.Common.UI;
using TelleFen;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    [Collection("Engine")]
    public class GameplayTests
    {
        [Fact]
        public void FirstLevelReachesWaitForMoveAndADragShotChangesTheBoard()
        {
            Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_DIR", Path.Combine(Path.GetTempPath(), "gameplay-" + Guid.NewGuid()));
            Engine.Reset();
            PlayerPrefs.SetInt("pref_user_first_time", 0);
            Application.version = "2.0.1";
            Host.Scenes.Register();
            SceneManager.LoadScene(0);

            Assert.True(Engine.RunUntil(() => UnityEngine.Object.FindObjectOfType<SplashController>() is SplashController s && s.isFinished, 3000));
            UnityEngine.Object.FindObjectOfType<WelcomePopUpController>().Play();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 3, 3000));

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
