using System;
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
    public class LevelEndTests : IDisposable
    {
        /// <summary>A level left running (by this test or an earlier one) ends as leaving its scene ends it.</summary>
        public void Dispose()
        {
            if (UnityEngine.Object.FindObjectOfType<GameController>() is GameController running)
            {
                running.FinishGame();
                running.CleanAll();
            }
        }

        static GameStateContext gameState => global::Contexts.sharedInstance.gameState;
        static GameContext game => global::Contexts.sharedInstance.game;

        /// <summary>A fresh player from the splash: a first-time player goes straight into Level_0001, any other home.</summary>
        void Start(bool firstTime)
        {
            Dispose();
            Game.Tests.Start.Splash("levelend", firstTime ? 0 : 1);
            // The score an earlier level would leave behind.
            ScoreManagerImpl.instance.AddScore(500);
            Game.Tests.Start.Play(firstTime ? 3 : 2);
        }

        static void WaitForMove() => Assert.True(Engine.RunUntil(() => gameState.hasCurrentPhase && gameState.currentPhase.id == "WaitForMove", 3000));

        static T Shown<T>(PopUpType type = (PopUpType)(-1)) where T : UIPopUpController
        {
            T popUp = null;
            Assert.True(Engine.RunUntil(() => (popUp = UnityEngine.Object.FindObjectsOfType<T>().FirstOrDefault(p => p.IsShowed && ((int)type < 0 || p.popUpType == type))) != null, 1200));
            return popUp;
        }

        /// <summary>The moves run out and the move ends (as a settled shot ends it): the turn's lose check finds the level lost.</summary>
        static void RunOutOfMoves()
        {
            WaitForMove();
            gameState.RemoveMove(gameState.moves.count);
            Engine.RunFrames(2);
            gameState.CreatePhaseFinishCommand(gameState.currentPhase.entity);
        }

        [Fact]
        public void WonLevelShowsYouDidItTracksTheWinAndSavesTheStarsItsScoreEarns()
        {
            Start(true);
            WaitForMove();
            Assert.Equal(0f, ScoreManagerImpl.instance.CurrentScore);
            int events = DeltaDNA.DDNA.Instance.RecordedEvents.Count;

            foreach (var condition in game.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.Active)).GetEntities())
                game.CreateEntity().AddWinConditionUpdate(condition, -condition.amount.value);

            Shown<MessageUIPopUpController>(PopUpType.YouDidIt).Close();
            Shown<WinLevelUIPopUpController>();
            Assert.Contains(DeltaDNA.DDNA.Instance.RecordedEvents.Skip(events), e => e.Name == "missionCompleted");
            var player = PlayerManagerImpl.instance;
            var level = player.GetPlayerLevelData(player.currentPlayerId, "Level_0001");
            Assert.True(level.isCompleted);
            float score = ScoreManagerImpl.instance.CurrentScore;
            Assert.Equal(new[] { 100, 200, 300 }.Count(threshold => score >= threshold), level.stars);
            Assert.Equal("Level_0002", player.GetCurrentPlayerCurrentLevelId());
        }

        [Fact]
        public void LevelLostOnMovesOffersMovesForCoinsAndLosesALifeWhenDeclined()
        {
            Start(true);
            var player = PlayerManagerImpl.instance;
            float coins = player.GetCurrentPlayerEconomy().softCoins;
            int lives = player.GetCurrentPlayerState().lives;

            RunOutOfMoves();
            Shown<ContinueLoseUIPopUpController>().Retry();
            Assert.Equal(coins - 100, player.GetCurrentPlayerEconomy().softCoins);
            WaitForMove();
            Assert.Equal(5, gameState.moves.count);
            Assert.True(Engine.RunUntil(() => game.shooterEntity.shooterInventory.inventory.Count > 0, 120));

            // Out of moves again with too few coins: nothing is bought, the store says so; declined, the level is lost.
            RunOutOfMoves();
            var offer = Shown<ContinueLoseUIPopUpController>();
            player.AddMoneyToCurrentPlayer(50 - player.GetCurrentPlayerEconomy().softCoins);
            offer.Retry();
            Engine.RunFrames(30);
            Assert.Equal(50, player.GetCurrentPlayerEconomy().softCoins);
            Assert.Equal(0, gameState.moves.count);
            offer.Continue();
            Shown<NotEnoughCoinsUIPopUpController>().Close();
            Shown<LevelInfoUIPopUpController>(PopUpType.LoseLevel);
            Assert.Equal(lives - 1, player.GetCurrentPlayerState().lives);
        }

        [Fact]
        public void BoosterPickedBeforeALevelIsAppliedAndSpent_HudPowerUpFiresOnceThenNoneIsLeft()
        {
            Start(false);
            Engine.RunFrames(120);
            var player = PlayerManagerImpl.instance;
            player.AddLevelCompletedToCurrentPlayer("Level_0001", 500, 3, true);
            // The game's own rule opens them at 12 and 8 won levels (the control updater): this player has them open.
            player.UnclockCurrentPlayerBooster("BoosterAdd5Moves");
            player.UnlockCurrentPlayerPowerUp("ExplosivePowerUp");
            UnityEngine.Object.FindObjectOfType<HomeUIController>().Play();
            var levelInfo = Shown<LevelInfoUIPopUpController>();
            UnityEngine.Object.FindObjectsOfType<BoosterUIController>().Single(b => b.boosterId == "BoosterAdd5Moves").Select();
            levelInfo.PlayLevel();
            Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 3, 3000));
            WaitForMove();

            // Level_0002 gives 2 moves and grants neither the booster nor the power-up.
            Assert.Equal("Level_0002", LevelManagerImpl.instance.GetCurrentLevelId());
            Assert.Equal(2 + 5, gameState.moves.count);
            Assert.Equal(0, player.GetPlayerBooster(player.currentPlayerId, "BoosterAdd5Moves").amount);

            var inventory = game.shooterEntity.shooterInventory.inventory;
            foreach (var slot in UnityEngine.Object.FindObjectsOfType<PowerUpUIController>()) slot.ActivatePowerUp();
            Engine.RunFrames(2);
            Assert.Equal("TileExplosivePowerUp", inventory[0].tile.id);
            Input.SetMouse(new Vector3(540, 1100, 0), true);
            Engine.RunFrames(2);
            Input.SetMouse(new Vector3(540, 1300, 0), true);
            Engine.RunFrames(2);
            Input.SetMouse(new Vector3(540, 1300, 0), false);
            Assert.True(Engine.RunUntil(() => player.GetPlayerPowerUp(player.currentPlayerId, "ExplosivePowerUp").amount == 0, 600));

            WaitForMove();
            foreach (var slot in UnityEngine.Object.FindObjectsOfType<PowerUpUIController>()) slot.ActivatePowerUp();
            Engine.RunFrames(2);
            Assert.DoesNotContain(inventory, t => t.isPowerUpTile);
        }
    }
}
